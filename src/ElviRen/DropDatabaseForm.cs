/*
 * Detaches the currently selected database from the SQL Server instance held in the wizard
 * driver's shared state, as the wizard's final step. ShowWizardForm resets the controls, shows the
 * database's primary file path as a link, and opens the form modally. Finish stays disabled until
 * the checkbox is ticked. Finish detaches the database and pushes Finish onto the driver's step
 * stack, while Cancel pops the stack to choose the next state, which NextState reports. Detach
 * errors appear in an exception dialog and leave the form open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using Microsoft.SqlServer;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;

namespace ElviRen
{
    public class DropDatabaseForm : Form, IWizardForm
    {
        private Button back_button;
        private Button cancel_button;
        private Button ok_button;
        private CheckBox drop_backup_check;
        private Label description_label;
        private Panel title_panel;
        private Panel border_panel;
        private Label title_label;
        private Label comment_label;
        private LinkLabel path_label;
        private WizardStates mNextState = WizardStates.Finish;
        private System.ComponentModel.IContainer components = null;

        public DropDatabaseForm()
        {
            InitializeComponent();
        }

        public DialogResult ShowWizardForm()
        {
            // Reset on every call so a ticked box from an earlier showing cannot pre-enable
            // Finish.
            ok_button.Enabled = false;
            drop_backup_check.Checked = false;

            Server server = (Server)WizardDriver.GlobalVariables["Server"];

            Database database = server.Databases[WizardDriver.DatabaseName];
            path_label.Text = database.PrimaryFilePath;

            // Any result other than OK, including closing from the title bar, is reported as
            // Cancel.
            if (ShowDialog() == DialogResult.OK)
            {
                return DialogResult.OK;
            }
            
            return DialogResult.Cancel;
        }

        public WizardStates NextState
        {
            get { return mNextState; }
        }

        private void ok_button_Click(object sender, EventArgs e)
        {
            try
            {
                Server server = (Server)WizardDriver.GlobalVariables["Server"];

                // Detaches without updating statistics first.
                server.DetachDatabase(WizardDriver.DatabaseName, false);

                WizardDriver.Steps.Push(WizardStates.Finish);
                mNextState = WizardStates.Finish;
                // DialogResult is set only after a successful detach, so a failure keeps the modal
                // dialog open.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception exception)
            { 
                ExceptionForm exceptionForm = new ExceptionForm();
                exceptionForm.Exception = exception;

                exceptionForm.ShowDialog();

                exceptionForm.Dispose();
            }
        }

        private void cancel_button_Click(object sender, EventArgs e)
        {
            // The popped entry becomes the state the driver moves to next.
            mNextState = (WizardStates)WizardDriver.Steps.Pop();
            this.DialogResult = DialogResult.Cancel;
        }

        private void drop_backup_check_CheckedChanged(object sender, EventArgs e)
        {
            ok_button.Enabled = drop_backup_check.Checked;
        }

        private void border_panel_Paint(object sender, PaintEventArgs e)
        {
            // One pixel smaller so the right and bottom edges stay inside the panel: a 559x290
            // panel gets a 558x289 outline.
            Rectangle rectangle = new Rectangle(0, 0, border_panel.Width - 1, border_panel.Height - 1);
            using (Pen pen = new Pen(Color.White, 1f))
                e.Graphics.DrawRectangle(pen, 0, 0, rectangle.Width, rectangle.Height);
        }

        private void path_label_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Quoted so a path containing spaces reaches explorer as one argument.
            System.Diagnostics.Process.Start("explorer", "\"" + path_label.Text + "\"");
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
            this.back_button = new System.Windows.Forms.Button();
            this.cancel_button = new System.Windows.Forms.Button();
            this.ok_button = new System.Windows.Forms.Button();
            this.drop_backup_check = new System.Windows.Forms.CheckBox();
            this.description_label = new System.Windows.Forms.Label();
            this.title_panel = new System.Windows.Forms.Panel();
            this.border_panel = new System.Windows.Forms.Panel();
            this.path_label = new System.Windows.Forms.LinkLabel();
            this.comment_label = new System.Windows.Forms.Label();
            this.title_label = new System.Windows.Forms.Label();
            this.border_panel.SuspendLayout();
            base.SuspendLayout();
            this.back_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.back_button.Location = new System.Drawing.Point(-468, -469);
            this.back_button.Name = "back_button";
            this.back_button.Size = new System.Drawing.Size(91, 23);
            this.back_button.TabIndex = 16;
            this.back_button.Text = "< Back";
            this.back_button.UseCompatibleTextRendering = false;
            this.back_button.UseVisualStyleBackColor = false;
            this.cancel_button.Location = new System.Drawing.Point(469, 361);
            this.cancel_button.Name = "cancel_button";
            this.cancel_button.Size = new System.Drawing.Size(91, 23);
            this.cancel_button.TabIndex = 20;
            this.cancel_button.Text = "Cancel";
            this.cancel_button.UseCompatibleTextRendering = false;
            this.cancel_button.UseVisualStyleBackColor = true;
            this.cancel_button.Click += new System.EventHandler(cancel_button_Click);
            this.ok_button.Enabled = false;
            this.ok_button.Location = new System.Drawing.Point(306, 361);
            this.ok_button.Name = "ok_button";
            this.ok_button.Size = new System.Drawing.Size(91, 23);
            this.ok_button.TabIndex = 19;
            this.ok_button.Text = "Finish";
            this.ok_button.UseCompatibleTextRendering = false;
            this.ok_button.UseVisualStyleBackColor = true;
            this.ok_button.Click += new System.EventHandler(ok_button_Click);
            this.drop_backup_check.AutoSize = true;
            this.drop_backup_check.Location = new System.Drawing.Point(20, 143);
            this.drop_backup_check.Name = "drop_backup_check";
            this.drop_backup_check.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.drop_backup_check.Size = new System.Drawing.Size(132, 17);
            this.drop_backup_check.TabIndex = 22;
            this.drop_backup_check.Text = "Drop Database Backups";
            this.drop_backup_check.UseVisualStyleBackColor = true;
            this.drop_backup_check.CheckedChanged += new System.EventHandler(drop_backup_check_CheckedChanged);
            this.description_label.AutoSize = true;
            this.description_label.ForeColor = System.Drawing.Color.Blue;
            this.description_label.Location = new System.Drawing.Point(406, 143);
            this.description_label.Name = "description_label";
            this.description_label.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.description_label.Size = new System.Drawing.Size(152, 13);
            this.description_label.TabIndex = 24;
            this.description_label.Text = "Drop Database Backup Files:";
            this.title_panel.BackColor = System.Drawing.Color.CornflowerBlue;
            this.title_panel.Dock = System.Windows.Forms.DockStyle.Right;
            this.title_panel.Location = new System.Drawing.Point(571, 0);
            this.title_panel.Name = "title_panel";
            this.title_panel.Size = new System.Drawing.Size(23, 392);
            this.title_panel.TabIndex = 37;
            this.border_panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.border_panel.Controls.Add(this.path_label);
            this.border_panel.Controls.Add(this.comment_label);
            this.border_panel.Controls.Add(this.drop_backup_check);
            this.border_panel.Controls.Add(this.description_label);
            this.border_panel.Location = new System.Drawing.Point(6, 56);
            this.border_panel.Name = "border_panel";
            this.border_panel.Size = new System.Drawing.Size(559, 290);
            this.border_panel.TabIndex = 38;
            this.border_panel.Paint += new System.Windows.Forms.PaintEventHandler(border_panel_Paint);
            this.path_label.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.path_label.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.path_label.LinkColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.path_label.Location = new System.Drawing.Point(20, 166);
            this.path_label.Name = "path_label";
            this.path_label.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.path_label.Size = new System.Drawing.Size(537, 75);
            this.path_label.TabIndex = 23;
            this.path_label.TabStop = true;
            this.path_label.Text = "Database Path";
            this.path_label.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(path_label_LinkClicked);
            this.comment_label.AutoSize = true;
            this.comment_label.Location = new System.Drawing.Point(14, 99);
            this.comment_label.Name = "comment_label";
            this.comment_label.Size = new System.Drawing.Size(387, 26);
            this.comment_label.TabIndex = 25;
            this.comment_label.Text = "This is final step. Once you finish you cannot back by using Back button.\r\nEither Complete or Cancel the wizard process";
            this.title_label.BackColor = System.Drawing.Color.Transparent;
            this.title_label.Dock = System.Windows.Forms.DockStyle.Top;
            this.title_label.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.title_label.ForeColor = System.Drawing.Color.White;
            this.title_label.Location = new System.Drawing.Point(188, 10);
            this.title_label.Name = "title_label";
            this.title_label.Padding = new System.Windows.Forms.Padding(10);
            this.title_label.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.title_label.Size = new System.Drawing.Size(266, 50);
            this.title_label.TabIndex = 17;
            this.title_label.Text = "Finish";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = App.Resources.background;
            base.ClientSize = new System.Drawing.Size(594, 392);
            base.Controls.Add(this.border_panel);
            base.Controls.Add(this.title_label);
            base.Controls.Add(this.title_panel);
            base.Controls.Add(this.back_button);
            base.Controls.Add(this.cancel_button);
            base.Controls.Add(this.ok_button);
            this.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "DropDatabaseForm";
            base.Padding = new System.Windows.Forms.Padding(6);
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Finish";
            this.border_panel.ResumeLayout(false);
            this.border_panel.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
