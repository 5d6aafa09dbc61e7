using App;

namespace ElviRen
{
    partial class ExecuteScriptsForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.rtbLog = new System.Windows.Forms.RichTextBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.pnlBody = new System.Windows.Forms.Panel();
            this.lblProgress = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.pnlBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = EmbeddedDataReader.ReadInt32(3620) != 0;
            this.label1.Font = new System.Drawing.Font(StringResources.ReadString(1040), EmbeddedDataReader.ReadSingle(3624), (System.Drawing.FontStyle)EmbeddedDataReader.ReadInt32(3628), (System.Drawing.GraphicsUnit)EmbeddedDataReader.ReadInt32(3632), (byte)EmbeddedDataReader.ReadInt32(3636));
            this.label1.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(3640), EmbeddedDataReader.ReadInt32(3644));
            this.label1.Name = StringResources.ReadString(1059);
            this.label1.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(3648), EmbeddedDataReader.ReadInt32(3652));
            this.label1.TabIndex = EmbeddedDataReader.ReadInt32(3656);
            this.label1.Text = StringResources.ReadString(1072);
            this.label1.Visible = EmbeddedDataReader.ReadInt32(3660) != 0;
            // 
            // rtbLog
            // 
            this.rtbLog.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(3664), EmbeddedDataReader.ReadInt32(3668));
            this.rtbLog.Name = StringResources.ReadString(936);
            this.rtbLog.ReadOnly = EmbeddedDataReader.ReadInt32(3672) != 0;
            this.rtbLog.RightToLeft = (System.Windows.Forms.RightToLeft)EmbeddedDataReader.ReadInt32(3676);
            this.rtbLog.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(3680), EmbeddedDataReader.ReadInt32(3684));
            this.rtbLog.TabIndex = EmbeddedDataReader.ReadInt32(3688);
            this.rtbLog.Text = "";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(3692), EmbeddedDataReader.ReadInt32(3696));
            this.progressBar1.Name = StringResources.ReadString(1587);
            this.progressBar1.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(3700), EmbeddedDataReader.ReadInt32(3704));
            this.progressBar1.TabIndex = EmbeddedDataReader.ReadInt32(3708);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Dock = (System.Windows.Forms.DockStyle)EmbeddedDataReader.ReadInt32(3712);
            this.lblTitle.Font = new System.Drawing.Font(StringResources.ReadString(452), EmbeddedDataReader.ReadSingle(3716), (System.Drawing.FontStyle)EmbeddedDataReader.ReadInt32(3720), (System.Drawing.GraphicsUnit)EmbeddedDataReader.ReadInt32(3724), (byte)EmbeddedDataReader.ReadInt32(3728));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(3732), EmbeddedDataReader.ReadInt32(3736));
            this.lblTitle.Name = StringResources.ReadString(1088);
            this.lblTitle.Padding = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(3740));
            this.lblTitle.RightToLeft = (System.Windows.Forms.RightToLeft)EmbeddedDataReader.ReadInt32(3744);
            this.lblTitle.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(3748), EmbeddedDataReader.ReadInt32(3752));
            this.lblTitle.TabIndex = EmbeddedDataReader.ReadInt32(3756);
            this.lblTitle.Text = StringResources.ReadString(5040);
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.CornflowerBlue;
            this.pnlHeader.Dock = (System.Windows.Forms.DockStyle)EmbeddedDataReader.ReadInt32(3760);
            this.pnlHeader.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(3764), EmbeddedDataReader.ReadInt32(3768));
            this.pnlHeader.Name = StringResources.ReadString(1075);
            this.pnlHeader.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(3772), EmbeddedDataReader.ReadInt32(3776));
            this.pnlHeader.TabIndex = EmbeddedDataReader.ReadInt32(3780);
            // 
            // pnlBody
            // 
            this.pnlBody.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlBody.Controls.Add(this.progressBar1);
            this.pnlBody.Controls.Add(this.lblProgress);
            this.pnlBody.Controls.Add(this.rtbLog);
            this.pnlBody.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(3784), EmbeddedDataReader.ReadInt32(3788));
            this.pnlBody.Name = StringResources.ReadString(1132);
            this.pnlBody.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(3792), EmbeddedDataReader.ReadInt32(3796));
            this.pnlBody.TabIndex = EmbeddedDataReader.ReadInt32(3800);
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = EmbeddedDataReader.ReadInt32(3804) != 0;
            this.lblProgress.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(3808), EmbeddedDataReader.ReadInt32(3812));
            this.lblProgress.Name = StringResources.ReadString(537);
            this.lblProgress.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(3816), EmbeddedDataReader.ReadInt32(3820));
            this.lblProgress.TabIndex = EmbeddedDataReader.ReadInt32(3824);
            this.lblProgress.Text = StringResources.ReadString(5040);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = (System.Windows.Forms.DialogResult)EmbeddedDataReader.ReadInt32(3828);
            this.btnCancel.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(3832), EmbeddedDataReader.ReadInt32(3836));
            this.btnCancel.Name = StringResources.ReadString(463);
            this.btnCancel.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(3840), EmbeddedDataReader.ReadInt32(3844));
            this.btnCancel.TabIndex = EmbeddedDataReader.ReadInt32(3848);
            this.btnCancel.Text = StringResources.ReadString(482);
            this.btnCancel.UseCompatibleTextRendering = EmbeddedDataReader.ReadInt32(3852) != 0;
            this.btnCancel.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(3856) != 0;
            this.btnCancel.Visible = EmbeddedDataReader.ReadInt32(3860) != 0;
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(3864), EmbeddedDataReader.ReadInt32(3868));
            this.btnBack.Name = StringResources.ReadString(882);
            this.btnBack.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(3872), EmbeddedDataReader.ReadInt32(3876));
            this.btnBack.TabIndex = EmbeddedDataReader.ReadInt32(3880);
            this.btnBack.Text = StringResources.ReadString(897);
            this.btnBack.UseCompatibleTextRendering = EmbeddedDataReader.ReadInt32(3884) != 0;
            this.btnBack.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(3888) != 0;
            this.btnBack.Visible = EmbeddedDataReader.ReadInt32(3892) != 0;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(3896), EmbeddedDataReader.ReadInt32(3900));
            this.btnNext.Name = StringResources.ReadString(910);
            this.btnNext.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(3904), EmbeddedDataReader.ReadInt32(3908));
            this.btnNext.TabIndex = EmbeddedDataReader.ReadInt32(3912);
            this.btnNext.Text = StringResources.ReadString(925);
            this.btnNext.UseCompatibleTextRendering = EmbeddedDataReader.ReadInt32(3916) != 0;
            this.btnNext.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(3920) != 0;
            this.btnNext.Visible = EmbeddedDataReader.ReadInt32(3924) != 0;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = EmbeddedDataReader.ReadInt32(3928);
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label2
            // 
            this.label2.AutoSize = EmbeddedDataReader.ReadInt32(3932) != 0;
            this.label2.Font = new System.Drawing.Font(StringResources.ReadString(1040), EmbeddedDataReader.ReadSingle(3936), (System.Drawing.FontStyle)EmbeddedDataReader.ReadInt32(3940), (System.Drawing.GraphicsUnit)EmbeddedDataReader.ReadInt32(3944), (byte)EmbeddedDataReader.ReadInt32(3948));
            this.label2.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(3952), EmbeddedDataReader.ReadInt32(3956));
            this.label2.Name = StringResources.ReadString(5077);
            this.label2.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(3960), EmbeddedDataReader.ReadInt32(3964));
            this.label2.TabIndex = EmbeddedDataReader.ReadInt32(3968);
            this.label2.Text = StringResources.ReadString(3954);
            this.label2.Visible = EmbeddedDataReader.ReadInt32(3972) != 0;
            // 
            // ExecuteScriptsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(EmbeddedDataReader.ReadSingle(3976), EmbeddedDataReader.ReadSingle(3980));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)EmbeddedDataReader.ReadInt32(3984);
            this.BackgroundImage = Resources.background;
            this.ClientSize = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(3988), EmbeddedDataReader.ReadInt32(3992));
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Font = new System.Drawing.Font(StringResources.ReadString(638), EmbeddedDataReader.ReadSingle(3996), (System.Drawing.FontStyle)EmbeddedDataReader.ReadInt32(4000), (System.Drawing.GraphicsUnit)EmbeddedDataReader.ReadInt32(4004), (byte)EmbeddedDataReader.ReadInt32(4008));
            this.FormBorderStyle = (System.Windows.Forms.FormBorderStyle)EmbeddedDataReader.ReadInt32(4012);
            this.MaximizeBox = EmbeddedDataReader.ReadInt32(4016) != 0;
            this.MinimizeBox = EmbeddedDataReader.ReadInt32(4020) != 0;
            this.Name = StringResources.ReadString(5090);
            this.Padding = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(4024));
            this.StartPosition = (System.Windows.Forms.FormStartPosition)EmbeddedDataReader.ReadInt32(4028);
            this.Text = StringResources.ReadString(5127);
            this.pnlBody.ResumeLayout(EmbeddedDataReader.ReadInt32(4032) != 0);
            this.pnlBody.PerformLayout();
            this.ResumeLayout(EmbeddedDataReader.ReadInt32(4036) != 0);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RichTextBox rtbLog;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Panel pnlBody;
        private System.Windows.Forms.Label lblProgress;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label2;
    }
}
