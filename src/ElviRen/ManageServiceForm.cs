/*
 * Wizard step that shows the Windows service behind the chosen SQL Server instance, lets the user
 * start it when it is stopped, and then connects to the instance. The service name comes from the
 * InstanceCollection table, looked up by the instance name InstanceForm stored. Next passes that
 * instance name to GetServerNameForm.ConnectAndChooseState, which picks ReplaceOrManage or
 * CreateOrAttach.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using Microsoft.SqlServer.Management.Smo.Wmi;
using App;

namespace ElviRen
{
	public class ManageServiceForm : Form, IWizardForm
	{
		private Button btnBack;
		private Button btnNext;
		private Button btnCancel;
		private Button btnStart;
		private Label lblService;
		private Label lblState;
		private Panel panel2;
		private Label nextlbl;
		private Panel panel3;

		private Service service;
		private WizardStates _nextState = WizardStates.Cancel;
		private System.ComponentModel.IContainer components = null;

		public ManageServiceForm()
		{
			InitializeComponent();
		}

		#region IWizardForm Members

		public DialogResult ShowWizardForm()
		{
			// InstanceForm stored the chosen key; its value in the table is the service name.
			Hashtable instances = (Hashtable)WizardDriver.GlobalVariables["InstanceCollection"];
			string serviceName = (string)instances[WizardDriver.GlobalVariables["InstanceName"]];
			service = new ManagedComputer("").Services[serviceName];
			lblService.Text = "Service: " + serviceName;
			ShowServiceState();

			if (ShowDialog() != DialogResult.OK)
				return DialogResult.Cancel;
			else
				return DialogResult.OK;
		}

		public WizardStates NextState
		{
			get
			{
				return this._nextState;
			}
		}

		#endregion

		private void ShowServiceState()
		{
			lblState.Text = "State: " + service.ServiceState;
			// Start is offered only when the service is fully stopped; a running or pending state
			// leaves the button disabled.
			btnStart.Enabled = service.ServiceState == ServiceState.Stopped;
		}

		private void btnStart_Click(object sender, EventArgs e)
		{
			service.Start();
			// Start only asks the service to start; wait until it leaves StartPending.
			do
			{
				// Polls every 500 ms, and Refresh reloads the service's properties so each check
				// sees the current state. The loop runs on the UI thread, so the form does not
				// repaint until the service leaves StartPending.
				System.Threading.Thread.Sleep(500);
				service.Refresh();
			} while (service.ServiceState == ServiceState.StartPending);
			ShowServiceState();
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			// The push comes after connecting, so a failed connection leaves the history
			// unchanged.
			WizardStates next = GetServerNameForm.ConnectAndChooseState(WizardDriver.GlobalVariables["InstanceName"].ToString());
			WizardDriver.Steps.Push(WizardStates.ManageService);
			this._nextState = next;
			this.DialogResult = DialogResult.OK;
		}

		private void btnBack_Click(object sender, EventArgs e)
		{
			this._nextState = (WizardStates)WizardDriver.Steps.Pop();
			this.DialogResult = DialogResult.OK;
		}

		private void panel3_Paint(object sender, PaintEventArgs e)
		{
			using (Pen pen = new Pen(Color.White, 2))
				e.Graphics.DrawRectangle(pen, 0, 0, panel3.Width, panel3.Height);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.btnCancel = new Button();
			this.btnBack = new Button();
			this.btnNext = new Button();
			this.btnStart = new Button();
			this.lblService = new Label();
			this.lblState = new Label();
			this.panel2 = new Panel();
			this.nextlbl = new Label();
			this.panel3 = new Panel();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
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
			// lblService
			this.lblService.Location = new Point(16, 16);
			this.lblService.Name = "lblService";
			this.lblService.RightToLeft = RightToLeft.No;
			this.lblService.Size = new Size(440, 20);
			this.lblService.TabIndex = 0;
			this.lblService.Text = "Service:";
			// lblState
			this.lblState.Location = new Point(16, 44);
			this.lblState.Name = "lblState";
			this.lblState.RightToLeft = RightToLeft.No;
			this.lblState.Size = new Size(440, 20);
			this.lblState.TabIndex = 1;
			this.lblState.Text = "State:";
			// btnStart
			this.btnStart.Location = new Point(16, 80);
			this.btnStart.Name = "btnStart";
			this.btnStart.RightToLeft = RightToLeft.No;
			this.btnStart.Size = new Size(180, 28);
			this.btnStart.TabIndex = 2;
			this.btnStart.Text = "Start Service";
			this.btnStart.UseVisualStyleBackColor = true;
			this.btnStart.Click += new EventHandler(this.btnStart_Click);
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
			this.nextlbl.Text = "SQL Server Service";
			// panel3
			this.panel3.BackColor = Color.WhiteSmoke;
			this.panel3.Controls.Add(this.lblService);
			this.panel3.Controls.Add(this.lblState);
			this.panel3.Controls.Add(this.btnStart);
			this.panel3.Location = new Point(12, 60);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(472, 240);
			this.panel3.TabIndex = 8;
			this.panel3.Paint += new PaintEventHandler(this.panel3_Paint);
			// ManageServiceForm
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
			this.Name = "ManageServiceForm";
			this.Padding = new Padding(5);
			this.RightToLeft = RightToLeft.No;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "SQL Server Service";
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
