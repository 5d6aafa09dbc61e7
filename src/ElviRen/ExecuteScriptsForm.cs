/*
 * Runs the schema and upgrade SQL for this wizard step against SQL Server, showing progress and a
 * coloured log on the form. ShowWizardForm starts timer1 before the modal dialog opens, and the
 * first tick stops the timer and calls DoExecuteScript. DoExecuteScript opens one
 * Windows-authenticated connection and shares it with ExecuteTableScripts and, when MiscScript is
 * set and CreateDB is not, ExecuteMiscScripts. Both read a script file, through Decryptor or as
 * plain text depending on WizardDriver.DecryptScripts, and split it at GO lines into batches. Next
 * and Back change the shared WizardDriver.Steps stack and close the dialog with OK so the driver
 * reads NextState.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using System.IO;
using System.Threading;
using App;

namespace ElviRen
{
    public partial class ExecuteScriptsForm : Form, IWizardForm
    {
        /// <summary>
        /// Reported through NextState; Next sets it to Finish again and Back replaces it with the
        /// popped step.
        /// </summary>
        private WizardStates nextState = WizardStates.Finish;
        private Server svr = null;
        public ExecuteScriptsForm()
        {
            InitializeComponent();
        }
        #region IWizardForm Members

        /// <summary>
        /// Any dialog result other than OK, including closing the window, is reported to the driver
        /// as Cancel.
        /// </summary>
        public DialogResult ShowWizardForm()
        {
            timer1.Enabled = WizardDriver.AutoInstall;
            Application.DoEvents();
            timer1.Start();
            // ShowDialog blocks until DialogResult is set, and the timer tick runs inside its
            // modal message loop, so the scripts run while the dialog is on screen.
            if (ShowDialog() == DialogResult.OK)
            {
                return DialogResult.OK;
            }
            else
            {
                return DialogResult.Cancel;
            }
        }

        public WizardStates NextState
        {
            get { return nextState; }
        }

        #endregion

        private void btnNext_Click(object sender, EventArgs e)
        {
            // Leaves CreateTables on the shared stack, which Back handlers pop to choose the step
            // to return to.
            WizardDriver.Steps.Push(WizardStates.CreateTables);
            nextState = WizardStates.Finish;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Runs four groups in a fixed order: tables, views, user types, then procedures. Within a
        /// group, statements run in SortedList key order (the trimmed first line of each
        /// statement), not file order. Each group resets the counter and the progress bar Maximum.
        /// The first failing statement is logged in red and rethrown wrapped, so every later
        /// statement and group is skipped.
        /// </summary>
        private void ExecuteTableScripts(SqlConnection conn)
        {
            System.Collections.SortedList tblLst = new SortedList();
            System.Collections.SortedList udtDataLst = new SortedList();
            System.Collections.SortedList prcLst = new SortedList();
            System.Collections.SortedList viewLst = new SortedList();

            // The file path is the Program.globalDBO folder joined to the file name with a
            // backslash.
            LoadScriptLists(Program.globalDBO + "\\Tables2.sql", tblLst, udtDataLst, prcLst, viewLst);
            int nPos = 0;
            // Value is assigned before the increment, so with 3 tables the bar takes 0, 1 and 2
            // and stays within Maximum.
            progressBar1.Maximum =   tblLst.Count ;
            WriteToLog(StringResources.ReadString(2603), this.Font);
            //#execute tables
            IDictionaryEnumerator ide = tblLst.GetEnumerator();
            while (ide.MoveNext())
            {
                // The value is the full statement that gets executed; the key is only its first
                // line and serves to name the object in an error.
                string add = ide.Value.ToString();
                string create = ide.Key.ToString();

                try
                {

                    System.Data.SqlClient.SqlCommand command = conn.CreateCommand();
                    command.Connection = conn;
                    command.CommandText = add;
                    command.CommandType = System.Data.CommandType.Text;
                    command.ExecuteNonQuery();


                    progressBar1.Value = nPos++;
                    System.Threading.Thread.Sleep(1);

                }
                catch (Exception ex)
                {
                    // Error name example: the key "CREATE TABLE dbo.Users (" splits into 4 words,
                    // so the third word, "dbo.Users", is logged; "CREATE TABLE Users" has only 3
                    // words, so the whole key is logged.
                    string sObjName = create;
                    string[] wordsToSearch = sObjName.Split(' ');
                    string sErrorObj = create;
                    if (wordsToSearch.Length > 3)
                        sErrorObj = wordsToSearch[2];

                    WriteToLog("Bug#AT100" + Environment.NewLine + sErrorObj, this.Font,
                                    System.Drawing.Color.Red);

                    // The SQL exception stays as InnerException, and the throw passes through
                    // DoExecuteScript's finally, which closes the connection.
                    throw new Exception("Error while executing Script" + Environment.NewLine +
                        sErrorObj, ex);
                }

            }

            // Each group ends with the same closing message, written in label1's font.
            WriteToLog(StringResources.ReadString(2554), label1.Font);
            nPos = 0;
            progressBar1.Maximum = viewLst.Count;
            WriteToLog(StringResources.ReadString(2710), this.Font);
            ide = viewLst.GetEnumerator();
            while (ide.MoveNext())
            {
                string add = ide.Value.ToString();
                string create = ide.Key.ToString();
                try
                {
                    System.Data.SqlClient.SqlCommand command = conn.CreateCommand();
                    command.Connection = conn;
                    command.CommandText = add;
                    command.CommandType = System.Data.CommandType.Text;
                    command.ExecuteNonQuery();
                    progressBar1.Value = nPos++;
                    System.Threading.Thread.Sleep(1);

                }
                catch (Exception ex)
                {
                    string sObjName = create;
                    string[] wordsToSearch = sObjName.Split(' ');
                    string sErrorObj = create;
                    if (wordsToSearch.Length > 3)
                        sErrorObj = wordsToSearch[2];

                    WriteToLog("Bug#AT100" + Environment.NewLine + sErrorObj, this.Font,
                                    System.Drawing.Color.Red);
                    throw new Exception("Error while executing Script" + Environment.NewLine +
                        sErrorObj, ex);
                }

            }

            WriteToLog(StringResources.ReadString(2554), label1.Font);
            nPos = 0;
            progressBar1.Maximum = udtDataLst.Count;
            WriteToLog(StringResources.ReadString(2808), this.Font);
            ide = udtDataLst.GetEnumerator();
            while (ide.MoveNext())
            {
                string add = ide.Value.ToString();
                string create = ide.Key.ToString();
                try
                {
                    System.Data.SqlClient.SqlCommand command = conn.CreateCommand();
                    command.Connection = conn;
                    command.CommandText = add;
                    command.CommandType = System.Data.CommandType.Text;
                    command.ExecuteNonQuery();


                    progressBar1.Value = nPos++;
                    System.Threading.Thread.Sleep(1);

                }
                catch (Exception ex)
                {
                    string sObjName = create;
                    string[] wordsToSearch = sObjName.Split(' ');
                    string sErrorObj = create;
                    if (wordsToSearch.Length > 3)
                        sErrorObj = wordsToSearch[2];

                    WriteToLog("Bug#AT100" + Environment.NewLine + sErrorObj, this.Font,
                                    System.Drawing.Color.Red);
                    throw new Exception("Error while executing Script" + Environment.NewLine + 
                        sErrorObj, ex);
                }

            }

            WriteToLog(StringResources.ReadString(2554), label1.Font);
            nPos = 0;
            progressBar1.Maximum = prcLst.Count;
            WriteToLog(StringResources.ReadString(2890), this.Font);
            ide = prcLst.GetEnumerator();
            while (ide.MoveNext())
            {
                string add = ide.Value.ToString();
                string create = ide.Key.ToString();
                try
                {
                    System.Data.SqlClient.SqlCommand command = conn.CreateCommand();
                    command.Connection = conn;
                    command.CommandText = add;
                    command.CommandType = System.Data.CommandType.Text;
                    int i = command.ExecuteNonQuery();
                    progressBar1.Value = nPos++;
                    System.Threading.Thread.Sleep(1);

                }
                catch (Exception ex)
                {
                    string sObjName = create;
                    string[] wordsToSearch = sObjName.Split(' ');
                    string sErrorObj = create;
                    if (wordsToSearch.Length > 3)
                        sErrorObj = wordsToSearch[2];

                    WriteToLog("Bug#AT100" + Environment.NewLine + sErrorObj, this.Font,
                                    System.Drawing.Color.Red);
                    throw new Exception("Error while executing Script" + Environment.NewLine +
                        sErrorObj, ex);
                }

            }
            WriteToLog(StringResources.ReadString(2554), label1.Font);
        }

        /// <summary>
        /// Runs each upgrade section in key order, sending each batch as soon as its GO line is
        /// reached. A failure in a GO-terminated batch is swallowed, so later batches and sections
        /// still run. After all sections, it writes WizardDriver.SchoolCode into
        /// sch_ctrl_SkoolScienceToken, and any failure there is also ignored.
        /// </summary>
        private void ExecuteMiscScripts(SqlConnection conn)
        {
            System.Collections.SortedList dicSortedList = new SortedList();
            LoadMiscScripts(Program.globalDBO + "\\MiscScripts.sql", dicSortedList);
            IDictionaryEnumerator ide = dicSortedList.GetEnumerator();
            while (ide.MoveNext())
            {
				DictionaryEntry de = (DictionaryEntry)ide.Current;
                // A GO line ends a batch, so a statement is sent whole. The counter restarts for
                // each section, so the progress bar counts from that section's first line.
                int nPos = 0;
                ArrayList scripts = (ArrayList)de.Value;
                progressBar1.Maximum = scripts.Count;
                rtbLog.SelectionFont = this.Font;
                WriteToLog(de.Key.ToString(), this.Font);
                string script = "";
                foreach (string line in scripts)
                {
                    // Lines arrive already trimmed by LoadMiscScripts, so " go " still matches.
                    // The whole line is compared, so "GO 5" is not a separator and is sent as SQL.
                    if (line.ToUpper() != "GO")
                        script = script + line + Environment.NewLine;
                    else
                    {
                        try
                        {
                            ExecuteScript(script, conn);
                        }catch(Exception ex){
                            //cannot throw exception because script could be in 
                            // optprog4 and we do not want it to break if dbo already updated
                        }
                        // nPos counts every line in the section, GO lines included: with a GO at
                        // index 4, Value becomes 4.
                        progressBar1.Value = nPos;
                        System.Threading.Thread.Sleep(1);
                        // The scripts run on the UI thread, so pumping messages here keeps the
                        // form repainting between batches.
                        System.Windows.Forms.Application.DoEvents();
                        script = "";
                    }
                    nPos++;

                }
                // Lines after the last GO run here outside any try, so a failure in this tail
                // stops the misc scripts and propagates to the caller, unlike a failure in an
                // earlier batch.
                if (!script.Equals(""))
                {
                    ExecuteScript(script, conn);
                }
                WriteToLog(de.Key.ToString(), this.Font);
                rtbLog.SelectionFont = this.Font;
            }

            try
            {
                System.Data.SqlClient.SqlCommand command = conn.CreateCommand();
                command.Connection = conn;
                // There is no WHERE clause, so every row in the table receives the code.
                command.CommandText = "UPDATE sch_ctrl_SkoolScienceToken SET SchoolCode = @SchoolCode ";
                command.CommandType = System.Data.CommandType.Text;
                // The code is sent as a parameter, not joined into the SQL text.
                command.Parameters.AddWithValue("@SchoolCode", Convert.ToString(WizardDriver.SchoolCode));
                command.ExecuteNonQuery();
            }
            catch
            {
                // exception, not important
            }

        }

        /// <summary>
        /// Sends one batch as text with the default command timeout. Exceptions reach the caller,
        /// which decides whether to swallow them.
        /// </summary>
        static void ExecuteScript(string script, SqlConnection conn)
        {
            System.Data.SqlClient.SqlCommand command = conn.CreateCommand();
            command.Connection = conn;
            command.CommandText = script;
            command.CommandType = System.Data.CommandType.Text;
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Reads every line first, then splits at lines equal to GO, ignoring case and surrounding
        /// whitespace. Blank lines before a statement's first text are dropped, so its key is its
        /// first non-blank line, trimmed. Example: "CREATE VIEW v1 AS", "SELECT 1", "GO" adds key
        /// "CREATE VIEW v1 AS" with both lines to views. Two statements with the same first line
        /// make SortedList.Add throw ArgumentException.
        /// </summary>
        private void LoadScriptLists(string path, SortedList tables, SortedList userTypes, SortedList procedures, SortedList views)
        {
            ArrayList lines = new ArrayList();
            string data;
            // When DecryptScripts is false the file goes through Decryptor; otherwise it is read
            // as plain text.
            if (WizardDriver.DecryptScripts == false)
            {
                Decryptor sr = new Decryptor(path);
                while ((data = sr.ReadLine()) != null)
                    lines.Add(data);
                sr.Close();
            }
            else
            {
                StreamReader sr = new StreamReader(path);
                while ((data = sr.ReadLine()) != null)
                    lines.Add(data);
                sr.Close();
            }
            // A closing GO flushes the last statement.
            lines.Add("GO");

            string key = "";
            string statement = "";
            foreach (string line in lines)
            {
                if (line.Trim().ToUpper() == "GO")
                {
                    // The second word of the first line picks the list; other statements are skipped.
                    string[] words = key.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    // Only the second word counts, so "ALTER PROCEDURE x" also goes to procedures,
                    // while "CREATE OR ALTER VIEW" yields "OR" and is skipped.
                    string kind = words.Length > 1 ? words[1].ToUpper() : "";
                    if (kind == "TABLE") tables.Add(key, statement);
                    else if (kind == "TYPE") userTypes.Add(key, statement);
                    else if (kind == "PROCEDURE" || kind == "PROC") procedures.Add(key, statement);
                    else if (kind == "VIEW") views.Add(key, statement);
                    // An empty statement has an empty key, which matches no kind, so consecutive
                    // GO lines add nothing.
                    key = "";
                    statement = "";
                }
                else if (statement != "" || line.Trim() != "")
                {
                    if (statement == "") key = line.Trim();
                    statement = statement + line + Environment.NewLine;
                }
            }
        }

        /// <summary>
        /// Groups trimmed lines into sections that start at a line beginning with "-- UPGRADE",
        /// ignoring case. The key drops the first three characters, so "-- Upgrade 2" becomes
        /// "Upgrade 2". The SortedList orders by key, so "Upgrade 10" runs before "Upgrade 2". Any
        /// line before the first header, even a blank one, forms a section under the empty key. A
        /// header with no lines before the next header is dropped, and a repeated header throws
        /// from SortedList.Add.
        /// </summary>
        private void LoadMiscScripts(string filePath, SortedList scripts)
        {
            string keyWord = "";
            ArrayList scriptLines = new ArrayList();
            if (WizardDriver.DecryptScripts == false)
            {
                Decryptor sr = new Decryptor(filePath);
                string data;
                while ((data = sr.ReadLine()) != null)
                {
                    data = data.Trim();
                    string dataUpper = data.ToUpper();
                    if (dataUpper.StartsWith("-- UPGRADE"))
                    {
                        if (scriptLines.Count != 0)
                        {
                            scripts.Add(keyWord, scriptLines);
                        }
                        scriptLines = new ArrayList();
                        // Only the key is taken from the header line; the header itself is never
                        // added to the section's lines.
                        keyWord = data.Substring(3);

                    }
                    else
                    {
                        scriptLines.Add(data);
                    }

                }
                sr.Close();
            }
            else
            {
                StreamReader sr = new StreamReader(filePath);

                string data;
                while ((data = sr.ReadLine()) != null)
                {
                    data = data.Trim();
                    string dataUpper = data.ToUpper();
                    if (dataUpper.StartsWith("-- UPGRADE"))
                    {
                        if (scriptLines.Count != 0)
                        {
                            scripts.Add(keyWord, scriptLines);
                        }
                        scriptLines = new ArrayList();
                        keyWord = data.Substring(3);

                    }
                    else
                    {
                        scriptLines.Add(data);
                    }

                }
                sr.Close();
            }
            // Flushes the final section, which no later header closes.
            if (scriptLines.Count != 0)
            {
                scripts.Add(keyWord, scriptLines);
            }
        }

        /// <summary>
        /// Font and colour are set on the selection before AppendText, so only the appended text
        /// takes them. No line break is added here. Refresh and DoEvents repaint at once, because
        /// the caller is blocking the UI thread.
        /// </summary>
        private void WriteToLog(string str, Font font, Color color)
        {
            rtbLog.SelectionFont = font;
            rtbLog.SelectionColor = color;
            rtbLog.AppendText(str);
            rtbLog.ScrollToCaret();
            this.Refresh();           
            Application.DoEvents();
        }

        private void WriteToLog(string str, Font font)
        {
            WriteToLog(str, font, Color.Black);
        }

        /// <summary>
        /// Returns to the step on top of WizardDriver.Steps.
        /// DialogResult OK closes the dialog so the driver reads NextState.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            nextState = (WizardStates)WizardDriver.Steps.Pop();
            this.DialogResult = DialogResult.OK;
        }


        private void timer1_Tick(object sender, EventArgs e)
        {
            // stop timer
            timer1.Stop();
            // The timer is stopped before the long work because DoEvents inside the scripts pumps
            // messages, and a second tick would otherwise start another run.
            this.Refresh();
            Application.DoEvents();
            DoExecuteScript();
        }

        private void DoExecuteScript()
        {
            // The server name comes from the wizard's global settings, and the database from
            // WizardDriver.DatabaseName, with Windows authentication.
            string Server = (string)WizardDriver.GlobalVariables[SettingConstants.SERVERNAME];
            string ConnSring = string.Format("Data Source={0};Initial Catalog={1};Integrated Security=True",
                Server, WizardDriver.DatabaseName);
            SqlConnection conn = new SqlConnection(ConnSring);
            conn.Open();
            // A failing script ends the run; the connection is closed either way.
            try
            {
                //upgrade Schema
                ExecuteTableScripts(conn);

                //Misc Scripts
                if (WizardDriver.MiscScript)
                {
                    // Misc scripts run only when the step is not creating a new database.
                    if (!WizardDriver.CreateDB)
                        ExecuteMiscScripts(conn);
                }
            }
            finally
            {
                conn.Close();
            }

            //disable buttons
            btnNext.Visible = WizardDriver.CreateDB;
            btnCancel.Visible = WizardDriver.CreateDB;
        }

        /// <summary>
        /// components holds timer1, so disposing it also releases the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
