/*
 * Wizard step that lists the SQL Server instances found earlier, lets the user pick one and
 * records it as both the instance name and the server name. ShowWizardForm refills the list from
 * the InstanceCollection table each time it is shown, so returning here with Back shows a fresh
 * list. Next leads to ManageService, which looks the chosen instance up in the same table.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using App;

namespace ElviRen
{
	public class InstanceForm : Form, IWizardForm
	{
		private Button btnBack;
		private Button btnNext;
		private Button btnCancel;
		private Label lblInstances;
		private ListBox lstInstances;
		private Panel panel2;
		private Label nextlbl;
		private Panel panel3;

		private WizardStates _nextState = WizardStates.Cancel;
		private System.ComponentModel.IContainer components = null;

		public InstanceForm()
		{
			InitializeComponent();
		}

		#region IWizardForm Members

		public DialogResult ShowWizardForm()
		{
			// Keys of the table are the instance names; its values are their service names.
			Hashtable instances = (Hashtable)WizardDriver.GlobalVariables["InstanceCollection"];
			lstInstances.Items.Clear();
			foreach (object key in instances.Keys)
				lstInstances.Items.Add(key);
			if (lstInstances.Items.Count > 0)
				lstInstances.SelectedIndex = 0;
			// Next stays disabled when the list is empty, because its handler needs a selected
			// item.
			btnNext.Enabled = lstInstances.Items.Count > 0;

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

		private void btnNext_Click(object sender, EventArgs e)
		{
			string instanceName = lstInstances.SelectedItem.ToString();
			// ManageServiceForm later uses this stored text as the key into InstanceCollection to
			// find the service name.
			WizardDriver.GlobalVariables["InstanceName"] = instanceName;
			WizardDriver.GlobalVariables[SettingConstants.SERVERNAME] = instanceName;
			WizardDriver.Steps.Push(WizardStates.GetInstance);
			this._nextState = WizardStates.ManageService;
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
			this.lblInstances = new Label();
			this.lstInstances = new ListBox();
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
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseCompatibleTextRendering = true;
			this.btnCancel.UseVisualStyleBackColor = true;
			// btnBack
			this.btnBack.Location = new Point(247, 320);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new Size(75, 25);
			this.btnBack.TabIndex = 2;
			this.btnBack.Text = "< Back";
			this.btnBack.UseCompatibleTextRendering = true;
			this.btnBack.UseVisualStyleBackColor = true;
			this.btnBack.Click += new EventHandler(this.btnBack_Click);
			// btnNext
			this.btnNext.Location = new Point(328, 320);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new Size(75, 25);
			this.btnNext.TabIndex = 3;
			this.btnNext.Text = "Next >";
			this.btnNext.UseCompatibleTextRendering = true;
			this.btnNext.UseVisualStyleBackColor = true;
			this.btnNext.Click += new EventHandler(this.btnNext_Click);
			// lblInstances
			this.lblInstances.Location = new Point(16, 16);
			this.lblInstances.Name = "lblInstances";
			this.lblInstances.RightToLeft = RightToLeft.No;
			this.lblInstances.Size = new Size(440, 20);
			this.lblInstances.TabIndex = 0;
			this.lblInstances.Text = "Select the SQL Server instance for the school database:";
			// lstInstances
			this.lstInstances.Location = new Point(16, 44);
			this.lstInstances.Name = "lstInstances";
			this.lstInstances.RightToLeft = RightToLeft.No;
			this.lstInstances.Size = new Size(300, 160);
			this.lstInstances.Sorted = true;
			this.lstInstances.TabIndex = 1;
			// panel2
			this.panel2.BackColor = Color.CornflowerBlue;
			this.panel2.Dock = DockStyle.Top;
			this.panel2.Location = new Point(5, 5);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(486, 6);
			this.panel2.TabIndex = 5;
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
			this.nextlbl.TabIndex = 6;
			this.nextlbl.Text = "SQL Server Instance";
			// panel3
			this.panel3.BackColor = Color.WhiteSmoke;
			this.panel3.Controls.Add(this.lblInstances);
			this.panel3.Controls.Add(this.lstInstances);
			this.panel3.Location = new Point(12, 60);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(472, 240);
			this.panel3.TabIndex = 7;
			this.panel3.Paint += new PaintEventHandler(this.panel3_Paint);
			// InstanceForm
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
			this.Name = "InstanceForm";
			this.Padding = new Padding(5);
			this.RightToLeft = RightToLeft.No;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "SQL Server Instance";
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
