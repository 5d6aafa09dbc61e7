/*
 * Lists the message of each exception in Errors, which the caller fills before showing the form
 * because Load reads it. OK and Cancel close the dialog through their preset DialogResult values
 * and have no handlers of their own.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using App;

namespace ElviRen
{
	/// <summary>
	/// Lists the errors met while checking the tables. OK goes on with the backup, Cancel stops it.
	/// </summary>
	public class CheckErrorForm : Form
	{
		public ArrayList Errors;

		private Panel panel2;
		private Label nextlbl;
		private Panel panel3;
		private Label promptLabel;
		private ListBox errorsListBox;
		private Button okButton;
		private Button cancelButton;
		private System.ComponentModel.IContainer components = null;

		public CheckErrorForm()
		{
			InitializeComponent();
		}

		private void CheckErrorForm_Load(object sender, EventArgs e)
		{
			// Every item must be an Exception or the cast throws, and a null Errors throws when
			// the form loads.
			foreach (Exception error in Errors)
			{
				errorsListBox.Items.Add(error.Message);
			}
		}

		private void panel3_Paint(object sender, PaintEventArgs e)
		{
			using (Pen pen = new Pen(Color.White, 2))
				e.Graphics.DrawRectangle(pen, 0, 0, panel3.Width - 0, panel3.Height - 0);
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
			this.panel2 = new Panel();
			this.nextlbl = new Label();
			this.panel3 = new Panel();
			this.promptLabel = new Label();
			this.errorsListBox = new ListBox();
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// panel2
			this.panel2.BackColor = Color.CornflowerBlue;
			this.panel2.Dock = DockStyle.Top;
			this.panel2.Location = new Point(5, 5);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(486, 6);
			this.panel2.TabIndex = 3;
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
			this.nextlbl.TabIndex = 4;
			this.nextlbl.Text = "Table Check Errors";
			// promptLabel
			this.promptLabel.Location = new Point(16, 16);
			this.promptLabel.Name = "promptLabel";
			this.promptLabel.RightToLeft = RightToLeft.No;
			this.promptLabel.Size = new Size(440, 32);
			this.promptLabel.TabIndex = 0;
			this.promptLabel.Text = "Some tables reported errors. Press OK to go on with the backup, or Cancel to stop.";
			// errorsListBox
			this.errorsListBox.HorizontalScrollbar = true;
			this.errorsListBox.Location = new Point(16, 56);
			this.errorsListBox.Name = "errorsListBox";
			this.errorsListBox.RightToLeft = RightToLeft.No;
			this.errorsListBox.Size = new Size(440, 160);
			this.errorsListBox.TabIndex = 1;
			// panel3
			this.panel3.BackColor = Color.WhiteSmoke;
			this.panel3.Controls.Add(this.promptLabel);
			this.panel3.Controls.Add(this.errorsListBox);
			this.panel3.Location = new Point(12, 60);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(472, 240);
			this.panel3.TabIndex = 0;
			this.panel3.Paint += new PaintEventHandler(this.panel3_Paint);
			// okButton
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.Location = new Point(328, 320);
			this.okButton.Name = "okButton";
			this.okButton.Size = new Size(75, 25);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			// cancelButton
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new Point(409, 320);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new Size(75, 25);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			// CheckErrorForm
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackgroundImage = Resources.background;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new Size(496, 358);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.nextlbl);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CheckErrorForm";
			this.Padding = new Padding(5);
			this.RightToLeft = RightToLeft.No;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Table Check Errors";
			this.Load += new EventHandler(this.CheckErrorForm_Load);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
