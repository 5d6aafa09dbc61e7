/*
 * Wizard step that creates the database named by WizardDriver.DatabaseName on the Server kept in
 * WizardDriver.GlobalVariables. It then sets CreateDB to true, pushes itself onto
 * WizardDriver.Steps and moves on to Manage. Back pops the previous state instead, and both
 * buttons close with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.SqlServer.Management.Smo;
using App;

namespace ElviRen
{
	public class CreateDatabaseForm : Form, IWizardForm
	{
		private Label label3;
		private Button btnBack;
		private Button btnNext;
		private Button btnCancel;
		private Panel panel2;
		private Label nextlbl;
		private Panel panel3;

		private WizardStates _nextState = WizardStates.Cancel;
		private System.ComponentModel.IContainer components = null;

		public CreateDatabaseForm()
		{
			InitializeComponent();
		}

		public DialogResult ShowWizardForm()
		{
			if (ShowDialog() != DialogResult.OK)
			{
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

		private void btnNext_Click(object sender, EventArgs e)
		{
			Server server = (Server)WizardDriver.GlobalVariables["Server"];
			// An existing database of that name is kept as it is, so Next can run again after Back
			// without failing on a duplicate.
			if (!server.Databases.Contains(WizardDriver.DatabaseName))
				new Database(server, WizardDriver.DatabaseName).Create();
			// Set to true even when the database already existed and nothing was created.
			WizardDriver.CreateDB = true;
			WizardDriver.Steps.Push(WizardStates.CreateDatabase);
			this._nextState = WizardStates.Manage;
			this.DialogResult = DialogResult.OK;
		}

		private void btnBack_Click(object sender, EventArgs e)
		{
			// The popped state is the step pushed by the form shown before this one, which the
			// wizard shows next.
			this._nextState = (WizardStates)WizardDriver.Steps.Pop();
			this.DialogResult = DialogResult.OK;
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

		private void InitializeComponent()
		{
			this.label3 = new Label();
			this.btnCancel = new Button();
			this.btnBack = new Button();
			this.btnNext = new Button();
			this.panel2 = new Panel();
			this.nextlbl = new Label();
			this.panel3 = new Panel();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// label3
			this.label3.Location = new Point(16, 16);
			this.label3.Name = "label3";
			this.label3.RightToLeft = RightToLeft.No;
			this.label3.Size = new Size(440, 48);
			this.label3.TabIndex = 0;
			this.label3.Text = "Click Next to create the school database on the connected SQL Server.";
			// btnCancel
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(409, 320);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 25);
			this.btnCancel.TabIndex = 12;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseCompatibleTextRendering = true;
			this.btnCancel.UseVisualStyleBackColor = true;
			// btnBack
			this.btnBack.Location = new Point(247, 320);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new Size(75, 25);
			this.btnBack.TabIndex = 10;
			this.btnBack.Text = "< Back";
			this.btnBack.UseCompatibleTextRendering = true;
			this.btnBack.UseVisualStyleBackColor = true;
			this.btnBack.Click += new EventHandler(this.btnBack_Click);
			// btnNext
			this.btnNext.Location = new Point(328, 320);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new Size(75, 25);
			this.btnNext.TabIndex = 11;
			this.btnNext.Text = "Next >";
			this.btnNext.UseCompatibleTextRendering = true;
			this.btnNext.UseVisualStyleBackColor = true;
			this.btnNext.Click += new EventHandler(this.btnNext_Click);
			// panel2
			this.panel2.BackColor = Color.CornflowerBlue;
			this.panel2.Dock = DockStyle.Top;
			this.panel2.Location = new Point(5, 5);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(486, 6);
			this.panel2.TabIndex = 13;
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
			this.nextlbl.TabIndex = 14;
			this.nextlbl.Text = "Create School Database";
			// panel3
			this.panel3.BackColor = Color.WhiteSmoke;
			this.panel3.Controls.Add(this.label3);
			this.panel3.Location = new Point(12, 60);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(472, 240);
			this.panel3.TabIndex = 15;
			this.panel3.Paint += new PaintEventHandler(this.panel3_Paint);
			// CreateDatabaseForm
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
			this.Name = "CreateDatabaseForm";
			this.Padding = new Padding(5);
			this.RightToLeft = RightToLeft.No;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Create School Database";
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
