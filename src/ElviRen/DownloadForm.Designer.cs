namespace ElviRen
{
    partial class DownloadForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
                client.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.downloadButton = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.checkBox = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // downloadButton
            // 
            this.downloadButton.Location = new System.Drawing.Point(App.EmbeddedDataReader.ReadInt32(2900), App.EmbeddedDataReader.ReadInt32(2904));
            this.downloadButton.Name = App.StringResources.ReadString(489);
            this.downloadButton.Size = new System.Drawing.Size(App.EmbeddedDataReader.ReadInt32(2908), App.EmbeddedDataReader.ReadInt32(2912));
            this.downloadButton.TabIndex = App.EmbeddedDataReader.ReadInt32(2916);
            this.downloadButton.Text = App.StringResources.ReadString(4333);
            this.downloadButton.UseCompatibleTextRendering = App.EmbeddedDataReader.ReadInt32(2920) != 0;
            this.downloadButton.UseVisualStyleBackColor = App.EmbeddedDataReader.ReadInt32(2924) != 0;
            this.downloadButton.Click += new System.EventHandler(this.downloadButton_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(App.EmbeddedDataReader.ReadInt32(2928), App.EmbeddedDataReader.ReadInt32(2932));
            this.progressBar.Name = App.StringResources.ReadString(1587);
            this.progressBar.Size = new System.Drawing.Size(App.EmbeddedDataReader.ReadInt32(2936), App.EmbeddedDataReader.ReadInt32(2940));
            this.progressBar.TabIndex = App.EmbeddedDataReader.ReadInt32(2944);
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox.Dock = (System.Windows.Forms.DockStyle)App.EmbeddedDataReader.ReadInt32(2948);
            this.pictureBox.Image = App.Resources.IE2;
            this.pictureBox.Location = new System.Drawing.Point(App.EmbeddedDataReader.ReadInt32(2952), App.EmbeddedDataReader.ReadInt32(2956));
            this.pictureBox.Name = App.StringResources.ReadString(4346);
            this.pictureBox.Size = new System.Drawing.Size(App.EmbeddedDataReader.ReadInt32(2960), App.EmbeddedDataReader.ReadInt32(2964));
            this.pictureBox.TabIndex = App.EmbeddedDataReader.ReadInt32(2968);
            this.pictureBox.TabStop = App.EmbeddedDataReader.ReadInt32(2972) != 0;
            // 
            // checkBox
            // 
            this.checkBox.AutoSize = App.EmbeddedDataReader.ReadInt32(2976) != 0;
            this.checkBox.BackColor = System.Drawing.Color.Transparent;
            this.checkBox.Checked = App.EmbeddedDataReader.ReadInt32(2980) != 0;
            this.checkBox.CheckState = (System.Windows.Forms.CheckState)App.EmbeddedDataReader.ReadInt32(2984);
            this.checkBox.Font = new System.Drawing.Font(App.StringResources.ReadString(452), App.EmbeddedDataReader.ReadSingle(2988), (System.Drawing.FontStyle)App.EmbeddedDataReader.ReadInt32(2992), (System.Drawing.GraphicsUnit)App.EmbeddedDataReader.ReadInt32(2996), (byte)App.EmbeddedDataReader.ReadInt32(3000));
            this.checkBox.ForeColor = System.Drawing.Color.Yellow;
            this.checkBox.Location = new System.Drawing.Point(App.EmbeddedDataReader.ReadInt32(3004), App.EmbeddedDataReader.ReadInt32(3008));
            this.checkBox.Name = App.StringResources.ReadString(4369);
            this.checkBox.RightToLeft = (System.Windows.Forms.RightToLeft)App.EmbeddedDataReader.ReadInt32(3012);
            this.checkBox.Size = new System.Drawing.Size(App.EmbeddedDataReader.ReadInt32(3016), App.EmbeddedDataReader.ReadInt32(3020));
            this.checkBox.TabIndex = App.EmbeddedDataReader.ReadInt32(3024);
            this.checkBox.Text = App.StringResources.ReadString(4386);
            this.checkBox.UseVisualStyleBackColor = App.EmbeddedDataReader.ReadInt32(3028) != 0;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font(App.StringResources.ReadString(452), App.EmbeddedDataReader.ReadSingle(3032), (System.Drawing.FontStyle)App.EmbeddedDataReader.ReadInt32(3036), (System.Drawing.GraphicsUnit)App.EmbeddedDataReader.ReadInt32(3040), (byte)App.EmbeddedDataReader.ReadInt32(3044));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(App.EmbeddedDataReader.ReadInt32(3048), App.EmbeddedDataReader.ReadInt32(3052));
            this.label1.Name = App.StringResources.ReadString(537);
            this.label1.Size = new System.Drawing.Size(App.EmbeddedDataReader.ReadInt32(3056), App.EmbeddedDataReader.ReadInt32(3060));
            this.label1.TabIndex = App.EmbeddedDataReader.ReadInt32(3064);
            this.label1.Text = App.StringResources.ReadString(4463);
            this.label1.TextAlign = (System.Drawing.ContentAlignment)App.EmbeddedDataReader.ReadInt32(3068);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = (System.Windows.Forms.DialogResult)App.EmbeddedDataReader.ReadInt32(3072);
            this.cancelButton.Location = new System.Drawing.Point(App.EmbeddedDataReader.ReadInt32(3076), App.EmbeddedDataReader.ReadInt32(3080));
            this.cancelButton.Name = App.StringResources.ReadString(3684);
            this.cancelButton.Size = new System.Drawing.Size(App.EmbeddedDataReader.ReadInt32(3084), App.EmbeddedDataReader.ReadInt32(3088));
            this.cancelButton.TabIndex = App.EmbeddedDataReader.ReadInt32(3092);
            this.cancelButton.Text = App.StringResources.ReadString(4711);
            this.cancelButton.UseCompatibleTextRendering = App.EmbeddedDataReader.ReadInt32(3096) != 0;
            this.cancelButton.UseVisualStyleBackColor = App.EmbeddedDataReader.ReadInt32(3100) != 0;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(App.EmbeddedDataReader.ReadInt32(3104), App.EmbeddedDataReader.ReadInt32(3108));
            this.label2.Name = App.StringResources.ReadString(1059);
            this.label2.Size = new System.Drawing.Size(App.EmbeddedDataReader.ReadInt32(3112), App.EmbeddedDataReader.ReadInt32(3116));
            this.label2.TabIndex = App.EmbeddedDataReader.ReadInt32(3120);
            this.label2.Text = App.StringResources.ReadString(4720);
            this.label2.TextAlign = (System.Drawing.ContentAlignment)App.EmbeddedDataReader.ReadInt32(3124);
            // 
            // DownloadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(App.EmbeddedDataReader.ReadSingle(3128), App.EmbeddedDataReader.ReadSingle(3132));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)App.EmbeddedDataReader.ReadInt32(3136);
            this.BackgroundImage = App.Resources.Wall;
            this.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)App.EmbeddedDataReader.ReadInt32(3140);
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(App.EmbeddedDataReader.ReadInt32(3144), App.EmbeddedDataReader.ReadInt32(3148));
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkBox);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.downloadButton);
            this.Controls.Add(this.pictureBox);
            this.Font = new System.Drawing.Font(App.StringResources.ReadString(638), App.EmbeddedDataReader.ReadSingle(3152), (System.Drawing.FontStyle)App.EmbeddedDataReader.ReadInt32(3156), (System.Drawing.GraphicsUnit)App.EmbeddedDataReader.ReadInt32(3160), (byte)App.EmbeddedDataReader.ReadInt32(3164));
            this.FormBorderStyle = (System.Windows.Forms.FormBorderStyle)App.EmbeddedDataReader.ReadInt32(3168);
            this.MaximizeBox = App.EmbeddedDataReader.ReadInt32(3172) != 0;
            this.MinimizeBox = App.EmbeddedDataReader.ReadInt32(3176) != 0;
            this.Name = App.StringResources.ReadString(4753);
            this.StartPosition = (System.Windows.Forms.FormStartPosition)App.EmbeddedDataReader.ReadInt32(3180);
            this.Text = App.StringResources.ReadString(4778);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DownloadForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(App.EmbeddedDataReader.ReadInt32(3184) != 0);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button downloadButton;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.CheckBox checkBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label label2;
    }
}
