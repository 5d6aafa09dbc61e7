/*
 * Runs one wizard step that checks a database connection before the wizard may move on.
 * ShowWizardForm reads the server value from WizardDriver.GlobalVariables and shows the form
 * modally. Connect builds a connection string from that value and the WizardDriver login values,
 * then records whether opening it worked in _connectionSuccess. OnNext proceeds only after a
 * successful Connect, and the caller reads NextState once the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using App;


namespace ElviRen
{
	public class TestConnectionForm : Form, IWizardForm
	{
		#region Private Fields

		private WizardStates _nextState;
		private string _serverName;
		/// <summary>
		/// Reset to false at the start of each Connect, so an earlier success cannot let Next
		/// through.
		/// </summary>
		private bool _connectionSuccess;
		private IContainer components;
		private Button buttonNext;
		private Label labelServerName;
		private Button buttonTestConnection;
		private Panel pPanel;
		private Label labelTitle;
		private Panel panelBanner;

		#endregion

		#region Constructor

		public TestConnectionForm()
		{
			_nextState = WizardStates.Start;
			_serverName = "";
			_connectionSuccess = false;
			components = null;
			InitializeComponent();
		}

		#endregion

		public DialogResult ShowWizardForm()
		{
			// Read on every showing, so a value changed between showings is picked up.
			_serverName = (string)WizardDriver.GlobalVariables[StringResources.ReadString(2561)];
			labelServerName.Text = resx.ServerName + _serverName;
			// Any result other than OK, including closing the window, is reported as Cancel.
			if (ShowDialog() != System.Windows.Forms.DialogResult.OK)
			{
				return DialogResult.Cancel;
			}
			return DialogResult.OK;
		}

		public WizardStates NextState
		{
			get { return _nextState; }
		}

		#region Control Event Handlers

		private void OnNext(object sender, EventArgs e)
		{
			// Connect shows its own exception dialog, so this message only adds that Next was
			// refused.
			Connect();
			if (!_connectionSuccess)
			{
				MessageBox.Show(resx.ConnectError);
				return;
			}
			WizardDriver.SetRegistry(_serverName);

			// Pushing this step lets a later step pop back to it.
			WizardDriver.Steps.Push(WizardStates.Test);
			_nextState = WizardStates.CreateTables;
			this.DialogResult = DialogResult.OK;
		}

		private void OnBack(object sender, EventArgs e)
		{
			//Get rid of the last state.
			_nextState = (WizardStates)WizardDriver.Steps.Pop();
			this.DialogResult = DialogResult.Cancel;
		}

		private void Connect()
		{
			try
			{
				this._connectionSuccess = false;
				// Format arguments in order: server, database, login, password.
				string cs = string.Format(StringResources.ReadString(6730),
					_serverName, WizardDriver.DatabaseName,
					WizardDriver.LoginName, WizardDriver.LoginPassword);

				SqlConnection c = new SqlConnection(cs);
				// Opened only to prove the connection works, then closed at once.
				c.Open();
				c.Close();
				c.Dispose();
				this._connectionSuccess = true;
			}
			catch(Exception ex)
			{
				ExceptionForm def = new ExceptionForm();
				def.Exception = ex;
				def.ShowDialog();
				def.Dispose();
			}
		}	

		private void OnTestConnection(object sender, EventArgs e)
		{
			Connect();
			if (_connectionSuccess)
			{
				MessageBox.Show(resx.ConnectSuccess);
			}
		}

		private void pPanel_Paint(object sender, PaintEventArgs e)
		{
			// Subtracting 1 keeps the border inside the panel; on a 200-wide panel it spans x 0 to
			// 199.
			using (Pen pen = new Pen(Color.White, 1))
				e.Graphics.DrawRectangle(pen, 0, 0, pPanel.Width - 1, pPanel.Height - 1);
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if ((disposing == true && !object.ReferenceEquals(components, null)))
			{
				components.Dispose();
			}		
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			buttonNext = new Button();
			labelServerName = new Label();
			buttonTestConnection = new Button();
			pPanel = new Panel();
			labelTitle = new Label();
			panelBanner = new Panel();
			pPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonNext
			// 
			buttonNext.Location = new Point(EmbeddedDataReader.ReadInt32(10728), EmbeddedDataReader.ReadInt32(10732));
			buttonNext.Name = StringResources.ReadString(910);
			buttonNext.Size = new Size(EmbeddedDataReader.ReadInt32(10736), EmbeddedDataReader.ReadInt32(10740));
			buttonNext.TabIndex = EmbeddedDataReader.ReadInt32(10744);
			buttonNext.Text = StringResources.ReadString(16768);
			buttonNext.UseCompatibleTextRendering = EmbeddedDataReader.ReadInt32(10748) != 0;
			buttonNext.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(10752) != 0;
			buttonNext.Click += new EventHandler(OnNext);
			// 
			// labelServerName
			// 
			labelServerName.AutoSize = EmbeddedDataReader.ReadInt32(10756) != 0;
			labelServerName.Location = new Point(EmbeddedDataReader.ReadInt32(10760), EmbeddedDataReader.ReadInt32(10764));
			labelServerName.Name = StringResources.ReadString(537);
			labelServerName.RightToLeft = (RightToLeft)EmbeddedDataReader.ReadInt32(10768);
			labelServerName.Size = new Size(EmbeddedDataReader.ReadInt32(10772), EmbeddedDataReader.ReadInt32(10776));
			labelServerName.TabIndex = EmbeddedDataReader.ReadInt32(10780);
			labelServerName.Text = StringResources.ReadString(16779);
			// 
			// buttonTestConnection
			// 
			buttonTestConnection.Location = new Point(EmbeddedDataReader.ReadInt32(10784), EmbeddedDataReader.ReadInt32(10788));
			buttonTestConnection.Name = StringResources.ReadString(1025);
			buttonTestConnection.Size = new Size(EmbeddedDataReader.ReadInt32(10792), EmbeddedDataReader.ReadInt32(10796));
			buttonTestConnection.TabIndex = EmbeddedDataReader.ReadInt32(10800);
			buttonTestConnection.Text = StringResources.ReadString(16806);
			buttonTestConnection.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(10804) != 0;
			buttonTestConnection.Click += new EventHandler(OnTestConnection);
			// 
			// pPanel
			// 
			pPanel.BackColor = Color.WhiteSmoke;
			pPanel.Controls.Add(labelServerName);
			pPanel.Controls.Add(buttonTestConnection);
			pPanel.Location = new Point(EmbeddedDataReader.ReadInt32(10808), EmbeddedDataReader.ReadInt32(10812));
			pPanel.Name = StringResources.ReadString(1132);
			pPanel.Size = new Size(EmbeddedDataReader.ReadInt32(10816), EmbeddedDataReader.ReadInt32(10820));
			pPanel.TabIndex = EmbeddedDataReader.ReadInt32(10824);
			pPanel.Paint += new PaintEventHandler(pPanel_Paint);
			// 
			// labelTitle
			// 
			labelTitle.BackColor = Color.Transparent;
			labelTitle.Dock = (DockStyle)EmbeddedDataReader.ReadInt32(10828);
			labelTitle.Font = new Font(StringResources.ReadString(452), EmbeddedDataReader.ReadSingle(10832), (FontStyle)EmbeddedDataReader.ReadInt32(10836), (GraphicsUnit)EmbeddedDataReader.ReadInt32(10840), (byte)EmbeddedDataReader.ReadInt32(10844));
			labelTitle.ForeColor = Color.White;
			labelTitle.Location = new Point(EmbeddedDataReader.ReadInt32(10848), EmbeddedDataReader.ReadInt32(10852));
			labelTitle.Name = StringResources.ReadString(5077);
			labelTitle.Padding = new Padding(EmbeddedDataReader.ReadInt32(10856));
			labelTitle.RightToLeft = (RightToLeft)EmbeddedDataReader.ReadInt32(10860);
			labelTitle.Size = new Size(EmbeddedDataReader.ReadInt32(10864), EmbeddedDataReader.ReadInt32(10868));
			labelTitle.TabIndex = EmbeddedDataReader.ReadInt32(10872);
			labelTitle.Text = StringResources.ReadString(16837);
			// 
			// panelBanner
			// 
			panelBanner.BackColor = Color.CornflowerBlue;
			panelBanner.Dock = (DockStyle)EmbeddedDataReader.ReadInt32(10876);
			panelBanner.Location = new Point(EmbeddedDataReader.ReadInt32(10880), EmbeddedDataReader.ReadInt32(10884));
			panelBanner.Name = StringResources.ReadString(9468);
			panelBanner.Size = new Size(EmbeddedDataReader.ReadInt32(10888), EmbeddedDataReader.ReadInt32(10892));
			panelBanner.TabIndex = EmbeddedDataReader.ReadInt32(10896);
			// 
			// TestConnectionForm
			// 
			this.AutoScaleDimensions = new SizeF(EmbeddedDataReader.ReadSingle(10900), EmbeddedDataReader.ReadSingle(10904));
			this.AutoScaleMode = (AutoScaleMode)EmbeddedDataReader.ReadInt32(10908);
			this.BackgroundImage = Resources.background;
			this.ClientSize = new Size(EmbeddedDataReader.ReadInt32(10912), EmbeddedDataReader.ReadInt32(10916));
			this.Controls.Add(pPanel);
			this.Controls.Add(labelTitle);
			this.Controls.Add(panelBanner);
			this.Controls.Add(buttonNext);
			this.Font = new Font(StringResources.ReadString(638), EmbeddedDataReader.ReadSingle(10920), (FontStyle)EmbeddedDataReader.ReadInt32(10924), (GraphicsUnit)EmbeddedDataReader.ReadInt32(10928), (byte)EmbeddedDataReader.ReadInt32(10932));
			this.FormBorderStyle = (FormBorderStyle)EmbeddedDataReader.ReadInt32(10936);
			this.MaximizeBox = EmbeddedDataReader.ReadInt32(10940) != 0;
			this.MinimizeBox = EmbeddedDataReader.ReadInt32(10944) != 0;
			this.Name = StringResources.ReadString(16864);
			this.Padding = new Padding(EmbeddedDataReader.ReadInt32(10948));
			this.RightToLeft = (RightToLeft)EmbeddedDataReader.ReadInt32(10952);
			this.StartPosition = (FormStartPosition)EmbeddedDataReader.ReadInt32(10956);
			this.Text = StringResources.ReadString(16901);
			pPanel.ResumeLayout(EmbeddedDataReader.ReadInt32(10960) != 0);
			pPanel.PerformLayout();
			this.ResumeLayout(EmbeddedDataReader.ReadInt32(10964) != 0);
		}
	}
}
