/*
 * Shows one wizard step: a dialog where the user chooses between attaching an existing database
 * and creating a new one. A caller runs ShowWizardForm and then reads NextState. Next sets
 * NextState from the checked radio button. Back sets it from a state popped off the shared
 * WizardDriver.Steps stack.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace ElviRen
{
	public class CreateOrAttachForm : Form, IWizardForm 
	{
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnNext;
		
		/// <summary>
		/// Stays Test when the dialog closes through btnCancel, which sets Cancel but has no Click
		/// handler.
		/// </summary>
		private WizardStates _nextstate=WizardStates.Test;
		
		private System.Windows.Forms.RadioButton rbnAttach;
		private System.Windows.Forms.RadioButton rbnNew;
		private System.Windows.Forms.Panel HeadPanel;
		private System.Windows.Forms.Label lbInstall;
		private System.Windows.Forms.Panel BorderPanel;
		
		private System.ComponentModel.IContainer components = null;

		public CreateOrAttachForm() 
		{
			InitializeComponent();
		}

		public DialogResult ShowWizardForm() 
		{
			// Every result other than OK becomes Cancel, including closing from the title bar.
			if (ShowDialog()!=DialogResult.OK) 
			{
				return DialogResult.Cancel;
			}
			else 
			{
				return DialogResult.OK;
			}
		}
		public WizardStates NextState 
		{
			get { return _nextstate; }
		}
		void btnNext_Click(object sender,EventArgs e)
		{
			// Runs from btnNext's Click. Pushed whichever option is picked, so a later Pop from
			// Steps returns CreateDatabase.
			WizardDriver.Steps.Push(WizardStates.CreateDatabase);
			if(rbnAttach.Checked==true)
				_nextstate=WizardStates.AttachDatabase;
			if(rbnNew.Checked==true)
				_nextstate=WizardStates.CreateDatabase;
			DialogResult = DialogResult.OK;
		}
		
		void btnBack_Click(object sender,EventArgs e)
		{
			// Both this and btnCancel end in Cancel; only _nextstate, taken from Steps, tells
			// going back from cancelling.
			_nextstate = (WizardStates) WizardDriver.Steps.Pop();
			DialogResult = DialogResult.Cancel;
		}
		void LineRectPaint(object sender, PaintEventArgs e)
		{
			// Repaints a 2-pixel white frame just inside BorderPanel's edges on every paint.
			using (Pen pen = new Pen(Color.White, 2.0F))
				e.Graphics.DrawRectangle
					(pen, 1, 2, BorderPanel.Width-1, BorderPanel.Height-2);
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
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.rbnAttach = new System.Windows.Forms.RadioButton();
			this.rbnNew = new System.Windows.Forms.RadioButton();
			this.HeadPanel = new System.Windows.Forms.Panel();
			this.lbInstall = new System.Windows.Forms.Label();
			this.BorderPanel = new System.Windows.Forms.Panel();
			this.BorderPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(12, 302);
			this.btnCancel.Name = App.StringResources.ReadString(463);
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 0;
			this.btnCancel.Text = App.StringResources.ReadString(482);
			this.btnCancel.UseCompatibleTextRendering = true;
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnBack
			// 
			this.btnBack.Location = new System.Drawing.Point(312, 302);
			this.btnBack.Name = App.StringResources.ReadString(882);
			this.btnBack.Size = new System.Drawing.Size(75, 23);
			this.btnBack.TabIndex = 1;
			this.btnBack.Text = App.StringResources.ReadString(897);
			this.btnBack.UseCompatibleTextRendering = true;
			this.btnBack.UseVisualStyleBackColor = true;
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnNext
			// 
			this.btnNext.Location = new System.Drawing.Point(393, 302);
			this.btnNext.Name = App.StringResources.ReadString(910);
			this.btnNext.Size = new System.Drawing.Size(75, 23);
			this.btnNext.TabIndex = 2;
			this.btnNext.Text = App.StringResources.ReadString(925);
			this.btnNext.UseCompatibleTextRendering = true;
			this.btnNext.UseVisualStyleBackColor = true;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// rbnAttach
			// 
			this.rbnAttach.AutoSize = true;
			this.rbnAttach.Checked = true;
			this.rbnAttach.Location = new System.Drawing.Point(30, 40);
			this.rbnAttach.Name = App.StringResources.ReadString(3225);
			this.rbnAttach.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.rbnAttach.Size = new System.Drawing.Size(200, 17);
			this.rbnAttach.TabIndex = 0;
			this.rbnAttach.TabStop = true;
			this.rbnAttach.Text = App.StringResources.ReadString(3248);
			this.rbnAttach.UseVisualStyleBackColor = true;
			// 
			// rbnNew
			// 
			this.rbnNew.AutoSize = true;
			this.rbnNew.Location = new System.Drawing.Point(30, 75);
			this.rbnNew.Name = App.StringResources.ReadString(3283);
			this.rbnNew.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.rbnNew.Size = new System.Drawing.Size(200, 17);
			this.rbnNew.TabIndex = 1;
			this.rbnNew.Text = App.StringResources.ReadString(3306);
			this.rbnNew.UseVisualStyleBackColor = true;
			// 
			// HeadPanel
			// 
			this.HeadPanel.BackColor = System.Drawing.Color.CornflowerBlue;
			this.HeadPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.HeadPanel.Location = new System.Drawing.Point(5, 45);
			this.HeadPanel.Name = App.StringResources.ReadString(1075);
			this.HeadPanel.Size = new System.Drawing.Size(470, 3);
			this.HeadPanel.TabIndex = 3;
			// 
			// lbInstall
			// 
			this.lbInstall.BackColor = System.Drawing.Color.Transparent;
			this.lbInstall.Dock = System.Windows.Forms.DockStyle.Top;
			this.lbInstall.Font = new System.Drawing.Font(App.StringResources.ReadString(452), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.lbInstall.ForeColor = System.Drawing.Color.White;
			this.lbInstall.Location = new System.Drawing.Point(5, 5);
			this.lbInstall.Name = App.StringResources.ReadString(1088);
			this.lbInstall.Padding = new System.Windows.Forms.Padding(5);
			this.lbInstall.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lbInstall.Size = new System.Drawing.Size(470, 40);
			this.lbInstall.TabIndex = 4;
			this.lbInstall.Text = App.StringResources.ReadString(3345);
			// 
			// BorderPanel
			// 
			this.BorderPanel.BackColor = System.Drawing.Color.WhiteSmoke;
			this.BorderPanel.Controls.Add(this.rbnAttach);
			this.BorderPanel.Controls.Add(this.rbnNew);
			this.BorderPanel.Location = new System.Drawing.Point(12, 60);
			this.BorderPanel.Name = App.StringResources.ReadString(1132);
			this.BorderPanel.Size = new System.Drawing.Size(456, 220);
			this.BorderPanel.TabIndex = 5;
			this.BorderPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.LineRectPaint);
			// 
			// CreateOrAttachForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = App.Resources.background;
			this.ClientSize = new System.Drawing.Size(480, 337);
			this.Controls.Add(this.BorderPanel);
			this.Controls.Add(this.lbInstall);
			this.Controls.Add(this.HeadPanel);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnNext);
			this.Font = new System.Drawing.Font(App.StringResources.ReadString(638), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = App.StringResources.ReadString(3392);
			this.Padding = new System.Windows.Forms.Padding(5);
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = App.StringResources.ReadString(3345);
			this.BorderPanel.ResumeLayout(false);
			this.BorderPanel.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
