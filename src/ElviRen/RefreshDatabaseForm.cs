/*
 * Lets the user choose how a database refresh is sourced, then opens RefreshDataForm. Each Refresh
 * click parses the ConstantData.Deff_File script through ReadSqlFile into four sorted lists. Then,
 * depending on the checked radio button, it requires either a non-empty registry value or an
 * existing path from the text box before showing RefreshDataForm modally with the index list. The
 * radio handler enables the path box and browse button only while current_db_radio is checked, and
 * the browse button fills that box from a file dialog.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace ElviRen {
    public partial class RefreshDatabaseForm : Form {
        public RefreshDatabaseForm() {
            InitializeComponent();
        }

        private void browse_btn_Click(object sender, EventArgs e) {
            // Clearing FileName first keeps an earlier pick from being shown preselected.
            this.openFileDialog1.FileName = "";

            // Any result other than Cancel copies the chosen path; cancelling leaves the box
            // unchanged.
            if (this.openFileDialog1.ShowDialog() != DialogResult.Cancel) {
                this.browse_txt.Text = this.openFileDialog1.FileName;
            }
        }
        private void next_button_1_Click(object sender, EventArgs e) {
            SortedList indexScript = new SortedList();
            SortedList tablesScript = new SortedList();
            SortedList viewsScript = new SortedList();
            SortedList sp_triggerScript = new SortedList();

            // The file is parsed on every click, before either branch is chosen; only indexScript
            // is handed on below.
            ReadSqlFile(ConstantData.Deff_File, indexScript, tablesScript, viewsScript, sp_triggerScript);

            string regKey = null;
            RefreshDataForm form = null;
            if (browse_sql_radio.Checked == true) {
                regKey = WizardDriver.GetRegistry();
                // An empty registry value ends the click with no message and leaves this form
                // open.
                if (regKey == "") return;

                form = new RefreshDataForm();
                form.TablesScript = indexScript;
                form.ShowDialog();
                form.Dispose();
                // Setting DialogResult closes this form when it was shown with ShowDialog, after
                // the refresh form has been dismissed.
                this.DialogResult = DialogResult.OK;
            } else {
                // This branch runs while current_db_radio is checked, which is also when the path
                // box is enabled; an empty box returns silently, and a missing file shows error
                // message 15 and keeps the form open.
                string scriptFile = browse_txt.Text;
                if (scriptFile == "") return;

                if (!File.Exists(scriptFile)) {
                    MessageBox.Show(ConstantData.Erro_Messages[15]);
                } else {

                    form = new RefreshDataForm(scriptFile);
                    form.TablesScript = indexScript;
                    form.ShowDialog();
                    form.Dispose();
                    this.DialogResult = DialogResult.OK;
                }
            }
        }
        private void browse_sql_radio_CheckedChanged(object sender, EventArgs e) {
            // CheckedChanged fires on both checking and unchecking browse_sql_radio, so both
            // controls follow current_db_radio; at start browse_sql_radio is checked and they stay
            // disabled as set in the designer.
            this.browse_btn.Enabled = current_db_radio.Checked;
            this.browse_txt.Enabled = current_db_radio.Checked;
        }

        /// <summary>
        /// Splits the decrypted script into sections: a header line names the current section and
        /// clears the other three names, later lines accumulate in st, and each line starting with
        /// "IF " files the accumulated text under the current name and starts a new body. Header
        /// and IF lines are never stored themselves.
        /// </summary>
        private static void ReadSqlFile(string fileName, SortedList indexScript, SortedList tablesScript, SortedList viewsScript, SortedList sp_triggerScript) {

            string st = "";
            string temp;
            string temp1 = "";
            string temp2 = "";
            string temp3 = "";
            string temp4 = "";
            Decryptor dr = new Decryptor(fileName);
            while ((temp = dr.ReadLine()) != null) {
                temp = temp.Trim();
                string utemp = temp.ToUpper();
                // Headers match case-insensitively on the upper-cased line, but names are cut from
                // the original text.
                if (utemp.StartsWith(ConstantData.IndexHeader)) {
                    temp1 = temp.Substring(ConstantData.IndexHeader.Length);
                    temp2 = "";
                    temp3 = "";
                    temp4 = "";
                } else if (utemp.StartsWith(ConstantData.TableHeader)) {
                    temp1 = "";
                    temp2 = temp.Substring(ConstantData.TableHeader.Length);
                    temp3 = "";
                    temp4 = "";
                } else if (utemp.StartsWith(ConstantData.ViewHeader)) {
                    temp1 = "";
                    temp2 = "";
                    temp3 = temp.Substring(ConstantData.ViewHeader.Length);
                    temp4 = "";
                } else if (utemp.StartsWith(ConstantData.TriggerHeader + " ")) {
                    temp1 = "";
                    temp2 = "";
                    temp3 = "";
                    temp4 = temp.Substring(ConstantData.TriggerHeader.Length + 1);
                } else if (utemp.StartsWith("IF ")) {
                    st = st.Trim();
                    // With all four names empty, as before the first header, the body is dropped;
                    // names survive a flush, so several IF-separated bodies after one header all
                    // go under that name.
                    if (st != "") {
                        // Index bodies are kept only for the seven listed names; SortedList.Add
                        // throws ArgumentException if the same name is filed twice.
                        if (temp1 != "") {
                            switch (temp1) {
                                case "something1":
                                    indexScript.Add(temp1, st);
                                    break;
                                case "something2":
                                    indexScript.Add(temp1, st);
                                    break;
                                case "something3":
                                    indexScript.Add(temp1, st);
                                    break;
                                case "something4":
                                    indexScript.Add(temp1, st);
                                    break;
                                case "something5":
                                    indexScript.Add(temp1, st);
                                    break;
                                case "something6":
                                    indexScript.Add(temp1, st);
                                    break;
                                case "something7":
                                    indexScript.Add(temp1, st);
                                    break;
                            }
                        }
                        // The count prefix keeps keys unique, so two bodies under one table name
                        // become "[1] - name" and "[2] - name"; keys sort as strings, putting
                        // "[10] - ..." ahead of "[2] - ...".
                        if (temp2 != "") tablesScript.Add(string.Format("[{0}] - {1}", tablesScript.Count + 1, temp2), st);
                        if (temp3 != "") viewsScript.Add(string.Format("[{0}] - {1}", viewsScript.Count + 1, temp3), st);
                        if (temp4 != "") sp_triggerScript.Add(string.Format("[{0}] - {1}", sp_triggerScript.Count + 1, temp4), st);
                    }
                    st = "";
                } else {
                    // Lines were trimmed before joining with CRLF, so indentation is lost; the
                    // final CRLF is removed by the Trim at flush time.
                    st = st + temp + "\r\n";
                }
            }

            // End of file has no IF line, so the last body is filed here.
            st = st.Trim();
            if (st != "") {
                // As in the loop, only the listed index names are kept, keyed by the bare name.
                if (Array.IndexOf(new string[] { "something1", "something2", "something3", "something4", "something5", "something6", "something7" }, temp1) >= 0) indexScript.Add(temp1, st);
                if (temp2 != "") tablesScript.Add(string.Format("[{0}] - {1}", tablesScript.Count + 1, temp2), st);
                if (temp3 != "") viewsScript.Add(string.Format("[{0}] - {1}", viewsScript.Count + 1, temp3), st);
                if (temp4 != "") sp_triggerScript.Add(string.Format("[{0}] - {1}", sp_triggerScript.Count + 1, temp4), st);
            }
            dr.Close();
        }
    }
}

#pragma warning restore 1591
