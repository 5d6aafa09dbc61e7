/*
 * Drives a setup wizard as a state machine and holds the settings its forms share. A static
 * constructor builds one form per wizard state up front. Start records the command-line arguments
 * in GlobalVariables, then shows forms beginning at SetupType, following each form's NextState
 * until a form is cancelled or Finish is reached. The public static fields and GlobalVariables are
 * shared state that the forms read and write, and SchoolCode ties the database, login and registry
 * names to one school. Helper methods read and write values under HKEY_LOCAL_MACHINE, either per
 * school or in a shared key, and copy a query result from the school's database into a DataTable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ElviRen
{
    public class WizardDriver
    {
        /// <summary>
        /// Maps each WizardStates value to the form shown for it. It is filled once in the static
        /// constructor, so revisiting a state shows the same form object again.
        /// </summary>
        static Hashtable states = new Hashtable();
        public static Stack Steps = new Stack();
        /// <summary>
        /// Key/value store shared by the forms. SetGlobalVariables writes the COMMANDLINEARGUMENTS
        /// entry, and GetTableStats reads the SERVERNAME entry, which must be set before that
        /// method is called.
        /// </summary>
        public static Hashtable GlobalVariables = new Hashtable();
        public static string DatabaseName = "";
        public static string LoginName = "";
        public static string LoginPassword = "<login-password>";
        public static string UserName = "";

        public static QuamelinAppType CurrentAppType = QuamelinAppType.ServerApp;
        public static Hashtable Schools = new Hashtable();
        public static Hashtable Regions = new Hashtable();

        public static bool DecryptScripts = true;
        public static bool AutoInstall = true;
        public static bool MiscScript = true;
        public static bool CreateDB = false;

        private static long schoolCode = 0;

        /// <summary>
        /// Setting the code also derives DatabaseName, LoginName and UserName, e.g. 1234 gives
        /// "ElviRen1234" for all three. The per-school registry methods read the same field, so set
        /// it before calling them; until then they use "Software\ElviRen0".
        /// </summary>
        public static long SchoolCode
        {
            get { return schoolCode; }
            set
            {
                schoolCode = value;
                DatabaseName = "ElviRen" + schoolCode;
                LoginName = "ElviRen" + schoolCode;
                UserName = "ElviRen" + schoolCode;
              
            }
        }

        /// <summary>
        /// Runs before the class is first used, so every form is constructed once, before Start
        /// shows any of them. Hashtable.Add throws if a state is added twice.
        /// </summary>
        static WizardDriver()
        {
            states.Add(WizardStates.SetupType, new SetupTypeForm());
            states.Add(WizardStates.GetServer, new GetServerNameForm());
            states.Add(WizardStates.GetInstance, new InstanceForm());
            states.Add(WizardStates.ManageService, new ManageServiceForm());
            states.Add(WizardStates.AttachDatabase, new AttachDatabaseForm());
            states.Add(WizardStates.CreateDatabase, new CreateDatabaseForm());
            states.Add(WizardStates.CreateTables, new ExecuteScriptsForm());
            states.Add(WizardStates.ReplaceOrManage, new ReplaceOrManageForm());
            states.Add(WizardStates.CreateOrAttach, new CreateOrAttachForm());
            states.Add(WizardStates.DropDatabase, new DropDatabaseForm());
            states.Add(WizardStates.Manage, new ManageForm());
            states.Add(WizardStates.DisableFirewall, new DiableFirewallForm());
            states.Add(WizardStates.Test,new TestConnectionForm());


        }

        /// <summary>
        /// Joins the arguments into one string with a single leading slash and no separators: ("a",
        /// "b") gives "/ab", while null or no arguments store an empty string. Each call overwrites
        /// the previous entry.
        /// </summary>
        private  static void SetGlobalVariables(params string[] arguments)
        {
            string variables = "";
            if( arguments != null &&  arguments.Length > 0)
            {
                foreach (string arg in arguments)
                {
                    if (variables == "")
                        variables += "/";

                    variables += arg;
                }
            }

            WizardDriver.GlobalVariables[SettingConstants.COMMANDLINEARGUMENTS] = variables;
        }


        public static void Start(params string[] arguments)
        {
            SetGlobalVariables(arguments);

            WizardStates state = WizardStates.SetupType;
            // The loop ends on Finish or when a form returns Cancel. Every NextState a form can
            // return must be registered above, or the lookup yields null and the cast form throws.
            while (state != WizardStates.Finish)
            {
               
                IWizardForm form = (IWizardForm)states[state];
                // Cancel stops the wizard at once without visiting any further state. Any other
                // result moves on to whatever state the form reports in NextState.
                if (form.ShowWizardForm() == DialogResult.Cancel)
                {
                    break ;
                }
                else
                    state = form.NextState;
            }
        }

        /// <summary>
        /// Writes OnlineServerName under the per-school key, creating the key when it is absent.
        /// CreateSubKey returns a writable key, so SetValue works on both paths.
        /// </summary>
        public static void SetRegistry(string serverName)
        {
            string BaseReg = "Software\\ElviRen" + schoolCode;

            Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine;
            Microsoft.Win32.RegistryKey sk1 = rk.OpenSubKey(BaseReg, true);

            if (sk1 == null)
                sk1 = rk.CreateSubKey(BaseReg);

            sk1.SetValue("OnlineServerName", serverName);

        }


        /// <summary>
        /// Opens the per-school key read-only and creates it if it is missing, so the key exists
        /// after any call. A missing OnlineServerName value shows a message box and returns an
        /// empty string instead of throwing.
        /// </summary>
        public static string GetRegistry()
        {
            string BaseReg = "Software\\ElviRen" + schoolCode;

            Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine;
            Microsoft.Win32.RegistryKey sk1 = rk.OpenSubKey(BaseReg, false);

            if (sk1 == null)
                sk1 = rk.CreateSubKey(BaseReg);

            object o = sk1.GetValue("OnlineServerName");

            if (o == null)
            {
                MessageBox.Show(
                    "تنظیمات شما ناقص است لطفا مجددا یکبار امپورتر را اجرا کنید");
                return "";
            }




            return sk1.GetValue("OnlineServerName").ToString();

        }

        /// <summary>
        /// Reads from the shared "Software\ElviRen" key rather than the per-school one, so the
        /// result does not depend on SchoolCode. An absent value gives an empty string.
        /// </summary>
        public static string GetRegistry(string keyName)
        {
            string BaseReg = "Software\\ElviRen";


            Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine;
            Microsoft.Win32.RegistryKey sk1 = rk.OpenSubKey(BaseReg, false);

            if (sk1 == null)
                sk1 = rk.CreateSubKey(BaseReg);

            if (sk1.GetValue(keyName) != null)
                return sk1.GetValue(keyName).ToString();
            else
                return "";               
        }



        /// <summary>
        /// Counterpart of GetRegistry(keyName): writes to the shared key, creating it when it is
        /// absent.
        /// </summary>
        public static void SetRegistry(string keyName, string value)
        {
            string BaseReg = "Software\\ElviRen";

            Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine;
            Microsoft.Win32.RegistryKey sk1 = rk.OpenSubKey(BaseReg, true);

            if (sk1 == null)
                sk1 = rk.CreateSubKey(BaseReg);

            sk1.SetValue(keyName , value);
        }


        /// <summary>
        /// Unlike SetRegistry, this does not create the per-school key. It returns false when the
        /// key is absent and true after writing LastBackupDate.
        /// </summary>
        public static bool SetBackupDateRegistry()
        {
            string BaseReg = "Software\\ElviRen" + schoolCode;

            Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine;
            Microsoft.Win32.RegistryKey sk1 = rk.OpenSubKey(BaseReg, true);

            if (sk1 == null)
                 return false ;

            // The date is stored as the yyyymmdd number from HejriShamsiDate.Miladi2Shamsi.
            sk1.SetValue("LastBackupDate", HejriShamsiDate.Miladi2Shamsi(DateTime.Now) );
            return true;
                      
        }



        /// <summary>
        /// Builds the connection string from SettingConstants.OfflineConStr, the server name in
        /// GlobalVariables and DatabaseName, so both SchoolCode and the SERVERNAME entry must be
        /// set first.
        /// </summary>
        public static System.Data.DataTable GetTableStats()
        {
            string query = "";
            string serverName = Convert.ToString(WizardDriver.GlobalVariables[SettingConstants.SERVERNAME]);

            string constr = string.Format(SettingConstants.OfflineConStr, serverName, DatabaseName);

            System.Data.SqlClient.SqlConnection sqlCon =  new System.Data.SqlClient.SqlConnection(constr) ;
            sqlCon.Open();
            System.Data.SqlClient.SqlCommand sqlCmd = sqlCon.CreateCommand() ;
            sqlCmd.Connection = sqlCon;
            sqlCmd.CommandText = query ;
            sqlCmd.CommandType = System.Data.CommandType.TableDirect ;

            System.Data.DataTable Dt = new System.Data.DataTable("TableStats");
            System.Data.SqlClient.SqlDataReader sqlReader = null;

            sqlReader = sqlCmd.ExecuteReader();
                    
            // Columns are built from the reader's schema only after the first row is read. When
            // the result has no rows, the returned table therefore has no columns as well as no
            // rows.
            if (sqlReader.Read())
            {
                for (int i = 0; i < sqlReader.FieldCount; i++)
                    Dt.Columns.Add(sqlReader.GetName(i), sqlReader.GetFieldType(i));

                do
                {
                    System.Data.DataRow dr = Dt.NewRow();

                    // Values are copied by position, matching the order in which the columns were
                    // added above.
                    for (int j = 0; j < sqlReader.FieldCount; j++)
                        dr[j] = sqlReader[j];

                    Dt.Rows.Add(dr);

                } while (sqlReader.Read());
            }

            sqlReader.Close();
            sqlCon.Close();
            sqlCon.Dispose();

            return Dt;
        }


    }

}
