/*
 * Backs up the configured SQL Server database to a .bak file that the user picks, after first
 * running a consistency check on every table. Clicking OK reads the server name, runs Check, asks
 * for a file, points a logical backup device at that file, and then runs the backup. The progress
 * bar is shared: Check sets its Maximum to the table count, and the backup sets it to 100 while
 * ProgressEvent moves it forward. The form's DialogResult tells the caller how things ended.
 */
using App;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ElviRen
{
	/// <summary>
	/// Summary description for BackupForm.
	/// </summary>
	public class BackupForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.SaveFileDialog dlgSave;
		private System.Windows.Forms.ProgressBar pBar;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label lbFrom;
        private System.ComponentModel.IContainer components = null;

		public BackupForm()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Connects with Windows authentication and runs CheckTable on each table. An exception
		/// from one table is collected and the loop goes on. Returns false only when errors
		/// occurred and the user doesn't confirm CheckErrorForm with OK.
		/// </summary>
		private bool Check()
		{
			string serverName = WizardDriver.GetRegistry();
			ServerConnection sc = new ServerConnection(serverName);
			sc.LoginSecure = true;
			sc.Connect();
			Database database = new Server(sc).Databases[WizardDriver.DatabaseName];
			ArrayList results = new ArrayList();
			this.pBar.Maximum = database.Tables.Count;
			this.pBar.Value = 0;
			ArrayList errors = new ArrayList();
			foreach (Table table in database.Tables)
			{
				this.lbFrom.Text = "جدول " + table.Name + " در حال بررسي";
				try
				{
					results.Add(table.CheckTable());
				}
				catch (Exception exception)
				{
					errors.Add(exception);
				}
				this.pBar.Value = this.pBar.Value + 1;
				// The loop runs on the UI thread, so DoEvents lets the label and progress bar
				// repaint between tables.
				Application.DoEvents();
			}
			sc.Disconnect();
			this.lbFrom.Text = "";
			bool confirmed = true;
			if (errors.Count != 0)
			{
				CheckErrorForm checkErrorForm = new CheckErrorForm();
				checkErrorForm.Errors = errors;
				if (checkErrorForm.ShowDialog() != DialogResult.OK)
				{
					confirmed = false;
				}
			}
			return confirmed;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Disabled for the whole run. The early returns that leave the form open turn it back
			// on.
			this.btnOK.Enabled = false;
			string deviceName = string.Concat("Backup_", WizardDriver.SchoolCode, "_");
			string serverName = WizardDriver.GetRegistry();
			if (serverName == "")
			{
				this.btnOK.Enabled = true;
				return;
			}
			else if (!this.Check())
			{
				// A declined check closes the form with Cancel, and no backup is taken.
				this.DialogResult = DialogResult.Cancel;
				return;
			}
			else
			{
				string fileName = "";
				string backupFolder = WizardDriver.GetRegistry("LastBackupFile");
				if (!Directory.Exists(backupFolder))
				{
					Directory.CreateDirectory(backupFolder);
				}
				this.dlgSave.InitialDirectory = backupFolder;
				// The suggested name is the device name followed by today's Shamsi date.
				this.dlgSave.FileName = string.Concat(deviceName, HejriShamsiDate.Miladi2Shamsi(DateTime.Now).ToString());
				if (this.dlgSave.ShowDialog() != DialogResult.OK)
				{
					this.btnOK.Enabled = true;
					return;
				}
				else
				{
					fileName = this.dlgSave.FileName;
					this.Update();
					if (File.Exists(fileName))
					{
						File.Delete(fileName);
					}
					ServerConnection sc = new ServerConnection(serverName);
					sc.LoginSecure = true;
					sc.Connect();
					Server server = new Server(sc);
					// Drops any device with this logical name so that Create below doesn't clash.
					// The loop also drops any device already pointing at the chosen path, compared
					// case-insensitively.
					BackupDevice backupDevice = server.BackupDevices[deviceName];
					if (backupDevice != null)
					{
						backupDevice.Drop();
					}
					backupDevice = null;
					foreach (BackupDevice device in server.BackupDevices)
					{
						if (device.PhysicalLocation.ToLower() == fileName.ToLower())
						{
							backupDevice = device;
							break;
						}
					}
					if (backupDevice != null)
					{
						backupDevice.Drop();
					}
					BackupDevice newDevice = new BackupDevice(server, deviceName)
					{
						BackupDeviceType = BackupDeviceType.Disk,
						PhysicalLocation = fileName
					};
					newDevice.Create();
					Backup backup = new Backup()
					{
						BackupSetName = "Backup"
					};
					backup.Devices.AddDevice(deviceName, DeviceType.LogicalDevice);
					backup.Database = WizardDriver.DatabaseName;
					backup.MediaName = fileName;
					backup.PercentComplete += new PercentCompleteEventHandler(this.ProgressEvent);
					// PercentComplete reports percentages, so this replaces the table count that
					// Check set.
					this.pBar.Maximum = 100;
					backup.SqlBackup(server);
					sc.Disconnect();
					// The form closes with OK either way. Only the message depends on whether the
					// backup date could be saved.
					if (!WizardDriver.SetBackupDateRegistry())
					{
						MessageBox.Show("شماره پشتيبان جديد قابل ذخيره سازي در سيستم نمي باشد");
						this.DialogResult = DialogResult.OK;
						return;
					}
					else
					{
						MessageBox.Show("پشتيبان گيري با موفقيت براي اخرين وضعيت اطلاعات شما بر روي ديسک انجام گرديد");
						this.DialogResult = DialogResult.OK;
						return;
					}
				}
			}
		}

		/// <summary>
		/// Skips any value above Maximum, because setting ProgressBar.Value beyond Maximum throws.
		/// </summary>
		private void ProgressEvent(object sender, PercentCompleteEventArgs e)
		{
			// Percent runs 0 to 100, the bar's Maximum during the backup.
			if (e.Percent <= this.pBar.Maximum)
			{
				this.pBar.Value = e.Percent;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// btnClose is the CancelButton and has DialogResult Cancel, so Esc or a click closes the
		/// form with Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnOK = new System.Windows.Forms.Button();
			this.dlgSave = new System.Windows.Forms.SaveFileDialog();
			this.pBar = new System.Windows.Forms.ProgressBar();
			this.btnClose = new System.Windows.Forms.Button();
			this.lbFrom = new System.Windows.Forms.Label();
			base.SuspendLayout();
			this.btnOK.Location = new System.Drawing.Point(15, 176);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(96, 24);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "شروع گرفتن پشتيبان";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.dlgSave.Filter = "فایل مشیریتی|*.bak";
			this.pBar.Location = new System.Drawing.Point(15, 207);
			this.pBar.Name = "pBar";
			this.pBar.Size = new System.Drawing.Size(579, 23);
			this.pBar.TabIndex = 3;
			this.btnClose.DialogResult = DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(15, 205);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(135, 55);
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "بازگشت";
			this.btnClose.UseVisualStyleBackColor = true;
			this.lbFrom.BackColor = Color.Transparent;
            this.lbFrom.ForeColor = Color.White;
			this.lbFrom.Location = new System.Drawing.Point(155, 142);
			this.lbFrom.Name = "lbFrom";
			this.lbFrom.Size = new System.Drawing.Size(350, 61);
			this.lbFrom.TabIndex = 5;
			this.lbFrom.Text = "";
			base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackgroundImage = Resources.Backup3;
			base.CancelButton = this.btnClose;
			base.ClientSize = new System.Drawing.Size(605, 469);
			base.Controls.Add(this.lbFrom);
			base.Controls.Add(this.btnClose);
			base.Controls.Add(this.pBar);
			base.Controls.Add(this.btnOK);
			this.Font = new System.Drawing.Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			this.Name = "BackupForm";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "گرفتن پشتيبان از اطلاعات";
			base.ResumeLayout(false);
		}
	}
}
