/*
 * Main window of a setup and maintenance tool. Tabbed link labels each open a modal form or run a
 * file task, and most of them hide the window while the dialog runs and show it again afterwards.
 * Settings live in the registry through WizardDriver, and the static SchoolCode and Setad fields
 * must be set before the form is built and loaded. The archive handler copies database files from
 * the install folder into a Database folder on the desktop and zips that folder to a chosen
 * location; the extract handler unpacks such an archive into the install folder through the
 * Windows shell. Two handlers list SQL Server instances, pass them to a chain of wizard forms
 * through WizardDriver.GlobalVariables, test a connection, save the instance to the registry and
 * open the restore form.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.SqlServer.Management.Smo.Wmi;
using System.IO;
using System.Data.SqlClient;
using Microsoft.SqlServer.Management.Smo;
using Shell32;
using System.Threading;
using App;

namespace ElviRen
{
	public partial class MainForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Read only in the constructor, so it must be assigned before the form is created; its
        /// text heads the school label, followed by the matching name when WizardDriver.Schools has
        /// this key.
        /// </summary>
        public static long SchoolCode = 0;
        /// <summary>
        /// Copied into actionLinkLabel.Visible on Load, so a change after the form has loaded
        /// neither shows nor hides the link.
        /// </summary>
        public static bool Setad = false;
		
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.LinkLabel manualInstallationLinkLabel;
		private System.Windows.Forms.LinkLabel backupLinkLabel;
		private System.Windows.Forms.LinkLabel restoreLinkLabel;
		private System.Windows.Forms.LinkLabel updateLinkLabel;
		private System.Windows.Forms.LinkLabel databaseFolderLinkLabel;
		private System.Windows.Forms.Label schoolNameLabel;
		private System.Windows.Forms.Label curUserLabel;
		private System.Windows.Forms.LinkLabel archiveLinkLabel;
		private System.Windows.Forms.LinkLabel extractLinkLabel;
		private System.Windows.Forms.TabControl mainTabControl;
		private System.Windows.Forms.TabPage installPage;
		private System.Windows.Forms.TabPage backupPage;
		private System.Windows.Forms.TabPage updatePage;
		private System.Windows.Forms.TabPage databasePage;
		private System.Windows.Forms.LinkLabel actionLinkLabel;
		private System.Windows.Forms.Label databaseFolderLabel;
		private System.Windows.Forms.Label nameLabel;
		private System.Windows.Forms.LinkLabel filePathLinkLabel;
		private System.Windows.Forms.LinkLabel refreshLinkLabel;
		
		public MainForm()
		{
			InitializeComponent();
			
			
			// Example: SchoolCode 1203 with an entry in Schools gives the code text, a spaced
			// hyphen, then the stored name; with no entry only the code text is shown.
			if(WizardDriver.Schools.ContainsKey(SchoolCode))
				schoolNameLabel.Text = FixCharsToRTL((SchoolCode).ToString())+" - "+WizardDriver.Schools[SchoolCode];
			else
				schoolNameLabel.Text = FixCharsToRTL((SchoolCode).ToString());

			// An empty DatabaseName value is replaced once by InstallPath plus \Database, which is
			// created if absent and written back, so later runs read the saved value; for
			// InstallPath C:\App the folder is C:\App\Database.
			string curDB = WizardDriver.GetRegistry("DatabaseName");
			if( curDB == "" )
			{
				curDB = WizardDriver.GetRegistry("InstallPath")+@"\Database";
				if(!Directory.Exists(curDB)){
					Directory.CreateDirectory(curDB);				
				}
				WizardDriver.SetRegistry("DatabaseName",curDB);
			}
			databaseFolderLabel.Text = curDB;
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is disposed only on the disposing path, not when called with false.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Rewrites text one Replace at a time: several Persian letters get a tatweel placed before
        /// them, two others are swapped for presentation-form characters, and the last call turns a
        /// tatweel-based sequence into an underscore. Each call runs on the output of the one
        /// before, so reordering them can change the result.
        /// </summary>
        private static string FixCharsToRTL(string txt)
        {
          txt = txt.Replace("ی", "ـی"); //ی
        
            txt = txt.Replace("م", "ـم"); //م
            txt = txt.Replace("ن", "ـن"); //ن
            txt = txt.Replace("ه", "ـه"); //ه
            
            txt = txt.Replace("پ", "ـپ"); //پ
            txt = txt.Replace("چ", "ـچ"); 
            txt = txt.Replace("ج", "ـج");
            
            txt = txt.Replace("ر","ﺭ"); //ر
            txt = txt.Replace("ز","ﺯ"); //ز
            txt = txt.Replace("ـ‍","_");
            return txt;
        }
		
		/// <summary>
		/// Hides the main window while WizardDriver.Start runs with the names from
		/// StringArrayHolder, then shows and raises it again whether the call returned or threw;
		/// any exception is shown in ExceptionForm instead of leaving the handler.
		/// </summary>
		private void manualInstallationLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			this.Visible = false;
			
			try
			{
				WizardDriver.Start(StringArrayHolder.Names);
			}
			catch(System.Exception ex)
			{
				ExceptionForm form = new ExceptionForm();
				form.Exception = ex;
				form.ShowDialog();
				form.Dispose();
			}
			
			this.Visible = true;
			this.BringToFront();
		}

		private void mainFormCloseLinkLabel_LinkClicked(object sender, System.EventArgs e)
		{
			Close();
		}
		
		/// <summary>
		/// Same hide, modal dialog and restore pattern as the installation link, here around
		/// DownloadForm.
		/// </summary>
		private void updateLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			this.Visible = false;
			
			try
			{
				DownloadForm form = new DownloadForm();
				form.ShowDialog();
				form.Dispose();
			}
			catch(System.Exception ex)
			{
				ExceptionForm form = new ExceptionForm();
				form.Exception = ex;
				form.ShowDialog();
				form.Dispose();
			}
			
			this.Visible = true;
			this.BringToFront();
		}
		
		private void backupLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// An empty value from the parameterless GetRegistry ends the handler before the window
			// is hidden, so no backup form opens until that value exists; restore, database folder
			// and refresh use the same check.
			string txt = WizardDriver.GetRegistry();
			if (txt=="") return;

			this.Visible = false;
			
			try
			{
				BackupForm form = new BackupForm();
				form.ShowDialog();
				form.Dispose();
			}
			catch(System.Exception ex)
			{
				ExceptionForm form = new ExceptionForm();
				form.Exception = ex;
				form.ShowDialog();
				form.Dispose();
			}
			
			this.Visible = true;
			this.BringToFront();
		}
		
		private void restoreLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			string txt = WizardDriver.GetRegistry();
			if (txt=="") return;
			
			this.Visible = false;
			
			try
			{
				RestoreForm form = new RestoreForm();
				form.ShowDialog();
				form.Dispose();
			}
			catch(System.Exception ex)
			{
				ExceptionForm form = new ExceptionForm();
				form.Exception = ex;
				form.ShowDialog();
				form.Dispose();
			}
			
			this.Visible = true;
			this.BringToFront();
		}
		
		private void databaseFolderLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			string txt = WizardDriver.GetRegistry();
			if (txt=="") return;

			this.Visible = false;
			
			try
			{
				AlterDatabaseForm form = new AlterDatabaseForm();	
				// Type 1 is passed here; the archive handler passes 2 and reads SelectedPath when
				// the dialog returns OK.
				form.Type = 1;
				form.ShowDialog();
				form.Dispose();
			}
			catch(System.Exception ex)
			{
				ExceptionForm form = new ExceptionForm();
				form.Exception = ex;
				form.ShowDialog();
				form.Dispose();
			}
			
			this.Visible = true;
			this.BringToFront();
		}
		private void archiveLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// txt stays empty when the dialog is cancelled or throws, and the empty check below
			// then ends the handler before any file is touched.
			string txt = "";
			
			try
			{
				AlterDatabaseForm form = new AlterDatabaseForm();	
				form.Type = 2;
				if( form.ShowDialog() == DialogResult.OK )
				{
					txt = form.SelectedPath;
				}
				form.Dispose();
			}
			catch(System.Exception ex)
			{
				ExceptionForm form = new ExceptionForm();
				form.Exception = ex;
				form.ShowDialog();
				form.Dispose();
			}
			
			if( txt == "" ) return;

			// The desktop and its Database subfolder are created if missing, so the copies and the
			// zip below have a folder to use.
			string srcPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			if(!Directory.Exists(srcPath)) Directory.CreateDirectory(srcPath);

			srcPath = Path.Combine(srcPath,"Database");
			if(!Directory.Exists(srcPath)) Directory.CreateDirectory(srcPath);
			
			
			// Only files are deleted here. Subfolders of the desktop Database folder are left as they are.
			string[] srcFiles = Directory.GetFiles(srcPath);
			for(int i = 0 ; i < srcFiles.Length ; i++)
			{
				string file = srcFiles[i];

				if(File.Exists(file))
					File.Delete(file);
			}
			
			// Four files with fixed names are copied from InstallPath into the desktop folder,
			// each as its own step; if one copy throws, the copies made before it stay in the
			// folder and the handler returns without building the archive.
			string fileName = Path.Combine(WizardDriver.GetRegistry("InstallPath"),"Quamelin.Database.mdf");
			string fileDes = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop),"Database\\Quamelin.Database.mdf");
			// Each copy is skipped when its source is absent. File.Copy is called without
			// overwrite, so an existing target throws; a failed copy is shown and nothing is packed.
			if( File.Exists(fileName))
			{
				try
				{
					File.Copy(fileName, fileDes);
				}
				catch(System.Exception ex)
				{
					ExceptionForm form = new ExceptionForm();
					form.Exception = ex;
					form.ShowDialog();
					form.Dispose();
					return;
				}
			}

			fileName = Path.Combine(WizardDriver.GetRegistry("InstallPath"),"Quamelin.Database.ldf");
			fileDes = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop),"Database\\Quamelin.Database.ldf");
			if( File.Exists(fileName))
			{
				try
				{
					File.Copy(fileName, fileDes);
				}
				catch(System.Exception ex)
				{
					ExceptionForm form = new ExceptionForm();
					form.Exception = ex;
					form.ShowDialog();
					form.Dispose();
					return;
				}
			}

			fileName = Path.Combine(WizardDriver.GetRegistry("InstallPath"),"Quamelin.Report.mdf");
			fileDes = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop),"Database\\Quamelin.Report.mdf");
			if( File.Exists(fileName))
			{
				try
				{
					File.Copy(fileName, fileDes);
				}
				catch(System.Exception ex)
				{
					ExceptionForm form = new ExceptionForm();
					form.Exception = ex;
					form.ShowDialog();
					form.Dispose();
					return;
				}
			}

			fileName = Path.Combine(WizardDriver.GetRegistry("InstallPath"),"Quamelin.Report.ldf");
			fileDes = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop),"Database\\Quamelin.Report.ldf");
			if( File.Exists(fileName))
			{
				try
				{
					File.Copy(fileName, fileDes);
				}
				catch(System.Exception ex)
				{
					ExceptionForm form = new ExceptionForm();
					form.Exception = ex;
					form.ShowDialog();
					form.Dispose();
					return;
				}
			}

			// The fifth source and target are built by plain string concatenation with resource
			// strings, not Path.Combine, so any separator has to be part of those strings.
			fileName = WizardDriver.GetRegistry("InstallPath") + StringResources.ReadString(6162);
			fileDes = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + StringResources.ReadString(6199);
			if( File.Exists(fileName))
			{
				try
				{
					File.Copy(fileName, fileDes);
				}
				catch(System.Exception ex)
				{
					ExceptionForm form = new ExceptionForm();
					form.Exception = ex;
					form.ShowDialog();
					form.Dispose();
					return;
				}
			}
			

			// SaveFilePath receives the desktop Database folder as PathDes and the chosen folder
			// plus Quamelin.Database.bak as FileName.
			Hashtable ht = new Hashtable();
			ht.Add("PathDes",Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop),"Database"));
			fileName = Path.Combine(txt,@"Quamelin.Database.bak");
			ht.Add("FileName",fileName);
		    // The archive holds whatever the desktop folder contains at this point: the copied
		    // files plus any subfolders that the clearing step left.
		    SaveFilePath(ht);
		}

		/// <summary>
		/// An existing file at FileName is deleted first because ZipFile.CreateFromDirectory throws
		/// when the target already exists; the result is a zip archive even though the name ends in
		/// .bak.
		/// </summary>
		private void SaveFilePath(Hashtable ht)
		{
			string fileName = (string)ht["FileName"];
			if(File.Exists(fileName)) File.Delete(fileName);
			System.IO.Compression.ZipFile.CreateFromDirectory((string)ht["PathDes"], fileName);
		}
		
		private void extractLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			string txt = "";
			
			try
			{
				AlterDatabaseForm form = new AlterDatabaseForm();	
				// The form type comes from embedded data here, unlike the literal types passed by
				// the other AlterDatabaseForm calls.
				form.Type = EmbeddedDataReader.ReadInt32(4484);
				if( form.ShowDialog() == DialogResult.OK )
				{
					txt = form.SelectedPath;
				}
				form.Dispose();
			}
			catch(System.Exception ex)
			{
				ExceptionForm form = new ExceptionForm();
				form.Exception = ex;
				form.ShowDialog();
				form.Dispose();
			}
			
			if( txt == "" ) return;

			string fileName = Path.Combine(txt,@"Quamelin.Database.bak");
			// The picked folder must hold Quamelin.Database.bak. Otherwise only a message is shown.
			if(!File.Exists(fileName))
			{
				MessageBox.Show(StringResources.ReadString(6337));
			}
			else
			{
				// DoEvents lets pending window messages run, such as repainting after the folder
				// dialog closes, before the shell copy starts on the UI thread.
				Application.DoEvents();
				string installPath = WizardDriver.GetRegistry("InstallPath");
				ShellClass shell = new ShellClass();
				// The Windows shell opens the .bak file as a folder, which works because the
				// archive handler writes it as a zip; its items are copied into InstallPath with
				// option flags read from embedded data.
				Folder source = shell.NameSpace(fileName);
				Folder destination = shell.NameSpace(installPath);
				FolderItems items = source.Items();
				destination.CopyHere(items, EmbeddedDataReader.ReadInt32(4500));
				// The UI thread then sleeps for a span read from embedded data after the copy has
				// been started.
				Thread.Sleep(EmbeddedDataReader.ReadInt32(4504));
			}
		}
		
		/// <summary>
		/// Builds the instance map, then runs InstanceForm, ManageServiceForm, CreateDatabaseForm
		/// and ManageForm in turn; each must return OK for the next to open, and a cancel at any
		/// step ends the handler with no registry change.
		/// </summary>
		private void manageDatabaseLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			this.Visible = false;
			
			try
			{
				// get machine instances, services and 
				// current selected instance and database name
				ManagedComputer computer = new ManagedComputer("");
				string strOwner = computer.Name;
				Hashtable ht = new Hashtable();
				try
				{
					if(computer.ServerInstances.Count > 0)
					{
						Microsoft.SqlServer.Management.Smo.Wmi.ServerInstance[] instances = new Microsoft.SqlServer.Management.Smo.Wmi.ServerInstance[computer.ServerInstances.Count];
						computer.ServerInstances.CopyTo(instances,0);
						
						Microsoft.SqlServer.Management.Smo.Wmi.Service[] services = new Microsoft.SqlServer.Management.Smo.Wmi.Service[computer.Services.Count];
						computer.Services.CopyTo(services,0);
						
						foreach(Microsoft.SqlServer.Management.Smo.Wmi.ServerInstance instance in instances)
						{
							// Key example: on machine PC1, an instance whose name equals resource
							// string 6418 is keyed PC1; any other instance X is keyed PC1, then
							// resource string 31, then X.
							string hashKey =	strOwner;
							if(instance.Name != StringResources.ReadString(6418))
								hashKey		=	string.Format("{0}{1}{2}",strOwner,StringResources.ReadString(31),instance.Name);
							
							
							foreach(Microsoft.SqlServer.Management.Smo.Wmi.Service service in services)
							{		
																
								// Is Service a SqlServer
								if(	service.Type==ManagedServiceType.SqlServer &&
									SetupTypeForm.IsInstanceService(service.Name, instance.Name) )
								{
									// Hashtable.Add throws on a duplicate key, for example when
									// two matching services map to one instance key; the inner
									// catch then stops the scan and keeps the entries added so
									// far.
									ht.Add(hashKey,service.Name);
								}
							}	
						}
					}
					else
						MessageBox.Show("SQl Server instance not found!!!");
				}
				catch(Exception ex1)
				{
					
				}
				// The map, which can be empty, reaches the wizard forms through this shared
				// dictionary; this line runs even when the scan failed.
				WizardDriver.GlobalVariables["InstanceCollection"] = ht;
				
				
				// run the WizardForm
				InstanceForm form = new InstanceForm();
				if(form.ShowWizardForm() == DialogResult.OK)
				{
					ManageServiceForm form1 = new ManageServiceForm();
					if(form1.ShowWizardForm() == DialogResult.OK)
					{
						CreateDatabaseForm form2 = new CreateDatabaseForm();
						if(form2.ShowWizardForm() == DialogResult.OK)
						{
							// run the ManageDBForm
							ManageForm form3 = new ManageForm();
							if(form3.ShowWizardForm() == DialogResult.OK)
							{
								// set sql connection string
								string InstanceName = WizardDriver.GlobalVariables["InstanceName"].ToString();
								if(InstanceName != "")
								{
									string	constr = @"packet size=4096;user id={2};data source=""{0}"";persist security info=True;initial catalog={1};password={3}";
									string connectionString	= string.Format(constr,InstanceName,WizardDriver.DatabaseName,WizardDriver.LoginName,WizardDriver.LoginPassword);
									// Opening and closing a connection with the wizard's instance,
									// database and login checks them first; a failure throws to
									// the outer catch before SetRegistry runs, so the registry
									// keeps its old instance.
									SqlConnection con = new SqlConnection(connectionString);
									con.Open();
									con.Close();
									con.Dispose();
									// change registry settings
									WizardDriver.SetRegistry(InstanceName);
									
									Server server = WizardDriver.GlobalVariables["Server"] as Server;
									// Connections to the database are killed before the restore
									// form opens, so the restore is not blocked by open sessions.
									// A missing Server makes server null, and that failure
									// ends in the outer catch.
									server.KillAllProcesses(WizardDriver.DatabaseName);
						
									RestoreForm form4 = new RestoreForm();
									form4.ShowDialog();
									form4.Dispose();
								}
							}
						}
					}
				}
			}
			catch(System.Exception ex)
			{
				ExceptionForm form = new ExceptionForm();
				form.Exception = ex;
				form.ShowDialog();
				form.Dispose();
			}
			
			this.Visible = true;
			this.BringToFront();
		}
		private void mainForm_Load(object sender, EventArgs e)
		{
			// Runs once when the form loads; Setad decides whether the second setup link shows.
			actionLinkLabel.Visible = Setad;
		}
		private void filePathLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Opens GetFilePathForm without hiding the main window and without the registry check
			// used by backup and restore.
			GetFilePathForm form = new GetFilePathForm();
			form.ShowDialog();
			form.Dispose();
		}
		
		/// <summary>
		/// Repeats the instance scan, wizard chain, connection test, registry update and restore of
		/// manageDatabaseLinkLabel_LinkClicked step for step, so the two must be changed together
		/// to stay alike.
		/// </summary>
		private void actionLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			this.Visible = false;
			
			try
			{
				// get machine instances, services and 
				// current selected instance and database name
				ManagedComputer computer = new ManagedComputer("");
				string strOwner = computer.Name;
				
				Hashtable ht = new Hashtable();
				
				try
				{
					if(computer.ServerInstances.Count > 0)
					{
						Microsoft.SqlServer.Management.Smo.Wmi.ServerInstance[] instances = new Microsoft.SqlServer.Management.Smo.Wmi.ServerInstance[computer.ServerInstances.Count];
						computer.ServerInstances.CopyTo(instances,0);
						
						Microsoft.SqlServer.Management.Smo.Wmi.Service[] services = new Microsoft.SqlServer.Management.Smo.Wmi.Service[computer.Services.Count];
						computer.Services.CopyTo(services,0);
						
						foreach(Microsoft.SqlServer.Management.Smo.Wmi.ServerInstance instance in instances)
						{
							string hashKey =	strOwner;
							if(instance.Name != StringResources.ReadString(6418))
								hashKey		=	string.Format("{0}{1}{2}",strOwner,StringResources.ReadString(31),instance.Name);
							
							
							foreach(Microsoft.SqlServer.Management.Smo.Wmi.Service service in services)
							{		
																
								// Is Service a SqlServer
								if(	service.Type==ManagedServiceType.SqlServer &&
									SetupTypeForm.IsInstanceService(service.Name, instance.Name) )
								{
									ht.Add(hashKey,service.Name);
								}
							}	
						}
					}
					else
						MessageBox.Show("SQl Server instance not found!!!");
				}
				catch(Exception ex1)
				{
					
				}
				WizardDriver.GlobalVariables["InstanceCollection"] = ht;
				
				
				// run the WizardForm
				InstanceForm form = new InstanceForm();
				if(form.ShowWizardForm() == DialogResult.OK)
				{
					ManageServiceForm form1 = new ManageServiceForm();
					if(form1.ShowWizardForm() == DialogResult.OK)
					{
						CreateDatabaseForm form2 = new CreateDatabaseForm();
						if(form2.ShowWizardForm() == DialogResult.OK)
						{
							// run the ManageDBForm
							ManageForm form3 = new ManageForm();
							if(form3.ShowWizardForm() == DialogResult.OK)
							{
								// set sql connection string
								string InstanceName = WizardDriver.GlobalVariables["InstanceName"].ToString();
								if(InstanceName != "")
								{
									string	constr = @"packet size=4096;user id={2};data source=""{0}"";persist security info=True;initial catalog={1};password={3}";
									string connectionString	= string.Format(constr,InstanceName,WizardDriver.DatabaseName,WizardDriver.LoginName,WizardDriver.LoginPassword);
									SqlConnection con = new SqlConnection(connectionString);
									con.Open();
									con.Close();
									con.Dispose();
									// change registry settings
									WizardDriver.SetRegistry(InstanceName);
									
									Server server = WizardDriver.GlobalVariables["Server"] as Server;
									// As in the other handler, sessions on the database are ended
									// before RestoreForm opens.
									server.KillAllProcesses(WizardDriver.DatabaseName);
									
									RestoreForm form4 = new RestoreForm();
									form4.ShowDialog();
									form4.Dispose();
								}
							}
						}
					}
				}
			}
			catch(System.Exception ex)
			{
				ExceptionForm form = new ExceptionForm();
				form.Exception = ex;
				form.ShowDialog();
				form.Dispose();
			}
			
			this.Visible = true;
			this.BringToFront();
		}

		private void refreshLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Same registry check as backup; RefreshDatabaseForm opens while the main window stays
			// visible.
			string txt = WizardDriver.GetRegistry();
			if (txt=="") return ;

			RefreshDatabaseForm form = new RefreshDatabaseForm();
			form.ShowDialog();
			form.Dispose();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Every size, position, font value, flag and text is read by offset from
		/// EmbeddedDataReader or StringResources, so those values are changed in that data and not
		/// here. Layout is suspended on the tab pages and the form until all controls are set, then
		/// resumed.
		/// </summary>
		private void InitializeComponent()
		{
			this.manualInstallationLinkLabel = new System.Windows.Forms.LinkLabel();
			this.backupLinkLabel = new System.Windows.Forms.LinkLabel();
			this.restoreLinkLabel = new System.Windows.Forms.LinkLabel();
			this.updateLinkLabel = new System.Windows.Forms.LinkLabel();
			this.databaseFolderLinkLabel = new System.Windows.Forms.LinkLabel();
			this.schoolNameLabel = new System.Windows.Forms.Label();
			this.curUserLabel = new System.Windows.Forms.Label();
			this.archiveLinkLabel = new System.Windows.Forms.LinkLabel();
			this.extractLinkLabel = new System.Windows.Forms.LinkLabel();
			this.mainTabControl = new System.Windows.Forms.TabControl();
			this.installPage = new System.Windows.Forms.TabPage();
			this.actionLinkLabel = new System.Windows.Forms.LinkLabel();
			this.backupPage = new System.Windows.Forms.TabPage();
			this.databaseFolderLabel = new System.Windows.Forms.Label();
			this.nameLabel = new System.Windows.Forms.Label();
			this.filePathLinkLabel = new System.Windows.Forms.LinkLabel();
			this.updatePage = new System.Windows.Forms.TabPage();
			this.databasePage = new System.Windows.Forms.TabPage();
			this.refreshLinkLabel = new System.Windows.Forms.LinkLabel();
			this.mainTabControl.SuspendLayout();
			this.installPage.SuspendLayout();
			this.backupPage.SuspendLayout();
			this.updatePage.SuspendLayout();
			this.databasePage.SuspendLayout();
			this.SuspendLayout();
			// 
			// manualInstallationLinkLabel
			// 
			this.manualInstallationLinkLabel.BackColor = System.Drawing.Color.Transparent;
			this.manualInstallationLinkLabel.Font = new System.Drawing.Font(StringResources.ReadString(452), EmbeddedDataReader.ReadSingle(4740), (System.Drawing.FontStyle)EmbeddedDataReader.ReadInt32(4744), (System.Drawing.GraphicsUnit)EmbeddedDataReader.ReadInt32(4748), (byte)EmbeddedDataReader.ReadInt32(4752));
			this.manualInstallationLinkLabel.ForeColor = System.Drawing.SystemColors.Window;
			this.manualInstallationLinkLabel.Image = Resources.DatabaseSetup;
			this.manualInstallationLinkLabel.ImageAlign = (System.Drawing.ContentAlignment)EmbeddedDataReader.ReadInt32(4756);
			this.manualInstallationLinkLabel.LinkBehavior = (System.Windows.Forms.LinkBehavior)EmbeddedDataReader.ReadInt32(4760);
			this.manualInstallationLinkLabel.LinkColor = System.Drawing.Color.White;
			this.manualInstallationLinkLabel.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(4764), EmbeddedDataReader.ReadInt32(4768));
			this.manualInstallationLinkLabel.Name = StringResources.ReadString(6833);
			this.manualInstallationLinkLabel.Padding = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(4772), EmbeddedDataReader.ReadInt32(4776), EmbeddedDataReader.ReadInt32(4780), EmbeddedDataReader.ReadInt32(4784));
			this.manualInstallationLinkLabel.RightToLeft = (System.Windows.Forms.RightToLeft)EmbeddedDataReader.ReadInt32(4788);
			this.manualInstallationLinkLabel.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(4792), EmbeddedDataReader.ReadInt32(4796));
			this.manualInstallationLinkLabel.TabIndex = EmbeddedDataReader.ReadInt32(4800);
			this.manualInstallationLinkLabel.TabStop = EmbeddedDataReader.ReadInt32(4804) != 0;
			this.manualInstallationLinkLabel.Text = StringResources.ReadString(6854);
			this.manualInstallationLinkLabel.TextAlign = (System.Drawing.ContentAlignment)EmbeddedDataReader.ReadInt32(4808);
			this.manualInstallationLinkLabel.UseCompatibleTextRendering = EmbeddedDataReader.ReadInt32(4812) != 0;
			this.manualInstallationLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.manualInstallationLinkLabel_LinkClicked);
			// 
			// backupLinkLabel
			// 
			this.backupLinkLabel.BackColor = System.Drawing.Color.Transparent;
			this.backupLinkLabel.Font = new System.Drawing.Font(StringResources.ReadString(452), EmbeddedDataReader.ReadSingle(4816), (System.Drawing.FontStyle)EmbeddedDataReader.ReadInt32(4820), (System.Drawing.GraphicsUnit)EmbeddedDataReader.ReadInt32(4824), (byte)EmbeddedDataReader.ReadInt32(4828));
			this.backupLinkLabel.ForeColor = System.Drawing.Color.Transparent;
			this.backupLinkLabel.Image = Resources.Backup;
			this.backupLinkLabel.ImageAlign = (System.Drawing.ContentAlignment)EmbeddedDataReader.ReadInt32(4832);
			this.backupLinkLabel.LinkBehavior = (System.Windows.Forms.LinkBehavior)EmbeddedDataReader.ReadInt32(4836);
			this.backupLinkLabel.LinkColor = System.Drawing.Color.White;
			this.backupLinkLabel.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(4840), EmbeddedDataReader.ReadInt32(4844));
			this.backupLinkLabel.Name = StringResources.ReadString(6953);
			this.backupLinkLabel.Padding = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(4848), EmbeddedDataReader.ReadInt32(4852), EmbeddedDataReader.ReadInt32(4856), EmbeddedDataReader.ReadInt32(4860));
			this.backupLinkLabel.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(4864), EmbeddedDataReader.ReadInt32(4868));
			this.backupLinkLabel.TabIndex = EmbeddedDataReader.ReadInt32(4872);
			this.backupLinkLabel.TabStop = EmbeddedDataReader.ReadInt32(4876) != 0;
			this.backupLinkLabel.Text = StringResources.ReadString(6974);
			this.backupLinkLabel.TextAlign = (System.Drawing.ContentAlignment)EmbeddedDataReader.ReadInt32(4880);
			this.backupLinkLabel.UseCompatibleTextRendering = EmbeddedDataReader.ReadInt32(4884) != 0;
			this.backupLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.backupLinkLabel_LinkClicked);
			// 
			// restoreLinkLabel
			// 
			this.restoreLinkLabel.BackColor = System.Drawing.Color.Transparent;
			this.restoreLinkLabel.Font = new System.Drawing.Font(StringResources.ReadString(452), EmbeddedDataReader.ReadSingle(4888), (System.Drawing.FontStyle)EmbeddedDataReader.ReadInt32(4892), (System.Drawing.GraphicsUnit)EmbeddedDataReader.ReadInt32(4896), (byte)EmbeddedDataReader.ReadInt32(4900));
			this.restoreLinkLabel.ForeColor = System.Drawing.Color.Transparent;
			this.restoreLinkLabel.Image = Resources.Restore;
			this.restoreLinkLabel.ImageAlign = (System.Drawing.ContentAlignment)EmbeddedDataReader.ReadInt32(4904);
			this.restoreLinkLabel.LinkBehavior = (System.Windows.Forms.LinkBehavior)EmbeddedDataReader.ReadInt32(4908);
			this.restoreLinkLabel.LinkColor = System.Drawing.Color.White;
			this.restoreLinkLabel.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(4912), EmbeddedDataReader.ReadInt32(4916));
			this.restoreLinkLabel.Name = StringResources.ReadString(7071);
			this.restoreLinkLabel.Padding = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(4920), EmbeddedDataReader.ReadInt32(4924), EmbeddedDataReader.ReadInt32(4928), EmbeddedDataReader.ReadInt32(4932));
			this.restoreLinkLabel.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(4936), EmbeddedDataReader.ReadInt32(4940));
			this.restoreLinkLabel.TabIndex = EmbeddedDataReader.ReadInt32(4944);
			this.restoreLinkLabel.TabStop = EmbeddedDataReader.ReadInt32(4948) != 0;
			this.restoreLinkLabel.Text = StringResources.ReadString(7092);
			this.restoreLinkLabel.TextAlign = (System.Drawing.ContentAlignment)EmbeddedDataReader.ReadInt32(4952);
			this.restoreLinkLabel.UseCompatibleTextRendering = EmbeddedDataReader.ReadInt32(4956) != 0;
			this.restoreLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.restoreLinkLabel_LinkClicked);
			// 
			// updateLinkLabel
			// 
			this.updateLinkLabel.BackColor = System.Drawing.Color.Transparent;
			this.updateLinkLabel.Font = new System.Drawing.Font(StringResources.ReadString(452), EmbeddedDataReader.ReadSingle(4960), (System.Drawing.FontStyle)EmbeddedDataReader.ReadInt32(4964), (System.Drawing.GraphicsUnit)EmbeddedDataReader.ReadInt32(4968), (byte)EmbeddedDataReader.ReadInt32(4972));
			this.updateLinkLabel.ForeColor = System.Drawing.Color.Transparent;
			this.updateLinkLabel.Image = Resources.Update;
			this.updateLinkLabel.ImageAlign = (System.Drawing.ContentAlignment)EmbeddedDataReader.ReadInt32(4976);
			this.updateLinkLabel.LinkBehavior = (System.Windows.Forms.LinkBehavior)EmbeddedDataReader.ReadInt32(4980);
			this.updateLinkLabel.LinkColor = System.Drawing.Color.White;
			this.updateLinkLabel.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(4984), EmbeddedDataReader.ReadInt32(4988));
			this.updateLinkLabel.Name = StringResources.ReadString(7183);
			this.updateLinkLabel.Padding = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(4992), EmbeddedDataReader.ReadInt32(4996), EmbeddedDataReader.ReadInt32(5000), EmbeddedDataReader.ReadInt32(5004));
			this.updateLinkLabel.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(5008), EmbeddedDataReader.ReadInt32(5012));
			this.updateLinkLabel.TabIndex = EmbeddedDataReader.ReadInt32(5016);
			this.updateLinkLabel.TabStop = EmbeddedDataReader.ReadInt32(5020) != 0;
			this.updateLinkLabel.Text = StringResources.ReadString(7204);
			this.updateLinkLabel.TextAlign = (System.Drawing.ContentAlignment)EmbeddedDataReader.ReadInt32(5024);
			this.updateLinkLabel.UseCompatibleTextRendering = EmbeddedDataReader.ReadInt32(5028) != 0;
			this.updateLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.updateLinkLabel_LinkClicked);
			// 
			// databaseFolderLinkLabel
			// 
			this.databaseFolderLinkLabel.BackColor = System.Drawing.Color.Transparent;
			this.databaseFolderLinkLabel.Font = new System.Drawing.Font(StringResources.ReadString(452), EmbeddedDataReader.ReadSingle(5032), (System.Drawing.FontStyle)EmbeddedDataReader.ReadInt32(5036), (System.Drawing.GraphicsUnit)EmbeddedDataReader.ReadInt32(5040), (byte)EmbeddedDataReader.ReadInt32(5044));
			this.databaseFolderLinkLabel.Image = Resources.SetupDatabase;
			this.databaseFolderLinkLabel.ImageAlign = (System.Drawing.ContentAlignment)EmbeddedDataReader.ReadInt32(5048);
			this.databaseFolderLinkLabel.LinkBehavior = (System.Windows.Forms.LinkBehavior)EmbeddedDataReader.ReadInt32(5052);
			this.databaseFolderLinkLabel.LinkColor = System.Drawing.Color.White;
			this.databaseFolderLinkLabel.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(5056), EmbeddedDataReader.ReadInt32(5060));
			this.databaseFolderLinkLabel.Name = StringResources.ReadString(7315);
			this.databaseFolderLinkLabel.Padding = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(5064), EmbeddedDataReader.ReadInt32(5068), EmbeddedDataReader.ReadInt32(5072), EmbeddedDataReader.ReadInt32(5076));
			this.databaseFolderLinkLabel.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(5080), EmbeddedDataReader.ReadInt32(5084));
			this.databaseFolderLinkLabel.TabIndex = EmbeddedDataReader.ReadInt32(5088);
			this.databaseFolderLinkLabel.TabStop = EmbeddedDataReader.ReadInt32(5092) != 0;
			this.databaseFolderLinkLabel.Text = StringResources.ReadString(7336);
			this.databaseFolderLinkLabel.TextAlign = (System.Drawing.ContentAlignment)EmbeddedDataReader.ReadInt32(5096);
			this.databaseFolderLinkLabel.UseCompatibleTextRendering = EmbeddedDataReader.ReadInt32(5100) != 0;
			this.databaseFolderLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.databaseFolderLinkLabel_LinkClicked);
			// 
			// schoolNameLabel
			// 
			this.schoolNameLabel.BackColor = System.Drawing.Color.DarkBlue;
			this.schoolNameLabel.Dock = (System.Windows.Forms.DockStyle)EmbeddedDataReader.ReadInt32(5104);
			this.schoolNameLabel.Font = new System.Drawing.Font(StringResources.ReadString(452), EmbeddedDataReader.ReadSingle(5108), (System.Drawing.FontStyle)EmbeddedDataReader.ReadInt32(5112), (System.Drawing.GraphicsUnit)EmbeddedDataReader.ReadInt32(5116), (byte)EmbeddedDataReader.ReadInt32(5120));
			this.schoolNameLabel.ForeColor = System.Drawing.Color.Yellow;
			this.schoolNameLabel.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(5124), EmbeddedDataReader.ReadInt32(5128));
			this.schoolNameLabel.Name = StringResources.ReadString(7377);
			this.schoolNameLabel.Padding = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(5132));
			this.schoolNameLabel.RightToLeft = (System.Windows.Forms.RightToLeft)EmbeddedDataReader.ReadInt32(5136);
			this.schoolNameLabel.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(5140), EmbeddedDataReader.ReadInt32(5144));
			this.schoolNameLabel.TabIndex = EmbeddedDataReader.ReadInt32(5148);
			this.schoolNameLabel.Text = StringResources.ReadString(7404);
			// 
			// curUserLabel
			// 
			this.curUserLabel.BackColor = System.Drawing.Color.White;
			this.curUserLabel.Dock = (System.Windows.Forms.DockStyle)EmbeddedDataReader.ReadInt32(5152);
			this.curUserLabel.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(5156), EmbeddedDataReader.ReadInt32(5160));
			this.curUserLabel.Name = StringResources.ReadString(537);
			this.curUserLabel.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(5164), EmbeddedDataReader.ReadInt32(5168));
			this.curUserLabel.TabIndex = EmbeddedDataReader.ReadInt32(5172);
			// 
			// archiveLinkLabel
			// 
			this.archiveLinkLabel.BackColor = System.Drawing.Color.Transparent;
			this.archiveLinkLabel.Font = new System.Drawing.Font(StringResources.ReadString(452), EmbeddedDataReader.ReadSingle(5176), (System.Drawing.FontStyle)EmbeddedDataReader.ReadInt32(5180), (System.Drawing.GraphicsUnit)EmbeddedDataReader.ReadInt32(5184), (byte)EmbeddedDataReader.ReadInt32(5188));
			this.archiveLinkLabel.ForeColor = System.Drawing.Color.Transparent;
			this.archiveLinkLabel.Image = Resources.archive_48x48;
			this.archiveLinkLabel.ImageAlign = (System.Drawing.ContentAlignment)EmbeddedDataReader.ReadInt32(5192);
			this.archiveLinkLabel.LinkBehavior = (System.Windows.Forms.LinkBehavior)EmbeddedDataReader.ReadInt32(5196);
			this.archiveLinkLabel.LinkColor = System.Drawing.Color.White;
			this.archiveLinkLabel.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(5200), EmbeddedDataReader.ReadInt32(5204));
			this.archiveLinkLabel.Name = StringResources.ReadString(7407);
			this.archiveLinkLabel.Padding = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(5208), EmbeddedDataReader.ReadInt32(5212), EmbeddedDataReader.ReadInt32(5216), EmbeddedDataReader.ReadInt32(5220));
			this.archiveLinkLabel.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(5224), EmbeddedDataReader.ReadInt32(5228));
			this.archiveLinkLabel.TabIndex = EmbeddedDataReader.ReadInt32(5232);
			this.archiveLinkLabel.TabStop = EmbeddedDataReader.ReadInt32(5236) != 0;
			this.archiveLinkLabel.Text = StringResources.ReadString(7428);
			this.archiveLinkLabel.TextAlign = (System.Drawing.ContentAlignment)EmbeddedDataReader.ReadInt32(5240);
			this.archiveLinkLabel.UseCompatibleTextRendering = EmbeddedDataReader.ReadInt32(5244) != 0;
			this.archiveLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.archiveLinkLabel_LinkClicked);
			// 
			// extractLinkLabel
			// 
			this.extractLinkLabel.BackColor = System.Drawing.Color.Transparent;
			this.extractLinkLabel.Font = new System.Drawing.Font(StringResources.ReadString(452), EmbeddedDataReader.ReadSingle(5248), (System.Drawing.FontStyle)EmbeddedDataReader.ReadInt32(5252), (System.Drawing.GraphicsUnit)EmbeddedDataReader.ReadInt32(5256), (byte)EmbeddedDataReader.ReadInt32(5260));
			this.extractLinkLabel.ForeColor = System.Drawing.Color.Transparent;
			this.extractLinkLabel.Image = Resources.Setup;
			this.extractLinkLabel.ImageAlign = (System.Drawing.ContentAlignment)EmbeddedDataReader.ReadInt32(5264);
			this.extractLinkLabel.LinkBehavior = (System.Windows.Forms.LinkBehavior)EmbeddedDataReader.ReadInt32(5268);
			this.extractLinkLabel.LinkColor = System.Drawing.Color.White;
			this.extractLinkLabel.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(5272), EmbeddedDataReader.ReadInt32(5276));
			this.extractLinkLabel.Name = StringResources.ReadString(7521);
			this.extractLinkLabel.Padding = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(5280), EmbeddedDataReader.ReadInt32(5284), EmbeddedDataReader.ReadInt32(5288), EmbeddedDataReader.ReadInt32(5292));
			this.extractLinkLabel.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(5296), EmbeddedDataReader.ReadInt32(5300));
			this.extractLinkLabel.TabIndex = EmbeddedDataReader.ReadInt32(5304);
			this.extractLinkLabel.TabStop = EmbeddedDataReader.ReadInt32(5308) != 0;
			this.extractLinkLabel.Text = StringResources.ReadString(7542);
			this.extractLinkLabel.TextAlign = (System.Drawing.ContentAlignment)EmbeddedDataReader.ReadInt32(5312);
			this.extractLinkLabel.UseCompatibleTextRendering = EmbeddedDataReader.ReadInt32(5316) != 0;
			this.extractLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.extractLinkLabel_LinkClicked);
			// 
			// mainTabControl
			// 
			this.mainTabControl.Appearance = (System.Windows.Forms.TabAppearance)EmbeddedDataReader.ReadInt32(5320);
			this.mainTabControl.Controls.Add(this.installPage);
			this.mainTabControl.Controls.Add(this.backupPage);
			this.mainTabControl.Controls.Add(this.updatePage);
			this.mainTabControl.Controls.Add(this.databasePage);
			this.mainTabControl.Font = new System.Drawing.Font(StringResources.ReadString(452), EmbeddedDataReader.ReadSingle(5324), (System.Drawing.FontStyle)EmbeddedDataReader.ReadInt32(5328), (System.Drawing.GraphicsUnit)EmbeddedDataReader.ReadInt32(5332), (byte)EmbeddedDataReader.ReadInt32(5336));
			this.mainTabControl.ItemSize = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(5340), EmbeddedDataReader.ReadInt32(5344));
			this.mainTabControl.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(5348), EmbeddedDataReader.ReadInt32(5352));
			this.mainTabControl.Multiline = EmbeddedDataReader.ReadInt32(5356) != 0;
			this.mainTabControl.Name = StringResources.ReadString(7643);
			this.mainTabControl.RightToLeft = (System.Windows.Forms.RightToLeft)EmbeddedDataReader.ReadInt32(5360);
			this.mainTabControl.RightToLeftLayout = EmbeddedDataReader.ReadInt32(5364) != 0;
			this.mainTabControl.SelectedIndex = EmbeddedDataReader.ReadInt32(5368);
			this.mainTabControl.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(5372), EmbeddedDataReader.ReadInt32(5376));
			this.mainTabControl.SizeMode = (System.Windows.Forms.TabSizeMode)EmbeddedDataReader.ReadInt32(5380);
			this.mainTabControl.TabIndex = EmbeddedDataReader.ReadInt32(5384);
			// 
			// installPage
			// 
			this.installPage.BackColor = System.Drawing.Color.DeepPink;
			this.installPage.BackgroundImage = Resources.Wall;
			this.installPage.BorderStyle = (System.Windows.Forms.BorderStyle)EmbeddedDataReader.ReadInt32(5388);
			this.installPage.Controls.Add(this.actionLinkLabel);
			this.installPage.Controls.Add(this.manualInstallationLinkLabel);
			this.installPage.ForeColor = System.Drawing.Color.DarkRed;
			this.installPage.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(5392), EmbeddedDataReader.ReadInt32(5396));
			this.installPage.Name = StringResources.ReadString(7666);
			this.installPage.Padding = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(5400));
			this.installPage.RightToLeft = (System.Windows.Forms.RightToLeft)EmbeddedDataReader.ReadInt32(5404);
			this.installPage.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(5408), EmbeddedDataReader.ReadInt32(5412));
			this.installPage.TabIndex = EmbeddedDataReader.ReadInt32(5416);
			this.installPage.Text = StringResources.ReadString(7683);
			// 
			// actionLinkLabel
			// 
			this.actionLinkLabel.BackColor = System.Drawing.Color.Transparent;
			this.actionLinkLabel.Font = new System.Drawing.Font(StringResources.ReadString(452), EmbeddedDataReader.ReadSingle(5420), (System.Drawing.FontStyle)EmbeddedDataReader.ReadInt32(5424), (System.Drawing.GraphicsUnit)EmbeddedDataReader.ReadInt32(5428), (byte)EmbeddedDataReader.ReadInt32(5432));
			this.actionLinkLabel.ForeColor = System.Drawing.Color.Transparent;
			this.actionLinkLabel.Image = Resources.Setup;
			this.actionLinkLabel.ImageAlign = (System.Drawing.ContentAlignment)EmbeddedDataReader.ReadInt32(5436);
			this.actionLinkLabel.LinkBehavior = (System.Windows.Forms.LinkBehavior)EmbeddedDataReader.ReadInt32(5440);
			this.actionLinkLabel.LinkColor = System.Drawing.Color.White;
			this.actionLinkLabel.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(5444), EmbeddedDataReader.ReadInt32(5448));
			this.actionLinkLabel.Name = StringResources.ReadString(7714);
			this.actionLinkLabel.Padding = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(5452), EmbeddedDataReader.ReadInt32(5456), EmbeddedDataReader.ReadInt32(5460), EmbeddedDataReader.ReadInt32(5464));
			this.actionLinkLabel.RightToLeft = (System.Windows.Forms.RightToLeft)EmbeddedDataReader.ReadInt32(5468);
			this.actionLinkLabel.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(5472), EmbeddedDataReader.ReadInt32(5476));
			this.actionLinkLabel.TabIndex = EmbeddedDataReader.ReadInt32(5480);
			this.actionLinkLabel.TabStop = EmbeddedDataReader.ReadInt32(5484) != 0;
			this.actionLinkLabel.Text = StringResources.ReadString(7749);
			this.actionLinkLabel.TextAlign = (System.Drawing.ContentAlignment)EmbeddedDataReader.ReadInt32(5488);
			this.actionLinkLabel.UseCompatibleTextRendering = EmbeddedDataReader.ReadInt32(5492) != 0;
			this.actionLinkLabel.Visible = EmbeddedDataReader.ReadInt32(5496) != 0;
			this.actionLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.actionLinkLabel_LinkClicked);
			// 
			// backupPage
			// 
			this.backupPage.BackColor = System.Drawing.Color.LightSteelBlue;
			this.backupPage.BackgroundImage = Resources.Wall;
			this.backupPage.BorderStyle = (System.Windows.Forms.BorderStyle)EmbeddedDataReader.ReadInt32(5500);
			this.backupPage.Controls.Add(this.databaseFolderLabel);
			this.backupPage.Controls.Add(this.nameLabel);
			this.backupPage.Controls.Add(this.filePathLinkLabel);
			this.backupPage.Controls.Add(this.backupLinkLabel);
			this.backupPage.Controls.Add(this.restoreLinkLabel);
			this.backupPage.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(5504), EmbeddedDataReader.ReadInt32(5508));
			this.backupPage.Name = StringResources.ReadString(7818);
			this.backupPage.Padding = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(5512));
			this.backupPage.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(5516), EmbeddedDataReader.ReadInt32(5520));
			this.backupPage.TabIndex = EmbeddedDataReader.ReadInt32(5524);
			this.backupPage.Text = StringResources.ReadString(7835);
			this.backupPage.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(5528) != 0;
			// 
			// databaseFolderLabel
			// 
			this.databaseFolderLabel.BackColor = System.Drawing.Color.Transparent;
			this.databaseFolderLabel.ForeColor = System.Drawing.Color.White;
			this.databaseFolderLabel.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(5532), EmbeddedDataReader.ReadInt32(5536));
			this.databaseFolderLabel.Name = StringResources.ReadString(7866);
			this.databaseFolderLabel.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(5540), EmbeddedDataReader.ReadInt32(5544));
			this.databaseFolderLabel.TabIndex = EmbeddedDataReader.ReadInt32(5548);
			this.databaseFolderLabel.Text = StringResources.ReadString(1088);
			// 
			// nameLabel
			// 
			this.nameLabel.AutoSize = EmbeddedDataReader.ReadInt32(5552) != 0;
			this.nameLabel.BackColor = System.Drawing.Color.Transparent;
			this.nameLabel.ForeColor = System.Drawing.Color.White;
			this.nameLabel.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(5556), EmbeddedDataReader.ReadInt32(5560));
			this.nameLabel.Name = StringResources.ReadString(1059);
			this.nameLabel.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(5564), EmbeddedDataReader.ReadInt32(5568));
			this.nameLabel.TabIndex = EmbeddedDataReader.ReadInt32(5572);
			this.nameLabel.Text = StringResources.ReadString(7893);
			// 
			// filePathLinkLabel
			// 
			this.filePathLinkLabel.BackColor = System.Drawing.Color.Transparent;
			this.filePathLinkLabel.Font = new System.Drawing.Font(StringResources.ReadString(452), EmbeddedDataReader.ReadSingle(5576), (System.Drawing.FontStyle)EmbeddedDataReader.ReadInt32(5580), (System.Drawing.GraphicsUnit)EmbeddedDataReader.ReadInt32(5584), (byte)EmbeddedDataReader.ReadInt32(5588));
			this.filePathLinkLabel.ForeColor = System.Drawing.Color.Transparent;
			this.filePathLinkLabel.Image = Resources.Backup;
			this.filePathLinkLabel.ImageAlign = (System.Drawing.ContentAlignment)EmbeddedDataReader.ReadInt32(5592);
			this.filePathLinkLabel.LinkBehavior = (System.Windows.Forms.LinkBehavior)EmbeddedDataReader.ReadInt32(5596);
			this.filePathLinkLabel.LinkColor = System.Drawing.Color.White;
			this.filePathLinkLabel.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(5600), EmbeddedDataReader.ReadInt32(5604));
			this.filePathLinkLabel.Name = StringResources.ReadString(7972);
			this.filePathLinkLabel.Padding = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(5608), EmbeddedDataReader.ReadInt32(5612), EmbeddedDataReader.ReadInt32(5616), EmbeddedDataReader.ReadInt32(5620));
			this.filePathLinkLabel.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(5624), EmbeddedDataReader.ReadInt32(5628));
			this.filePathLinkLabel.TabIndex = EmbeddedDataReader.ReadInt32(5632);
			this.filePathLinkLabel.TabStop = EmbeddedDataReader.ReadInt32(5636) != 0;
			this.filePathLinkLabel.Text = StringResources.ReadString(8001);
			this.filePathLinkLabel.TextAlign = (System.Drawing.ContentAlignment)EmbeddedDataReader.ReadInt32(5640);
			this.filePathLinkLabel.UseCompatibleTextRendering = EmbeddedDataReader.ReadInt32(5644) != 0;
			this.filePathLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.filePathLinkLabel_LinkClicked);
			// 
			// updatePage
			// 
			this.updatePage.BackColor = System.Drawing.Color.AliceBlue;
			this.updatePage.BackgroundImage = Resources.Wall;
			this.updatePage.BorderStyle = (System.Windows.Forms.BorderStyle)EmbeddedDataReader.ReadInt32(5648);
			this.updatePage.Controls.Add(this.updateLinkLabel);
			this.updatePage.Controls.Add(this.archiveLinkLabel);
			this.updatePage.Controls.Add(this.extractLinkLabel);
			this.updatePage.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(5652), EmbeddedDataReader.ReadInt32(5656));
			this.updatePage.Name = StringResources.ReadString(8098);
			this.updatePage.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(5660), EmbeddedDataReader.ReadInt32(5664));
			this.updatePage.TabIndex = EmbeddedDataReader.ReadInt32(5668);
			this.updatePage.Text = StringResources.ReadString(8115);
			this.updatePage.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(5672) != 0;
			// 
			// databasePage
			// 
			this.databasePage.BackColor = System.Drawing.Color.AliceBlue;
			this.databasePage.BackgroundImage = Resources.Wall;
			this.databasePage.BorderStyle = (System.Windows.Forms.BorderStyle)EmbeddedDataReader.ReadInt32(5676);
			this.databasePage.Controls.Add(this.refreshLinkLabel);
			this.databasePage.Controls.Add(this.databaseFolderLinkLabel);
			this.databasePage.ForeColor = System.Drawing.Color.DarkRed;
			this.databasePage.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(5680), EmbeddedDataReader.ReadInt32(5684));
			this.databasePage.Name = StringResources.ReadString(8148);
			this.databasePage.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(5688), EmbeddedDataReader.ReadInt32(5692));
			this.databasePage.TabIndex = EmbeddedDataReader.ReadInt32(5696);
			this.databasePage.Text = StringResources.ReadString(8165);
			this.databasePage.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(5700) != 0;
			// 
			// refreshLinkLabel
			// 
			this.refreshLinkLabel.BackColor = System.Drawing.Color.Transparent;
			this.refreshLinkLabel.Enabled = EmbeddedDataReader.ReadInt32(5704) != 0;
			this.refreshLinkLabel.Font = new System.Drawing.Font(StringResources.ReadString(452), EmbeddedDataReader.ReadSingle(5708), (System.Drawing.FontStyle)EmbeddedDataReader.ReadInt32(5712), (System.Drawing.GraphicsUnit)EmbeddedDataReader.ReadInt32(5716), (byte)EmbeddedDataReader.ReadInt32(5720));
			this.refreshLinkLabel.Image = Resources.SetupDatabase;
			this.refreshLinkLabel.ImageAlign = (System.Drawing.ContentAlignment)EmbeddedDataReader.ReadInt32(5724);
			this.refreshLinkLabel.LinkBehavior = (System.Windows.Forms.LinkBehavior)EmbeddedDataReader.ReadInt32(5728);
			this.refreshLinkLabel.LinkColor = System.Drawing.Color.White;
			this.refreshLinkLabel.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(5732), EmbeddedDataReader.ReadInt32(5736));
			this.refreshLinkLabel.Name = StringResources.ReadString(8192);
			this.refreshLinkLabel.Padding = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(5740), EmbeddedDataReader.ReadInt32(5744), EmbeddedDataReader.ReadInt32(5748), EmbeddedDataReader.ReadInt32(5752));
			this.refreshLinkLabel.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(5756), EmbeddedDataReader.ReadInt32(5760));
			this.refreshLinkLabel.TabIndex = EmbeddedDataReader.ReadInt32(5764);
			this.refreshLinkLabel.TabStop = EmbeddedDataReader.ReadInt32(5768) != 0;
			this.refreshLinkLabel.Text = StringResources.ReadString(8213);
			this.refreshLinkLabel.TextAlign = (System.Drawing.ContentAlignment)EmbeddedDataReader.ReadInt32(5772);
			this.refreshLinkLabel.UseCompatibleTextRendering = EmbeddedDataReader.ReadInt32(5776) != 0;
			this.refreshLinkLabel.Visible = EmbeddedDataReader.ReadInt32(5780) != 0;
			this.refreshLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.refreshLinkLabel_LinkClicked);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(EmbeddedDataReader.ReadSingle(5784), EmbeddedDataReader.ReadSingle(5788));
			this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)EmbeddedDataReader.ReadInt32(5792);
			this.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)EmbeddedDataReader.ReadInt32(5796);
			this.ClientSize = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(5800), EmbeddedDataReader.ReadInt32(5804));
			this.Controls.Add(this.mainTabControl);
			this.Controls.Add(this.curUserLabel);
			this.Controls.Add(this.schoolNameLabel);
			this.FormBorderStyle = (System.Windows.Forms.FormBorderStyle)EmbeddedDataReader.ReadInt32(5808);
			this.MaximizeBox = EmbeddedDataReader.ReadInt32(5812) != 0;
			this.MinimizeBox = EmbeddedDataReader.ReadInt32(5816) != 0;
			this.Name = StringResources.ReadString(8479);
			this.StartPosition = (System.Windows.Forms.FormStartPosition)EmbeddedDataReader.ReadInt32(5820);
			this.Text = StringResources.ReadString(8496);
			this.Load += new System.EventHandler(this.mainForm_Load);
			this.mainTabControl.ResumeLayout(EmbeddedDataReader.ReadInt32(5824) != 0);
			this.installPage.ResumeLayout(EmbeddedDataReader.ReadInt32(5828) != 0);
			this.backupPage.ResumeLayout(EmbeddedDataReader.ReadInt32(5832) != 0);
			this.backupPage.PerformLayout();
			this.updatePage.ResumeLayout(EmbeddedDataReader.ReadInt32(5836) != 0);
			this.databasePage.ResumeLayout(EmbeddedDataReader.ReadInt32(5840) != 0);
			this.ResumeLayout(EmbeddedDataReader.ReadInt32(5844) != 0);
		}
		#endregion
	}
}
