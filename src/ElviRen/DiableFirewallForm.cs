/*
 * Shows one modal wizard step that reports whether Windows Firewall is on and can add firewall
 * exceptions for the processes returned by ProcessExplorer.GetSqlProcesses. ShowWizardForm creates
 * and opens the firewall controller before showing the dialog, and the configure button uses that
 * controller, so ShowWizardForm must run first. Next and Back share WizardDriver.Steps with other
 * steps: Next pushes Test, Back pops the earlier state, and both close the dialog with OK. The
 * caller reads NextState after the dialog returns to choose the following step.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using App;

namespace ElviRen
{
	public class DiableFirewallForm : Form, IWizardForm
	{
		/// <summary>
		/// Created in ShowWizardForm and null until then, so the configure button only works once
		/// that method has run.
		/// </summary>
		private FirewallController firewall;  
		private Button btnShowUsedPort;
		private Button btnBack;
		private Button btnNext;
		private Button btnCancel;
		private Button btnOpenPorts;
		private Label label3;
		private Panel panel2;
		private Label nextlbl;
		private Panel panel3;

		/// <summary>
		/// Stays Cancel unless Next or Back sets it, so a cancelled dialog reports Cancel.
		/// </summary>
		private WizardStates _nextState = WizardStates.Cancel;
        private System.ComponentModel.IContainer components = null;

		public DiableFirewallForm()
		{
			InitializeComponent();
		}
		#region IWizardForm Members

		public DialogResult ShowWizardForm()
		{
            firewall = new FirewallController();
            firewall.OpenCurrentProfile();
            bool isEnabled = false;
            firewall.GetFirewallEnabled(ref isEnabled);
            if (!isEnabled)
            {
                label3.Text = "Windows Firewall is not running on your system.";
                btnOpenPorts.Enabled = true;

            }
            else
            {
                label3.Text = "Windows Firewall is running on your system.";
                btnOpenPorts.Enabled = true;
            }
			// Show the dialog to the user
            if (ShowDialog() != DialogResult.OK)
            {
                // Any non-OK close, such as Cancel or the title bar close, maps to Cancel; Next
                // and Back both give OK, so NextState is what tells them apart.
                return DialogResult.Cancel;
            }
            else
            {
                return DialogResult.OK;
            }
		}

        public WizardStates NextState
		{
			get
			{
				return this._nextState;
			}
		}

		#endregion

		private void btnNext_Click(object sender, EventArgs e)
		{
			// Set up the navigation
			WizardDriver.Steps.Push(WizardStates.Test);
			this._nextState = WizardStates.Test;
			// Setting DialogResult on a modal form closes it and makes ShowDialog in
			// ShowWizardForm return OK.
			this.DialogResult = DialogResult.OK;
		}

		private void btnBack_Click(object sender, EventArgs e)
		{
			// The target comes from the shared stack, so Back goes to whatever state the earlier
			// step pushed, not a fixed one.
			this._nextState = (WizardStates)WizardDriver.Steps.Pop();
			this.DialogResult = DialogResult.OK;
		}

		private void btnOpenWFPort_Click(object sender, EventArgs e)
		{
            // Next stays disabled while exceptions are added, so the wizard cannot move on partway
            // through the change.
            btnNext.Enabled = false;
            ArrayList ports = ProcessExplorer.GetSqlProcesses();
            firewall.SetExceptionsNotAllowed(false);
            foreach (ProcessInformation i in ports)
            {
                FirewallController.OperationOutcome errorlevel = firewall.AddApplication(i.PPath, i.PName);
                if (errorlevel != FirewallController.OperationOutcome.NO_ERROR)
                {
                    // The first failure ends the loop; Program's ThreadException handler shows it.
                    // Applications already added stay in the firewall, and Next is enabled again so
                    // the wizard can go on.
                    btnNext.Enabled = true;
                    throw new ApplicationException("Windows Firewall could not be changed, err code: " + errorlevel);
                }
            }
            MessageBox.Show("Windows Firewall is now enabled to allow SQL Server database connections.");
            btnNext.Enabled = true;
            btnOpenPorts.Enabled = true;
		}

		private void btnShowUsedPortForm_Click(object sender, EventArgs e)
		{
            ArrayList ports = ProcessExplorer.GetSqlProcesses();
			UsedPortsForm usedPortsForm = new UsedPortsForm();
			usedPortsForm.Ports = ports;
			usedPortsForm.ShowDialog();
			// A form shown with ShowDialog is only hidden when closed, not disposed, so it is
			// disposed here.
			usedPortsForm.Dispose();
		}

		private void label3_Click(object sender, EventArgs e)
		{
		}

		private void panel3_Paint(object sender, PaintEventArgs e)
		{
			using (Pen pen = new Pen(Color.White,2))
				e.Graphics.DrawRectangle(pen,0,0,panel3.Width - 0,panel3.Height - 0);

		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Cancel gets no click handler: its DialogResult alone closes the dialog and leaves
		/// NextState at Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnShowUsedPort = new Button();
			this.btnCancel = new Button();
			this.btnBack = new Button();
			this.btnNext = new Button();
			this.label3 = new Label();
			this.btnOpenPorts = new Button();
			this.panel2 = new Panel();
			this.nextlbl = new Label();
			this.panel3 = new Panel();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// btnShowUsedPort
			this.btnShowUsedPort.Location = new Point(16, 120);
			this.btnShowUsedPort.Name = "btnShowUsedPort";
			this.btnShowUsedPort.RightToLeft = RightToLeft.No;
			this.btnShowUsedPort.Size = new Size(180, 28);
			this.btnShowUsedPort.TabIndex = 2;
			this.btnShowUsedPort.Text = "Show Used Ports";
			this.btnShowUsedPort.UseCompatibleTextRendering = true;
			this.btnShowUsedPort.UseVisualStyleBackColor = true;
			this.btnShowUsedPort.Click += new EventHandler(this.btnShowUsedPortForm_Click);
			// btnCancel
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(409, 320);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 25);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseCompatibleTextRendering = true;
			this.btnCancel.UseVisualStyleBackColor = true;
			// btnBack
			this.btnBack.Location = new Point(247, 320);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new Size(75, 25);
			this.btnBack.TabIndex = 3;
			this.btnBack.Text = "< Back";
			this.btnBack.UseCompatibleTextRendering = true;
			this.btnBack.UseVisualStyleBackColor = true;
			this.btnBack.Click += new EventHandler(this.btnBack_Click);
			// btnNext
			this.btnNext.Location = new Point(328, 320);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new Size(75, 25);
			this.btnNext.TabIndex = 4;
			this.btnNext.Text = "Next >";
			this.btnNext.UseCompatibleTextRendering = true;
			this.btnNext.UseVisualStyleBackColor = true;
			this.btnNext.Click += new EventHandler(this.btnNext_Click);
			// label3
			this.label3.Location = new Point(16, 16);
			this.label3.Name = "label3";
			this.label3.RightToLeft = RightToLeft.No;
			this.label3.Size = new Size(440, 48);
			this.label3.TabIndex = 0;
			this.label3.Click += new EventHandler(this.label3_Click);
			// btnOpenPorts
			this.btnOpenPorts.Location = new Point(16, 80);
			this.btnOpenPorts.Name = "btnOpenPorts";
			this.btnOpenPorts.RightToLeft = RightToLeft.No;
			this.btnOpenPorts.Size = new Size(180, 28);
			this.btnOpenPorts.TabIndex = 1;
			this.btnOpenPorts.Text = "Configure Windows Firewall";
			this.btnOpenPorts.UseVisualStyleBackColor = true;
			this.btnOpenPorts.Click += new EventHandler(this.btnOpenWFPort_Click);
			// panel2
			this.panel2.BackColor = Color.CornflowerBlue;
			this.panel2.Dock = DockStyle.Top;
			this.panel2.Location = new Point(5, 5);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(486, 6);
			this.panel2.TabIndex = 6;
			// nextlbl
			this.nextlbl.BackColor = Color.Transparent;
			this.nextlbl.Dock = DockStyle.Top;
			this.nextlbl.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.nextlbl.ForeColor = Color.White;
			this.nextlbl.Location = new Point(5, 11);
			this.nextlbl.Name = "nextlbl";
			this.nextlbl.Padding = new Padding(6);
			this.nextlbl.RightToLeft = RightToLeft.No;
			this.nextlbl.Size = new Size(486, 40);
			this.nextlbl.TabIndex = 7;
			this.nextlbl.Text = "Configure Windows Firewall";
			// panel3
			this.panel3.BackColor = Color.WhiteSmoke;
			this.panel3.Controls.Add(this.label3);
			this.panel3.Controls.Add(this.btnOpenPorts);
			this.panel3.Controls.Add(this.btnShowUsedPort);
			this.panel3.Location = new Point(12, 60);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(472, 240);
			this.panel3.TabIndex = 8;
			this.panel3.Paint += new PaintEventHandler(this.panel3_Paint);
			// DiableFirewallForm
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackgroundImage = Resources.background;
			this.ClientSize = new Size(496, 358);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.nextlbl);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnNext);
			this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DiableFirewallForm";
			this.Padding = new Padding(5);
			this.RightToLeft = RightToLeft.No;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Configure Windows Firewall";
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
