/*
 * Tool dialog that is not a wizard step. The user picks source and target paths by dialog or by
 * typing, and Encrypt hands each source line in order to an Encryptor opened on the target path,
 * then closes it. The paths come straight from the text boxes, and nothing is remembered between
 * clicks.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using App;

namespace ElviRen
{
	/// <summary>
	/// The crypto switch: writes a plain script file, line by line, through Encryptor to a chosen
	/// target file.
	/// </summary>
	public class CryptoForm : Form
	{
		private Panel panel2;
		private Label nextlbl;
		private Panel panel3;
		private Label sourceLabel;
		private TextBox sourceTextBox;
		private Button sourceBrowseButton;
		private Label targetLabel;
		private TextBox targetTextBox;
		private Button targetBrowseButton;
		private Button encryptButton;
		private Button closeButton;
		private OpenFileDialog openFileDialog;
		private SaveFileDialog saveFileDialog;
		private System.ComponentModel.IContainer components = null;

		public CryptoForm()
		{
			InitializeComponent();
		}

		private void sourceBrowseButton_Click(object sender, EventArgs e)
		{
			if (this.openFileDialog.ShowDialog() != DialogResult.Cancel)
			{
				sourceTextBox.Text = this.openFileDialog.FileName;
			}
		}

		private void targetBrowseButton_Click(object sender, EventArgs e)
		{
			if (this.saveFileDialog.ShowDialog() != DialogResult.Cancel)
			{
				targetTextBox.Text = this.saveFileDialog.FileName;
			}
		}

		private void encryptButton_Click(object sender, EventArgs e)
		{
			// The Encryptor is opened on the target before the source is read.
			Encryptor encryptor = new Encryptor(targetTextBox.Text);
			// ReadAllLines reads the whole source first and strips the line ending from each line.
			foreach (string line in File.ReadAllLines(sourceTextBox.Text))
			{
				encryptor.WriteLine(line);
			}
			// Close follows the last WriteLine so the target is finished before the message
			// reports success.
			encryptor.Close();
			MessageBox.Show("The script has been encrypted.");
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			// Because this button is also the CancelButton, Esc closes the form the same way.
			this.Close();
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
			this.sourceLabel = new Label();
			this.sourceTextBox = new TextBox();
			this.sourceBrowseButton = new Button();
			this.targetLabel = new Label();
			this.targetTextBox = new TextBox();
			this.targetBrowseButton = new Button();
			this.encryptButton = new Button();
			this.closeButton = new Button();
			this.openFileDialog = new OpenFileDialog();
			this.saveFileDialog = new SaveFileDialog();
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
			this.nextlbl.Text = "Encrypt Script";
			// sourceLabel
			this.sourceLabel.Location = new Point(16, 16);
			this.sourceLabel.Name = "sourceLabel";
			this.sourceLabel.RightToLeft = RightToLeft.No;
			this.sourceLabel.Size = new Size(440, 16);
			this.sourceLabel.TabIndex = 0;
			this.sourceLabel.Text = "Plain script file:";
			// sourceTextBox
			this.sourceTextBox.Location = new Point(16, 36);
			this.sourceTextBox.Name = "sourceTextBox";
			this.sourceTextBox.RightToLeft = RightToLeft.No;
			this.sourceTextBox.Size = new Size(356, 21);
			this.sourceTextBox.TabIndex = 1;
			// sourceBrowseButton
			this.sourceBrowseButton.Location = new Point(381, 34);
			this.sourceBrowseButton.Name = "sourceBrowseButton";
			this.sourceBrowseButton.Size = new Size(75, 25);
			this.sourceBrowseButton.TabIndex = 2;
			this.sourceBrowseButton.Text = "Browse...";
			this.sourceBrowseButton.UseVisualStyleBackColor = true;
			this.sourceBrowseButton.Click += new EventHandler(this.sourceBrowseButton_Click);
			// targetLabel
			this.targetLabel.Location = new Point(16, 76);
			this.targetLabel.Name = "targetLabel";
			this.targetLabel.RightToLeft = RightToLeft.No;
			this.targetLabel.Size = new Size(440, 16);
			this.targetLabel.TabIndex = 3;
			this.targetLabel.Text = "Encrypted target file:";
			// targetTextBox
			this.targetTextBox.Location = new Point(16, 96);
			this.targetTextBox.Name = "targetTextBox";
			this.targetTextBox.RightToLeft = RightToLeft.No;
			this.targetTextBox.Size = new Size(356, 21);
			this.targetTextBox.TabIndex = 4;
			// targetBrowseButton
			this.targetBrowseButton.Location = new Point(381, 94);
			this.targetBrowseButton.Name = "targetBrowseButton";
			this.targetBrowseButton.Size = new Size(75, 25);
			this.targetBrowseButton.TabIndex = 5;
			this.targetBrowseButton.Text = "Browse...";
			this.targetBrowseButton.UseVisualStyleBackColor = true;
			this.targetBrowseButton.Click += new EventHandler(this.targetBrowseButton_Click);
			// panel3
			this.panel3.BackColor = Color.WhiteSmoke;
			this.panel3.Controls.Add(this.sourceLabel);
			this.panel3.Controls.Add(this.sourceTextBox);
			this.panel3.Controls.Add(this.sourceBrowseButton);
			this.panel3.Controls.Add(this.targetLabel);
			this.panel3.Controls.Add(this.targetTextBox);
			this.panel3.Controls.Add(this.targetBrowseButton);
			this.panel3.Location = new Point(12, 60);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(472, 240);
			this.panel3.TabIndex = 0;
			this.panel3.Paint += new PaintEventHandler(this.panel3_Paint);
			// encryptButton
			this.encryptButton.Location = new Point(328, 320);
			this.encryptButton.Name = "encryptButton";
			this.encryptButton.Size = new Size(75, 25);
			this.encryptButton.TabIndex = 1;
			this.encryptButton.Text = "Encrypt";
			this.encryptButton.UseVisualStyleBackColor = true;
			this.encryptButton.Click += new EventHandler(this.encryptButton_Click);
			// closeButton
			this.closeButton.Location = new Point(409, 320);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new Size(75, 25);
			this.closeButton.TabIndex = 2;
			this.closeButton.Text = "Close";
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Click += new EventHandler(this.closeButton_Click);
			// openFileDialog
			this.openFileDialog.Filter = "SQL Scripts (*.sql)|*.sql|All Files (*.*)|*.*";
			// saveFileDialog
			this.saveFileDialog.Filter = "All Files (*.*)|*.*";
			// CryptoForm
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackgroundImage = Resources.background;
			this.CancelButton = this.closeButton;
			this.ClientSize = new Size(496, 358);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.nextlbl);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.encryptButton);
			this.Controls.Add(this.closeButton);
			this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CryptoForm";
			this.Padding = new Padding(5);
			this.RightToLeft = RightToLeft.No;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Encrypt Script";
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
