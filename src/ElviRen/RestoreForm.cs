/*
 * Restores a SQL Server database from a backup file the user picks, using SMO, and then recreates
 * the login and database user the application connects with. Clicking OK opens the file dialog and
 * connects with Windows authentication to the server named by WizardDriver.GetRegistry(). It then
 * registers the file as a temporary disk backup device and restores it over
 * WizardDriver.DatabaseName while the progress bar tracks it. Finally it drops the device,
 * recreates the login and user, and closes the dialog with OK. CreateLogin and AddUserToDb are
 * static and need an already connected Server.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;

namespace ElviRen
{
    public class RestoreForm : Form
    {
        private Button cancelButton;
        private ProgressBar progressBar1;
        private Button okButton;
        private OpenFileDialog openFileDialog1;
        private System.ComponentModel.IContainer components = null;

        public RestoreForm()
        {
            InitializeComponent();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // Disabled for the whole restore; only the cancelled file dialog path turns it back
            // on.
            okButton.Enabled = false;
            // Logical device name, e.g. school code "ABC" gives "ABC_log".
            string loginDb = WizardDriver.SchoolCode + "_log";
            string regString = WizardDriver.GetRegistry();
            // The whole restore is skipped when the server name is empty.
            if (regString != "")
            {
                string backupFile = "";
                string strDefaultPath = WizardDriver.GetRegistry("bkPath");
                // The backup folder is created if missing so the dialog can open in it.
                if (!System.IO.Directory.Exists(strDefaultPath))
                    System.IO.Directory.CreateDirectory(strDefaultPath);
                openFileDialog1.InitialDirectory = strDefaultPath;
                openFileDialog1.FileName = "";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                    backupFile = openFileDialog1.FileName;
                else
                {
                    okButton.Enabled = true;
                    return;
                }
                // Repaints the form before the blocking SMO calls below.
                Update();
                ServerConnection serverConnection = new ServerConnection(regString);
                serverConnection.LoginSecure = true;
                serverConnection.Connect();
                Server server = new Server(serverConnection);
                // A leftover device with the same name is dropped so the Create below does not
                // clash.
                BackupDevice backupDevice = server.BackupDevices[loginDb];
                if (backupDevice != null)
                {
                    backupDevice.Drop();
                }
                backupDevice = null;
                // Any device already registered on the chosen file under another name is also
                // dropped; paths are compared case-insensitively.
                foreach (BackupDevice bkdConfig in server.BackupDevices) 
                {
                    if (string.Equals(bkdConfig.PhysicalLocation.ToLower(), backupFile.ToLower()))
                    {
                        backupDevice = bkdConfig;
                        break;
                    }
                }
                if (backupDevice != null)
                {
                    backupDevice.Drop();
                }
                BackupDevice bkp = new BackupDevice(server, loginDb);
                bkp.BackupDeviceType = BackupDeviceType.Disk;
                bkp.PhysicalLocation = backupFile;
                bkp.Create();
                bkp.Initialize(true);
                Restore rs = new Restore();
                // The restore reads through the logical device name, not the file path.
                rs.Devices.AddDevice(loginDb, DeviceType.LogicalDevice);
                rs.Database = WizardDriver.DatabaseName;
                rs.PercentComplete += Rs_PercentComplete;
                rs.Action = RestoreActionType.Database;
                // Overwrites an existing database of the same name.
                rs.ReplaceDatabase = true;
                // Blocks until the restore ends, raising PercentComplete events that drive the
                // progress bar meanwhile.
                rs.SqlRestore(server);
                // The device is removed once restored, leaving only the file.
                bkp.Drop();
                // Recreated so the restored database user maps to a login on this server.
                CreateLogin(server, WizardDriver.LoginName, WizardDriver.LoginPassword);
                AddUserToDb(server, WizardDriver.DatabaseName, WizardDriver.UserName,
                            WizardDriver.LoginName, "db_datawriter");
                serverConnection.Disconnect();
                MessageBox.Show(
                                    "This school database has been restored" +
                                    " to current database server.");
                DialogResult = DialogResult.OK;
            }
        }

        private void Rs_PercentComplete(object sender, PercentCompleteEventArgs e)
        {
            // Percent is the value reported by SMO, shown directly on the bar.
            progressBar1.Value = e.Percent;
        }

        /// <summary>
        /// Any existing login of that name is dropped first, so the password is always reset. The
        /// new login is a SQL login with password policy off.
        /// </summary>
        internal static void CreateLogin(Server mDBServer, string Login, string LoginPassword)
        {
            LoginCollection loginCollection = mDBServer.Logins;
            if (loginCollection.Contains(Login))
            {
                loginCollection[Login].Drop();
            }
            Microsoft.SqlServer.Management.Smo.Login login = new Microsoft.SqlServer.Management.Smo.Login(mDBServer, Login);
            login.LoginType = LoginType.SqlLogin;
            login.PasswordPolicyEnforced = false;
            login.Create(LoginPassword, LoginCreateOptions.None);
        }

        /// <summary>
        /// An existing user of that name is dropped and recreated, mapped to loginName, then added
        /// to each role in turn. An empty roles list leaves the user with no added roles.
        /// </summary>
        internal static void AddUserToDb(Server mDBServer, string dbName, string userName,
                                string loginName, params string[] roles)
        {
            Database database = mDBServer.Databases[dbName];
            var users = database.Users;
            if (users.Contains(userName))
            {
                users[userName].Drop();
            }
            Microsoft.SqlServer.Management.Smo.User muser = new Microsoft.SqlServer.Management.Smo.User(database, userName);
            muser.Login = loginName;
            muser.Create();
            foreach (string role in roles)
            {
                muser.AddToRole(role);
            }
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            cancelButton = new System.Windows.Forms.Button();
            progressBar1 = new System.Windows.Forms.ProgressBar();
            okButton = new System.Windows.Forms.Button();
            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            SuspendLayout();
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(142, 64);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(95, 32);
            cancelButton.TabIndex = 3;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            progressBar1.Location = new System.Drawing.Point(16, 23);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new System.Drawing.Size(254, 27);
            progressBar1.TabIndex = 2;
            okButton.Location = new System.Drawing.Point(16, 64);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(95, 32);
            okButton.TabIndex = 4;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new System.EventHandler(OkButton_Click);
            openFileDialog1.FileName = "Database.bak";
            openFileDialog1.Filter = "Backup Files (*.bak)|*.bak";
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackgroundImage = App.Resources.Restore2;
            ClientSize = new System.Drawing.Size(282, 114);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            Controls.Add(progressBar1);
            Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RestoreForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Restore School Database";
            ResumeLayout(false);
        }
        #endregion
    }
}
