/*
 * A dialog for choosing a folder that is stored through WizardDriver.SetRegistry under a key read
 * from StringResources. Load fills the text box from the stored value, first creating and storing
 * a default folder when none exists. Browse copies a chosen folder into the box, and OK validates
 * the box before storing it and closing. Captions and layout values come from fixed resource
 * offsets.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using App;
namespace ElviRen
{
	public class GetFilePathForm:Form
	{
		private string PopulationHistoryFilePath;
		private System.Windows.Forms.Button Cancelbutton;
		private System.Windows.Forms.TextBox YESDBFolderEdit;
		private System.Windows.Forms.Button BrowseButton;
		private System.Windows.Forms.Label JobFileSaveFolderLabel;
		private System.Windows.Forms.Button OKbutton;
		private System.Windows.Forms.FolderBrowserDialog JobFolderBrowserDialog;

		private System.ComponentModel.IContainer components = null;

		public GetFilePathForm()
		{
			InitializeComponent();
		}

		private void YESJobBrowseButton_Click(object sender, EventArgs e)
		{
			// Any result other than Cancel copies SelectedPath. The owner passed is OwnerWindow,
			// not this form.
			if (!(this.JobFolderBrowserDialog.ShowDialog(OwnerWindow.Owner) == DialogResult.Cancel))
			{
				YESDBFolderEdit.Text = this.JobFolderBrowserDialog.SelectedPath;
			}
		}

		private bool ValidatePresurces()
		{
			// Whitespace-only input counts as empty. The field below is set only after this check,
			// and it holds the trimmed text.
			bool ret = YESDBFolderEdit.Text.Trim() != "";
			if (!ret)
			{
				MessageBox.Show(StringResources.ReadString(5160));
				return false;
			}

			PopulationHistoryFilePath = YESDBFolderEdit.Text.Trim();

			ret = Directory.Exists(PopulationHistoryFilePath);
			if (!ret)
			{
				MessageBox.Show(StringResources.ReadString(5290));
				return false;
			}

			return true;
		}

		private void OKbutton_Click(object sender, EventArgs e)
		{
			if (!ValidatePresurces())
			{
				return;
			}

			// This is reached only after both checks pass. Setting DialogResult closes the form
			// when it is shown modally, while a failed check returns early and leaves the form
			// open.
			WizardDriver.SetRegistry(StringResources.ReadString(1295), PopulationHistoryFilePath);
			this.DialogResult = DialogResult.OK;
		}


		private void filePathForm_Load(object sender, EventArgs e)
		{
			// Runs once, on Load, so a folder the user picks or types is not reset when the form
			// regains focus. The default folder is created and stored only when no value exists yet
			// (GetRegistry reads a missing value as "").
			string YESDBPath = WizardDriver.GetRegistry(StringResources.ReadString(1295));
			if (YESDBPath == "")
			{
				// Plain concatenation with no separator inserted. If CreateDirectory throws, the
				// exception escapes the Load handler.
				YESDBPath = WizardDriver.GetRegistry(StringResources.ReadString(34)) + StringResources.ReadString(5333);
				if (!Directory.Exists(YESDBPath))
				{
					Directory.CreateDirectory(YESDBPath);
				}
				WizardDriver.SetRegistry(StringResources.ReadString(1295), YESDBPath);
			}
			YESDBFolderEdit.Text = YESDBPath;
		}


		protected override void Dispose(bool disposing)
		{
			if ((disposing && (components != null)) != false)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Each ReadInt32 or ReadSingle takes four bytes, so the offsets here step by 4. Boolean
		/// properties are true for any nonzero value.
		/// </summary>
		private void InitializeComponent()
		{
			this.OKbutton = new System.Windows.Forms.Button();
			this.YESDBFolderEdit = new System.Windows.Forms.TextBox();
			this.BrowseButton = new System.Windows.Forms.Button();
			this.JobFileSaveFolderLabel = new System.Windows.Forms.Label();
			this.Cancelbutton = new System.Windows.Forms.Button();
			this.JobFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.SuspendLayout();
			// 
			// OKbutton
			// 
			this.OKbutton.FlatStyle = (System.Windows.Forms.FlatStyle) EmbeddedDataReader.ReadInt32(4080);
			this.OKbutton.Font = new System.Drawing.Font(StringResources.ReadString(452), EmbeddedDataReader.ReadSingle(4084), (System.Drawing.FontStyle) EmbeddedDataReader.ReadInt32(4088), (System.Drawing.GraphicsUnit) EmbeddedDataReader.ReadInt32(4092), (byte) EmbeddedDataReader.ReadInt32(4096));
			this.OKbutton.Location = new Point(EmbeddedDataReader.ReadInt32(4100), EmbeddedDataReader.ReadInt32(4104));
			this.OKbutton.Name = StringResources.ReadString(5348);
			this.OKbutton.Size = new Size(EmbeddedDataReader.ReadInt32(4108), EmbeddedDataReader.ReadInt32(4112));
			this.OKbutton.TabIndex = EmbeddedDataReader.ReadInt32(4116);
			this.OKbutton.Text = StringResources.ReadString(500);
			this.OKbutton.Click += new System.EventHandler(this.OKbutton_Click);
			// 
			// YESDBFolderEdit
			// 
			this.YESDBFolderEdit.Font = new System.Drawing.Font(StringResources.ReadString(638), EmbeddedDataReader.ReadSingle(4120), (System.Drawing.FontStyle) EmbeddedDataReader.ReadInt32(4124), (System.Drawing.GraphicsUnit) EmbeddedDataReader.ReadInt32(4128), (byte) EmbeddedDataReader.ReadInt32(4132));
			this.YESDBFolderEdit.Location = new Point(EmbeddedDataReader.ReadInt32(4136), EmbeddedDataReader.ReadInt32(4140));
			this.YESDBFolderEdit.Name = StringResources.ReadString(583);
			this.YESDBFolderEdit.RightToLeft = (System.Windows.Forms.RightToLeft) EmbeddedDataReader.ReadInt32(4144);
			this.YESDBFolderEdit.Size = new Size(EmbeddedDataReader.ReadInt32(4148), EmbeddedDataReader.ReadInt32(4152));
			this.YESDBFolderEdit.TabIndex = EmbeddedDataReader.ReadInt32(4156);
			this.YESDBFolderEdit.Text = StringResources.ReadString(5359);
			// 
			// BrowseButton
			// 
			this.BrowseButton.FlatStyle = (System.Windows.Forms.FlatStyle) EmbeddedDataReader.ReadInt32(4160);
			this.BrowseButton.Font = new System.Drawing.Font(StringResources.ReadString(638), EmbeddedDataReader.ReadSingle(4164), (System.Drawing.FontStyle) EmbeddedDataReader.ReadInt32(4168), (System.Drawing.GraphicsUnit) EmbeddedDataReader.ReadInt32(4172), (byte) EmbeddedDataReader.ReadInt32(4176));
			this.BrowseButton.Location = new Point(EmbeddedDataReader.ReadInt32(4180), EmbeddedDataReader.ReadInt32(4184));
			this.BrowseButton.Name = StringResources.ReadString(1025);
			this.BrowseButton.Size = new Size(EmbeddedDataReader.ReadInt32(4188), EmbeddedDataReader.ReadInt32(4192));
			this.BrowseButton.TabIndex = EmbeddedDataReader.ReadInt32(4196);
			this.BrowseButton.Text = StringResources.ReadString(5398);
			this.BrowseButton.Click += new System.EventHandler(this.YESJobBrowseButton_Click);
			// 
			// JobFileSaveFolderLabel
			// 
			this.JobFileSaveFolderLabel.AutoSize = EmbeddedDataReader.ReadInt32(4200) != 0;
			this.JobFileSaveFolderLabel.Font = new System.Drawing.Font(StringResources.ReadString(452), EmbeddedDataReader.ReadSingle(4204), (System.Drawing.FontStyle) EmbeddedDataReader.ReadInt32(4208), (System.Drawing.GraphicsUnit) EmbeddedDataReader.ReadInt32(4212), (byte) EmbeddedDataReader.ReadInt32(4216));
			this.JobFileSaveFolderLabel.ForeColor = SystemColors.ActiveCaption;
			this.JobFileSaveFolderLabel.Location = new Point(EmbeddedDataReader.ReadInt32(4220), EmbeddedDataReader.ReadInt32(4224));
			this.JobFileSaveFolderLabel.Name = StringResources.ReadString(1059);
			this.JobFileSaveFolderLabel.RightToLeft = (System.Windows.Forms.RightToLeft) EmbeddedDataReader.ReadInt32(4228);
			this.JobFileSaveFolderLabel.Size = new Size(EmbeddedDataReader.ReadInt32(4232), EmbeddedDataReader.ReadInt32(4236));
			this.JobFileSaveFolderLabel.TabIndex = EmbeddedDataReader.ReadInt32(4240);
			this.JobFileSaveFolderLabel.Text = StringResources.ReadString(5421);
			// 
			// Cancelbutton
			// 
			this.Cancelbutton.DialogResult = (System.Windows.Forms.DialogResult) EmbeddedDataReader.ReadInt32(4244);
			this.Cancelbutton.FlatStyle = (System.Windows.Forms.FlatStyle) EmbeddedDataReader.ReadInt32(4248);
			this.Cancelbutton.Font = new System.Drawing.Font(StringResources.ReadString(452), EmbeddedDataReader.ReadSingle(4252), (System.Drawing.FontStyle) EmbeddedDataReader.ReadInt32(4256), (System.Drawing.GraphicsUnit) EmbeddedDataReader.ReadInt32(4260), (byte) EmbeddedDataReader.ReadInt32(4264));
			this.Cancelbutton.Location = new Point(EmbeddedDataReader.ReadInt32(4268), EmbeddedDataReader.ReadInt32(4272));
			this.Cancelbutton.Name = StringResources.ReadString(5532);
			this.Cancelbutton.Size = new Size(EmbeddedDataReader.ReadInt32(4276), EmbeddedDataReader.ReadInt32(4280));
			this.Cancelbutton.TabIndex = EmbeddedDataReader.ReadInt32(4284);
			this.Cancelbutton.Text = StringResources.ReadString(4711);
			this.Cancelbutton.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(4288) != 0;
			// 
			// GetFilePathForm
			// 
			this.AutoScaleBaseSize = new Size(EmbeddedDataReader.ReadInt32(4292), EmbeddedDataReader.ReadInt32(4296));
			this.ClientSize = new Size(EmbeddedDataReader.ReadInt32(4300), EmbeddedDataReader.ReadInt32(4304));
			this.Controls.Add(this.Cancelbutton);
			this.Controls.Add(this.YESDBFolderEdit);
			this.Controls.Add(this.BrowseButton);
			this.Controls.Add(this.JobFileSaveFolderLabel);
			this.Controls.Add(this.OKbutton);
			this.FormBorderStyle = (System.Windows.Forms.FormBorderStyle) EmbeddedDataReader.ReadInt32(4308);
			this.MaximizeBox = EmbeddedDataReader.ReadInt32(4312) != 0;
			this.MinimizeBox = EmbeddedDataReader.ReadInt32(4316) != 0;
			this.Name = StringResources.ReadString(5551);
			this.RightToLeft = (System.Windows.Forms.RightToLeft) EmbeddedDataReader.ReadInt32(4320);
			this.StartPosition = (System.Windows.Forms.FormStartPosition) EmbeddedDataReader.ReadInt32(4324);
			this.Text = StringResources.ReadString(5582);
			this.Load += new System.EventHandler(this.filePathForm_Load);
			this.ResumeLayout(EmbeddedDataReader.ReadInt32(4328) != 0);
			this.PerformLayout();
		}
		/// <summary>
		/// Handle is always IntPtr.Zero, so a dialog given Owner receives a zero owner handle.
		/// </summary>
		private class OwnerWindow:System.Windows.Forms.IWin32Window
		{
			private OwnerWindow()
			{
			}
			private static System.Windows.Forms.IWin32Window ownerInstance = new OwnerWindow();

			public static System.Windows.Forms.IWin32Window Owner
			{
				get
				{
					return ownerInstance;
				}
			}
			public System.IntPtr Handle
			{
				get
				{
					return System.IntPtr.Zero;
				}
			}
		}
	}
}
