#pragma warning disable 1591

namespace ElviRen {
    partial class RefreshDatabaseForm {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button cancel_button;
        private System.Windows.Forms.Button refresh_button;
        private System.Windows.Forms.Button browse_btn;
        private System.Windows.Forms.TextBox browse_txt;
        private System.Windows.Forms.RadioButton browse_sql_radio;
        private System.Windows.Forms.RadioButton current_db_radio;

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            cancel_button = new System.Windows.Forms.Button();
            refresh_button = new System.Windows.Forms.Button();
            browse_btn = new System.Windows.Forms.Button();
            browse_txt = new System.Windows.Forms.TextBox();
            browse_sql_radio = new System.Windows.Forms.RadioButton();
            current_db_radio = new System.Windows.Forms.RadioButton();
            SuspendLayout();
            // 
            // openFileDialog1
            // 
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "SQL Scripts : *.sql| *.sql";
            // 
            // cancel_button
            // 
            cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancel_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            cancel_button.Location = new System.Drawing.Point(355, 127);
            cancel_button.Name = "cancel_button";
            cancel_button.Size = new System.Drawing.Size(86, 24);
            cancel_button.TabIndex = 1;
            cancel_button.Text = "Cancel";
            cancel_button.UseCompatibleTextRendering = true;
            cancel_button.UseVisualStyleBackColor = true;
            // 
            // refresh_button
            // 
            refresh_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            refresh_button.Location = new System.Drawing.Point(272, 127);
            refresh_button.Name = "refresh_button";
            refresh_button.Size = new System.Drawing.Size(80, 24);
            refresh_button.TabIndex = 2;
            refresh_button.Text = "Refresh";
            refresh_button.UseCompatibleTextRendering = true;
            refresh_button.UseVisualStyleBackColor = true;
            refresh_button.Click += next_button_1_Click;
            // 
            // browse_btn
            // 
            browse_btn.Enabled = false;
            browse_btn.Location = new System.Drawing.Point(196, 28);
            browse_btn.Name = "browse_btn";
            browse_btn.Size = new System.Drawing.Size(38, 24);
            browse_btn.TabIndex = 11;
            browse_btn.Text = "...";
            browse_btn.UseVisualStyleBackColor = true;
            browse_btn.Click += browse_btn_Click;
            // 
            // browse_txt
            // 
            browse_txt.Enabled = false;
            browse_txt.Location = new System.Drawing.Point(8, 30);
            browse_txt.Name = "browse_txt";
            browse_txt.Size = new System.Drawing.Size(183, 20);
            browse_txt.TabIndex = 10;
            // 
            // browse_sql_radio
            // 
            browse_sql_radio.AutoSize = true;
            browse_sql_radio.BackColor = System.Drawing.Color.Transparent;
            browse_sql_radio.Checked = true;
            browse_sql_radio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            browse_sql_radio.ForeColor = System.Drawing.Color.White;
            browse_sql_radio.Location = new System.Drawing.Point(8, 7);
            browse_sql_radio.Name = "browse_sql_radio";
            browse_sql_radio.RightToLeft = System.Windows.Forms.RightToLeft.No;
            browse_sql_radio.Size = new System.Drawing.Size(211, 17);
            browse_sql_radio.TabIndex = 12;
            browse_sql_radio.TabStop = true;
            browse_sql_radio.Text = "Consider latest changes from the script file.";
            browse_sql_radio.UseVisualStyleBackColor = false;
            browse_sql_radio.CheckedChanged += browse_sql_radio_CheckedChanged;
            // 
            // current_db_radio
            // 
            current_db_radio.AutoSize = true;
            current_db_radio.BackColor = System.Drawing.Color.Transparent;
            current_db_radio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            current_db_radio.ForeColor = System.Drawing.Color.White;
            current_db_radio.Location = new System.Drawing.Point(8, 58);
            current_db_radio.Name = "current_db_radio";
            current_db_radio.RightToLeft = System.Windows.Forms.RightToLeft.No;
            current_db_radio.Size = new System.Drawing.Size(263, 17);
            current_db_radio.TabIndex = 14;
            current_db_radio.Text = "Consider the structure from current DB connection.";
            current_db_radio.UseVisualStyleBackColor = false;
            // 
            // RefreshDatabaseForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            BackgroundImage = App.Resources.background;
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            CancelButton = cancel_button;
            ClientSize = new System.Drawing.Size(453, 163);
            Controls.Add(current_db_radio);
            Controls.Add(browse_sql_radio);
            Controls.Add(browse_txt);
            Controls.Add(browse_btn);
            Controls.Add(refresh_button);
            Controls.Add(cancel_button);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RefreshDatabaseForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Refresh Database";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
