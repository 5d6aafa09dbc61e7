/*
 * Folder-picking dialog whose captions depend on Type, which the caller must set before showing it
 * because the Load handler reads it. On OK, a trimmed, non-blank path is stored in SelectedPath,
 * and for Type 1 it is also written through WizardDriver to the registry value DatabaseName.
 * Cancel closes the dialog through the button's own DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using App;

namespace ElviRen
{
	/// <summary>
	/// Folder picker. Type 1 stores the chosen folder as the database folder (registry
	/// "DatabaseName"); Type 2 picks the folder the database is saved to; any other type picks the
	/// folder that holds Quamelin.Database.bak.
	/// </summary>
	public class AlterDatabaseForm : Form
	{
		public int Type;
		public string SelectedPath = "";

		private Panel panel2;
		private Label nextlbl;
		private Panel panel3;
		private Label promptLabel;
		private TextBox pathTextBox;
		private Button browseButton;
		private Button okButton;
		private Button cancelButton;
		private FolderBrowserDialog folderBrowserDialog;
		private System.ComponentModel.IContainer components = null;

		public AlterDatabaseForm()
		{
			InitializeComponent();
		}

		private void AlterDatabaseForm_Load(object sender, EventArgs e)
		{
			if (Type == 1)
			{
				nextlbl.Text = "Database Folder";
				promptLabel.Text = "Choose the folder that holds the database files.";
				// Type 1 fills the box with the stored folder, so pressing OK at once keeps it
				// unchanged.
				pathTextBox.Text = WizardDriver.GetRegistry("DatabaseName");
			}
			else if (Type == 2)
			{
				nextlbl.Text = "Save Database";
				promptLabel.Text = "Choose the folder the database is saved to.";
			}
			else
			{
				nextlbl.Text = "Extract Database";
				promptLabel.Text = "Choose the folder that holds Quamelin.Database.bak.";
			}
			this.Text = nextlbl.Text;
		}

		private void browseButton_Click(object sender, EventArgs e)
		{
			if (this.folderBrowserDialog.ShowDialog() != DialogResult.Cancel)
			{
				pathTextBox.Text = this.folderBrowserDialog.SelectedPath;
			}
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			// Blank or whitespace-only input returns without a DialogResult, so the dialog stays
			// open and SelectedPath keeps its earlier value.
			if (pathTextBox.Text.Trim() == "")
			{
				return;
			}
			SelectedPath = pathTextBox.Text.Trim();
			if (Type == 1)
			{
				WizardDriver.SetRegistry("DatabaseName", SelectedPath);
			}
			// Setting DialogResult ends the modal dialog and hands OK to the caller.
			this.DialogResult = DialogResult.OK;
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
			this.pathTextBox = new TextBox();
			this.browseButton = new Button();
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.folderBrowserDialog = new FolderBrowserDialog();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// panel2
			this.panel2.BackColor = Color.CornflowerBlue;
			this.panel2.Dock = DockStyle.Top;
			this.panel2.Location = new Point(5, 5);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(486, 6);
			this.panel2.TabIndex = 4;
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
			this.nextlbl.TabIndex = 5;
			this.nextlbl.Text = "Choose Folder";
			// promptLabel
			this.promptLabel.Location = new Point(16, 16);
			this.promptLabel.Name = "promptLabel";
			this.promptLabel.RightToLeft = RightToLeft.No;
			this.promptLabel.Size = new Size(440, 32);
			this.promptLabel.TabIndex = 0;
			// pathTextBox
			this.pathTextBox.Location = new Point(16, 56);
			this.pathTextBox.Name = "pathTextBox";
			this.pathTextBox.RightToLeft = RightToLeft.No;
			this.pathTextBox.Size = new Size(356, 21);
			this.pathTextBox.TabIndex = 1;
			// browseButton
			this.browseButton.Location = new Point(381, 54);
			this.browseButton.Name = "browseButton";
			this.browseButton.Size = new Size(75, 25);
			this.browseButton.TabIndex = 2;
			this.browseButton.Text = "Browse...";
			this.browseButton.UseVisualStyleBackColor = true;
			this.browseButton.Click += new EventHandler(this.browseButton_Click);
			// panel3
			this.panel3.BackColor = Color.WhiteSmoke;
			this.panel3.Controls.Add(this.promptLabel);
			this.panel3.Controls.Add(this.pathTextBox);
			this.panel3.Controls.Add(this.browseButton);
			this.panel3.Location = new Point(12, 60);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(472, 240);
			this.panel3.TabIndex = 0;
			this.panel3.Paint += new PaintEventHandler(this.panel3_Paint);
			// okButton
			this.okButton.Location = new Point(328, 320);
			this.okButton.Name = "okButton";
			this.okButton.Size = new Size(75, 25);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new EventHandler(this.okButton_Click);
			// cancelButton
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new Point(409, 320);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new Size(75, 25);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			// AlterDatabaseForm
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
			this.Name = "AlterDatabaseForm";
			this.Padding = new Padding(5);
			this.RightToLeft = RightToLeft.No;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Choose Folder";
			this.Load += new EventHandler(this.AlterDatabaseForm_Load);
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
