/*
 * Runs SQL scripts against the school database as soon as the form is shown, and writes one result
 * line per script into the log box. TablesScript must be set before the form is shown, because the
 * Shown handler enumerates it. Being a SortedList, it runs its scripts in key order. The Close
 * button stays disabled until every script has run.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using App;

namespace ElviRen
{
	/// <summary>
	/// Runs each script of TablesScript, then the chosen script file if one was given, against the
	/// school database, logging each one.
	/// </summary>
	public class RefreshDataForm : Form
	{
		public SortedList TablesScript;

		private string scriptFile;
		private Panel panel2;
		private Label nextlbl;
		private Panel panel3;
		private RichTextBox logTextBox;
		private Button closeButton;
		private System.ComponentModel.IContainer components = null;

		public RefreshDataForm()
		{
			InitializeComponent();
		}

		public RefreshDataForm(string scriptFile)
		{
			InitializeComponent();
			this.scriptFile = scriptFile;
		}

		private void RefreshDataForm_Shown(object sender, EventArgs e)
		{
			closeButton.Enabled = false;
			// One connection serves all scripts. RunScript catches its own errors, so a failed
			// script does not stop the later ones.
			SqlConnection conn = new SqlConnection(string.Format(SettingConstants.OfflineConStr, WizardDriver.GetRegistry(), WizardDriver.DatabaseName));
			conn.Open();
			foreach (DictionaryEntry de in TablesScript)
			{
				RunScript(conn, de.Key.ToString(), de.Value.ToString());
			}
			if (scriptFile != null)
			{
				RunScript(conn, Path.GetFileName(scriptFile), File.ReadAllText(scriptFile));
			}
			conn.Close();
			WriteToLog("Finished.");
			closeButton.Enabled = true;
		}

		/// <summary>
		/// Runs the script's statements, split at lines that are GO, and logs done or the error.
		/// </summary>
		private void RunScript(SqlConnection conn, string name, string script)
		{
			try
			{
				string statement = "";
				// The appended GO makes the last batch run even when the script does not end with
				// one. For example, "A\nGO\nB" runs A, then runs B at the added GO.
				foreach (string line in (script + "\nGO").Split('\n'))
				{
					// Trim removes the \r left by Windows line endings, so a line reading "go\r"
					// still counts as a separator.
					if (line.Trim().ToUpper() != "GO")
					{
						statement = statement + line + "\n";
						continue;
					}
					// Consecutive GO lines leave an empty batch, which is skipped.
					if (statement.Trim() != "")
					{
						SqlCommand command = conn.CreateCommand();
						command.CommandText = statement;
						command.ExecuteNonQuery();
					}
					statement = "";
				}
				WriteToLog(name + ": done");
			}
			catch (Exception ex)
			{
				// A failing batch ends this script, so its later batches are skipped, while
				// batches that already ran stay applied.
				WriteToLog(name + ": error - " + ex.Message);
			}
		}

		private void WriteToLog(string text)
		{
			logTextBox.AppendText(text + Environment.NewLine);
			logTextBox.ScrollToCaret();
			// Lets the log repaint between scripts, because all of them run on the UI thread
			// inside the Shown handler.
			Application.DoEvents();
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
			this.logTextBox = new RichTextBox();
			this.closeButton = new Button();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// panel2
			this.panel2.BackColor = Color.CornflowerBlue;
			this.panel2.Dock = DockStyle.Top;
			this.panel2.Location = new Point(5, 5);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(486, 6);
			this.panel2.TabIndex = 2;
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
			this.nextlbl.TabIndex = 3;
			this.nextlbl.Text = "Refresh Database";
			// logTextBox
			this.logTextBox.Location = new Point(16, 16);
			this.logTextBox.Name = "logTextBox";
			this.logTextBox.ReadOnly = true;
			this.logTextBox.RightToLeft = RightToLeft.No;
			this.logTextBox.Size = new Size(440, 208);
			this.logTextBox.TabIndex = 0;
			this.logTextBox.Text = "";
			// panel3
			this.panel3.BackColor = Color.WhiteSmoke;
			this.panel3.Controls.Add(this.logTextBox);
			this.panel3.Location = new Point(12, 60);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(472, 240);
			this.panel3.TabIndex = 0;
			this.panel3.Paint += new PaintEventHandler(this.panel3_Paint);
			// closeButton
			this.closeButton.DialogResult = DialogResult.OK;
			this.closeButton.Location = new Point(409, 320);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new Size(75, 25);
			this.closeButton.TabIndex = 1;
			this.closeButton.Text = "Close";
			this.closeButton.UseVisualStyleBackColor = true;
			// RefreshDataForm
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackgroundImage = Resources.background;
			this.ClientSize = new Size(496, 358);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.nextlbl);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.closeButton);
			this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RefreshDataForm";
			this.Padding = new Padding(5);
			this.RightToLeft = RightToLeft.No;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Refresh Database";
			this.Shown += new EventHandler(this.RefreshDataForm_Shown);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
