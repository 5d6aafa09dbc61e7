/*
 * Shows a modal dialog that asks for a numeric school code and hands it back to the caller. On
 * load, a background worker turns the keys of WizardDriver.Schools into sorted strings, and when
 * it finishes they become the text box's autocomplete suggestions. Pressing Enter or clicking OK
 * parses the text as a long, stores it and closes the dialog with OK. If the text does not parse,
 * a message is shown and the dialog stays open. GetSchoolCode returns the parsed code, or 0 if the
 * user cancels.
 */
namespace ElviRen
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using App;

    public class SchoolCodeForm : Form
    {
        /// <summary>
        /// Static, so once an Enter acceptance sets it, it stays true for every later dialog. The
        /// OK button never sets it.
        /// </summary>
        private static bool setad;
        private Label label1;
        private Button okbutt;
        private Button cancelbutt;
        private BackgroundWorker LoadCodes;
        private TextBox cbo_SchoolCode;
        /// <summary>
        /// GetSchoolCode reads this only after an OK result, and OK is set only after a successful
        /// parse, so this starting value is never returned.
        /// </summary>
        private long schoolCode = 0x2b2c;
        private ArrayList AutoCompleteList = new ArrayList();
        private string[] ACLA;
        private IContainer components = null;

        public SchoolCodeForm()
        {
            this.InitializeComponent();
        }

        private void cbo_SchoolCode_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview sends every key here before the text box sees it; the form has no
            // AcceptButton, so Enter comes here rather than to OK. Only Enter accepts the current
            // text, so digits typed so far are not taken as the code.
            if (e.KeyData == Keys.Enter)
            {
                try
                {
                    // Empty or non-numeric text throws FormatException, and too many digits throws
                    // OverflowException. Both are caught below.
                    this.schoolCode = Convert.ToInt64(this.cbo_SchoolCode.Text);
                    setad = true;
                    base.DialogResult = DialogResult.OK;
                }
                catch
                {
                    MessageBox.Show("Invalid School Code");
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public static long GetSchoolCode()
        {
            using (SchoolCodeForm form = new SchoolCodeForm())
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    return form.schoolCode;
                }
            }
            return 0L;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.okbutt = new Button();
            this.cancelbutt = new Button();
            this.LoadCodes = new BackgroundWorker();
            this.cbo_SchoolCode = new TextBox();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Britannic Bold", 13.5f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0xc3, 0x13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Enter Valid School Code:";
            this.okbutt.Font = new Font("Britannic Bold", 20f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.okbutt.Location = new Point(15, 0x3c);
            this.okbutt.Name = "okbutt";
            this.okbutt.Size = new Size(0x54, 30);
            this.okbutt.TabIndex = 3;
            this.okbutt.Text = "OK";
            this.okbutt.UseCompatibleTextRendering = true;
            this.okbutt.UseVisualStyleBackColor = true;
            this.okbutt.Click += new EventHandler(this.ok_Click);
            this.cancelbutt.DialogResult = DialogResult.Cancel;
            this.cancelbutt.Font = new Font("Britannic Bold", 20f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.cancelbutt.Location = new Point(0x93, 0x3c);
            this.cancelbutt.Name = "cancelbutt";
            this.cancelbutt.Size = new Size(0x51, 30);
            this.cancelbutt.TabIndex = 4;
            this.cancelbutt.Text = "Cancel";
            this.cancelbutt.UseCompatibleTextRendering = true;
            this.cancelbutt.UseVisualStyleBackColor = true;
            this.LoadCodes.DoWork += new DoWorkEventHandler(this.LoadCodes_DoWork);
            this.LoadCodes.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.LoadCodes_RunWorkerCompleted);
            this.cbo_SchoolCode.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cbo_SchoolCode.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.cbo_SchoolCode.Location = new Point(8, 0x26);
            this.cbo_SchoolCode.Name = "cbo_SchoolCode";
            this.cbo_SchoolCode.Size = new Size(200, 0x15);
            this.cbo_SchoolCode.TabIndex = 5;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Resources.background;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            base.CancelButton = this.cancelbutt;
            base.ClientSize = new Size(0xd2, 0x61);
            base.Controls.Add(this.cbo_SchoolCode);
            base.Controls.Add(this.cancelbutt);
            base.Controls.Add(this.okbutt);
            base.Controls.Add(this.label1);
            this.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "SchoolCodeForm";
            base.StartPosition = FormStartPosition.CenterParent;
            base.Load += new EventHandler(this.SchoolCodeForm_Load);
            base.KeyDown += new KeyEventHandler(this.cbo_SchoolCode_KeyDown);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void LoadCodes_DoWork(object sender, DoWorkEventArgs e)
        {
            // Sorting compares strings, not numbers, so "10" comes before "9".
            this.AutoCompleteList = new ArrayList();
            foreach (long code in WizardDriver.Schools.Keys)
            {
                this.AutoCompleteList.Add(code.ToString());
            }
            this.AutoCompleteList.Sort();
            this.ACLA = new string[this.AutoCompleteList.Count];
            this.AutoCompleteList.CopyTo(this.ACLA);
        }

        private void LoadCodes_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Null when the worker threw before filling it, so no suggestions are added.
            if (this.ACLA != null)
            {
                this.cbo_SchoolCode.AutoCompleteCustomSource.AddRange(this.ACLA);
            }
        }

        private void ok_Click(object sender, EventArgs e)
        {
            try
            {
                this.schoolCode = Convert.ToInt64(this.cbo_SchoolCode.Text);
                base.DialogResult = DialogResult.OK;
            }
            catch
            {
                MessageBox.Show("Invalid School Code");
            }
        }

        private void SchoolCodeForm_Load(object sender, EventArgs e)
        {
            this.LoadCodes.RunWorkerAsync();
        }

        public static bool Setad
        {
            get
            {
                return setad;
            }
        }
    }
}
