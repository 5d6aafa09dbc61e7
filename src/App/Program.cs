namespace App
{
  #region Using directives

  using System;
  using System.IO;
  using System.Threading;
  using System.Windows.Forms;
  using System.Collections;
  using System.Security.Principal;


  using Shell32;
  using NetFwTypeLib;

  #endregion

  ///<summary>Driver class for ElviRen.exe</summary>
  internal static class Program
  {
    ///<summary>The folder beside the exe that holds the shipped SQL scripts.</summary>
    internal static string globalDBO = Path.GetDirectoryName(
      Application.ExecutablePath) + @"\DBO";

    ///<summary>Sets up event handlers, checks for any special switches and triggers the start of the application.</summary>
    ///<param name="args">Command-line arguments to the ElviRen application.</param>
    [STAThread]
    private static void Main(
      params string[] args)
    {
      // Handlers are attached before any form runs, so errors raised during start-up also reach
      // ExceptionForm.
      Application.ThreadException += OnThreadException;
      AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
      // Makes Thread.CurrentPrincipal the Windows user, so role checks see the logged-on account.
      AppDomain.CurrentDomain.SetPrincipalPolicy(
      	PrincipalPolicy.WindowsPrincipal);
      
      // Both calls must come before the first window is created; SetCompatibleTextRenderingDefault
      // throws afterwards.
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);

      if (args.Length > 0)
      {
        // Only the first argument is checked, case-insensitively. The crypto switch skips the
        // install check and the school prompt entirely.
        if (args[0].ToLower() == "<crypto switch>")
        {
          Application.Run(new ElviRen.CryptoForm());
          return;
        }
        // Unlike the crypto switch, this one falls through to normal start-up.
        if (args[0].ToLower() == "<decrypt switch>")
          ElviRen.WizardDriver.DecryptScripts = true;
      }

      // Any exception here is reported as the older client being absent.
      try {
      ReadClassesRootKey();
      }
      catch
      {
      MessageBox.Show(
      	"School Management Software Client 2.0\n\n" + 
      					"Unable to detect SMSClient 1.0. Kindly run the GetLatestMSIClient utility.");
      return;
      }
      LoadSchools();
		ElviRen.WizardDriver.SchoolCode = 
			ElviRen.SchoolCodeForm.GetSchoolCode();
		// A code of 0 ends the program without opening the main form.
		if (ElviRen.WizardDriver.SchoolCode == 0)
			return;

		ElviRen.MainForm.Setad =
		ElviRen.SchoolCodeForm.Setad;
		ElviRen.MainForm.SchoolCode =
			ElviRen.WizardDriver.SchoolCode;
      Application.Run(new ElviRen.MainForm());
    }


    ///<summary>Handles exceptions generated from threads in the application.</summary>
    private static void OnThreadException(
      object sender, System.Threading.ThreadExceptionEventArgs e)
    {
    	ElviRen.ExceptionForm ef = new ElviRen.ExceptionForm();
    	ef.Exception = e.Exception;
    	
    	ef.ShowDialog();
    }

    ///<summary>Handles exceptions generated from the non-user code of the application.</summary>
    private static void OnUnhandledException(
       object sender, System.UnhandledExceptionEventArgs e)
    {
    	// On non-UI threads the process still ends after this dialog closes.
    	ElviRen.ExceptionForm ef = new ElviRen.ExceptionForm();
    	ef.Exception = 
    		(Exception)e.ExceptionObject;
    	
    	ef.ShowDialog();
    }

    /// <summary>Opens the installer registry key of the School Management Software Client.</summary>
    /// <returns>The name of the registry key. Throws if the client has not been installed.</returns>
    public static string ReadClassesRootKey()
    {
        string s_Key = 
        "Installer\\Products\\6A460C335F68751459926BCC51A387A3";
      
      Microsoft.Win32.RegistryKey rk = 
      	Microsoft.Win32.Registry.ClassesRoot;
      Microsoft.Win32.RegistryKey rk2 = 
      	rk.OpenSubKey(s_Key);
      // OpenSubKey returns null when the product key is absent, so this line throws in that case.
      return rk2.ToString();
    }

    /// <summary>Copies all items of a shell folder (such as a zip file) into another folder.</summary>
    /// <param name="sourcePath">The location of the source file.</param>
    /// <param name="destinationPath">The destination folder.</param>
    private static void CopyFolderItems(
      string sourcePath, string destinationPath)
    {
      Shell32.ShellClass oShell = new Shell32.ShellClass();
      Shell32.Folder oSourceFolder = oShell.NameSpace(sourcePath);
      Shell32.Folder oDestFolder = oShell.NameSpace(destinationPath);

      //get items from source folder
      Shell32.FolderItems oItems = oSourceFolder.Items();

      //copy all items to the destination folder
      //16 is a parameter to a windows op that overwrites without prompting
      oDestFolder.CopyHere(oItems, 16);
      // CopyHere returns before the shell finishes copying; the pause gives Schools.dat time to
      // appear before it is read.
      System.Threading.Thread.Sleep(3000);
    }

    /// <summary>
    /// Writes the bundled zip to the common application data folder, extracts it and fills
    /// WizardDriver.Schools from Schools.dat. Any failure is swallowed, leaving the table empty or
    /// partly filled.
    /// </summary>
    private static void LoadSchools()
    {
      ElviRen.WizardDriver.Schools = new Hashtable();

      try {
      // Load school info
      byte[] szSchool = Resources.schools;

      string szAppDataDir = Application.CommonAppDataPath;

      if (!Directory.Exists(szAppDataDir))
        Directory.CreateDirectory(szAppDataDir);

      string szZipLoc = szAppDataDir + @"\schools.zip";
      string szSchoolLoc = szAppDataDir + @"\Schools.dat";

      FileStream fsZipFile = 
        new FileStream(szZipLoc, FileMode.Create);
      fsZipFile.Write(szSchool, 0, szSchool.Length);
      fsZipFile.Flush();
      fsZipFile.Close();

      // With the old copy gone, a failed extraction makes the reader below throw instead of
      // parsing stale data.
      if (File.Exists(szSchoolLoc)) 
        File.Delete(szSchoolLoc);
      
      CopyFolderItems(
      	szZipLoc, szAppDataDir);
      


      string sLine;
      using (StreamReader srFile = 
        new StreamReader(szSchoolLoc))
      {
        while ((sLine=srFile.ReadLine()) != null)
        {
          // Lines read as "code:name" or "code;name". "1024:Hill;East" gives key 1024 and name
          // "Hill", since text after a second separator is dropped.
          string[] sSchool = sLine.Split(new char[] { ':', ';' });
          try
          {
            // Keys are boxed long values, so lookups must use a long, not an int. A later
            // duplicate code replaces the earlier name. Lines without a numeric code or a name are
            // skipped.
            ElviRen.WizardDriver.Schools[Convert.ToInt64(sSchool[0])] = 
              sSchool[1];
          }
          catch
          {}
        }
      }

      string szConfigFile = Path.GetDirectoryName( 
        Application.ExecutablePath) + @"\schools.dat";
      if (File.Exists(szConfigFile))
      {
        if(File.Exists(szSchoolLoc))
          File.Delete(szSchoolLoc);

        CopyFolderItems(
        	szConfigFile, szAppDataDir);
        
        using (StreamReader srFile = new StreamReader(szSchoolLoc))
        {
          while ((sLine=srFile.ReadLine()) != null)
          {
            string[] sSchool = sLine.Split(new char[] { ':', ';' });
            try
            {
              ElviRen.WizardDriver.Schools[Convert.ToInt64(sSchool[0])] = 
                sSchool[1];
            }
            catch
            {}
          }
        }
      }
      }
      catch{}
    }
  }
}
