/*
 * Wizard step dialog that asks whether to replace the existing database or keep managing it, and
 * reports the chosen step through NextState. Next pushes this step onto WizardDriver.Steps and
 * picks DropDatabase or Manage. Back pops the last pushed step and goes there. Both buttons close
 * the dialog with OK, and the driver reads NextState after ShowWizardForm returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using App;

namespace ElviRen
{
	public class ReplaceOrManageForm : Form, IWizardForm
	{
		private Button btnBack;
		private Button btnNext;
		private Button btnCancel;
		private Label lblQuestion;
		private RadioButton rbnReplace;
		private RadioButton rbnManage;
		private Panel panel2;
		private Label nextlbl;
		private Panel panel3;

		/// <summary>
		/// Stays Cancel when the dialog closes any way other than Next or Back.
		/// </summary>
		private WizardStates _nextState = WizardStates.Cancel;
		private System.ComponentModel.IContainer components = null;

		public ReplaceOrManageForm()
		{
			InitializeComponent();
		}

		#region IWizardForm Members

		public DialogResult ShowWizardForm()
		{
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
			// Pushed before leaving, so the following step's Back can pop back to this form.
			WizardDriver.Steps.Push(WizardStates.ReplaceOrManage);
			if (rbnReplace.Checked)
				this._nextState = WizardStates.DropDatabase;
			else
				this._nextState = WizardStates.Manage;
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
			this.lblQuestion = new Label();
			this.rbnReplace = new RadioButton();
			this.rbnManage = new RadioButton();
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
			// lblQuestion
			this.lblQuestion.Location = new Point(16, 16);
			this.lblQuestion.Name = "lblQuestion";
			this.lblQuestion.RightToLeft = RightToLeft.No;
			this.lblQuestion.Size = new Size(440, 32);
			this.lblQuestion.TabIndex = 0;
			this.lblQuestion.Text = "The school database already exists on this server. What do you want to do?";
			// rbnReplace
			this.rbnReplace.AutoSize = true;
			this.rbnReplace.Location = new Point(30, 60);
			this.rbnReplace.Name = "rbnReplace";
			this.rbnReplace.RightToLeft = RightToLeft.No;
			this.rbnReplace.Size = new Size(200, 17);
			this.rbnReplace.TabIndex = 1;
			this.rbnReplace.Text = "Replace the existing database";
			this.rbnReplace.UseVisualStyleBackColor = true;
			// rbnManage
			this.rbnManage.AutoSize = true;
			this.rbnManage.Checked = true;
			this.rbnManage.Location = new Point(30, 95);
			this.rbnManage.Name = "rbnManage";
			this.rbnManage.RightToLeft = RightToLeft.No;
			this.rbnManage.Size = new Size(200, 17);
			this.rbnManage.TabIndex = 2;
			this.rbnManage.TabStop = true;
			this.rbnManage.Text = "Manage the existing database";
			this.rbnManage.UseVisualStyleBackColor = true;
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
			this.nextlbl.Text = "Existing School Database";
			// panel3
			this.panel3.BackColor = Color.WhiteSmoke;
			this.panel3.Controls.Add(this.lblQuestion);
			this.panel3.Controls.Add(this.rbnReplace);
			this.panel3.Controls.Add(this.rbnManage);
			this.panel3.Location = new Point(12, 60);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(472, 240);
			this.panel3.TabIndex = 8;
			this.panel3.Paint += new PaintEventHandler(this.panel3_Paint);
			// ReplaceOrManageForm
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
			this.Name = "ReplaceOrManageForm";
			this.Padding = new Padding(5);
			this.RightToLeft = RightToLeft.No;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Existing School Database";
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
