/*
 * Offers a choice between local and remote setup as one wizard step. ShowWizardForm lists local
 * SQL Server instances through SMO's WMI ManagedComputer, maps each instance's network name to its
 * SQL Server service name, and stores that table in WizardDriver.GlobalVariables before showing
 * the form modally. If enumeration fails or finds nothing, the remote option is hidden and
 * disabled and an error text is shown. After OK, the caller reads NextState, which btnNext_Click
 * sets from the checked option.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Smo.Wmi;

using App;

namespace ElviRen
{
	/// <summary>
	/// Setup Type Form.
	/// </summary>
	public class SetupTypeForm : Form, IWizardForm
	{

		#region Private Fields

		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.RadioButton rdLocal;
		private System.Windows.Forms.RadioButton rdRemote;
		private System.Windows.Forms.Label lblWMIError;
		private System.Windows.Forms.Panel pnlHeader;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Panel pnlBody;

		private WizardStates _nextState = WizardStates.Finish;

		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Constructor and Destructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public SetupTypeForm()
		{
			InitializeComponent();
			// Blanks the designer text so the label stays empty unless enumeration fails.
			lblWMIError.Text = "";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Show this form.
		/// </summary>
		/// <returns></returns>
		public DialogResult ShowWizardForm()
		{
			rdRemote.Visible = EmbeddedDataReader.ReadInt32(11776) != 0;

			ManagedComputer mc = new ManagedComputer("");
			string cn = mc.Name;

			Hashtable instanceNodeNetName = new Hashtable();

			ServerInstance[] serverInstances;
			Service[] services;

			try
			{
				if (mc.ServerInstances.Count == 0)
				{
					MessageBox.Show("Unable to enumerate local SQL Server Instances - try using remote connection option.\n Installer may default to instance SQL01, Please ensure that instance name used during the installation is correct.");
					// The chained assignment sets all three to false: remote is hidden and
					// disabled, and local is unchecked.
					rdRemote.Visible = rdLocal.Checked = rdRemote.Enabled = false;
				}
				else
				{
					serverInstances = new ServerInstance[mc.ServerInstances.Count];
					mc.ServerInstances.CopyTo(serverInstances, 0);
					services = new Service[mc.Services.Count];
					mc.Services.CopyTo(services, 0);

					foreach (ServerInstance serverInstance in serverInstances)
					{
						string mcName = cn;
						// Example: machine "HOST" with instance "SQL01" gives "HOST\SQL01"; the
						// default instance has an empty name and keeps "HOST".
						if (serverInstance.Name != string.Empty) mcName += @"\" + serverInstance.Name;

						foreach (Service service in services)
						{
							if (service.Type == ManagedServiceType.SqlServer)
							{
								if (IsInstanceService(service.Name, serverInstance.Name))
								{
									// Hashtable.Add throws on a duplicate key, and that exception
									// would reach the catch below with the table partly filled.
									instanceNodeNetName.Add(mcName, service.Name);
								}
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				// Any enumeration exception takes the same path as finding no instances, but shows
				// no message box.
				rdRemote.Visible = rdLocal.Checked = rdRemote.Enabled = false;
			}

			if (!rdRemote.Enabled)
			{
				lblWMIError.Text = LocalizedMessages.MSGWMIErrorRemoteInstancesNotSupported;
			}

			// Stored even when empty or partial, so later steps always find the key.
			WizardDriver.GlobalVariables["InstanceCollection"] = instanceNodeNetName;

			// Process user choice.
			if (ShowDialog() != DialogResult.OK)
				return DialogResult.Cancel;
			else
				return DialogResult.OK;
		}

		/// <summary>
		/// True only for the instance's own SQL Server service: MSSQLSERVER for the default
		/// instance, MSSQL$name for a named one.
		/// </summary>
		internal static bool IsInstanceService(string serviceName, string instanceName)
		{
			// Example: instance "SQL01" matches "MSSQL$SQL01"; instance "" matches "MSSQLSERVER"
			// and also "MSSQL$".
			return serviceName == "MSSQL$" + instanceName || serviceName == (instanceName == string.Empty ? "MSSQLSERVER" : instanceName);
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// The next form state.
		/// </summary>
		public WizardStates NextState
		{
			get { return _nextState; }
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Moves on to the step that matches the chosen setup type.
		/// </summary>
		private void btnNext_Click(object sender, EventArgs e)
		{
			// Records this step on the shared step stack before the next one is chosen.
			WizardDriver.Steps.Push(WizardStates.SetupType);
			// With neither option checked, _nextState keeps its previous value, which is
			// Finish on first use.
			if (rdLocal.Checked) _nextState = WizardStates.GetInstance;
			// Both options sit in the same panel, so at most one is checked and this check cannot
			// override the local choice.
			if (rdRemote.Checked) _nextState = WizardStates.GetServer;
			// Setting DialogResult closes the modal dialog, so ShowWizardForm returns OK.
			DialogResult = DialogResult.OK;
		}

		#endregion

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.btnNext = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.rdLocal = new System.Windows.Forms.RadioButton();
			this.rdRemote = new System.Windows.Forms.RadioButton();
			this.lblWMIError = new System.Windows.Forms.Label();
			this.pnlHeader = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.pnlBody = new System.Windows.Forms.Panel();
			this.pnlBody.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnNext
			// 
			this.btnNext.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(11896), EmbeddedDataReader.ReadInt32(11900));
			this.btnNext.Name = StringResources.ReadString(910);
			this.btnNext.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(11904), EmbeddedDataReader.ReadInt32(11908));
			this.btnNext.TabIndex = EmbeddedDataReader.ReadInt32(11912);
			this.btnNext.Text = StringResources.ReadString(925);
			this.btnNext.UseCompatibleTextRendering = EmbeddedDataReader.ReadInt32(11916) != 0;
			this.btnNext.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(11920) != 0;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = (System.Windows.Forms.DialogResult)EmbeddedDataReader.ReadInt32(11924);
			this.btnCancel.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(11928), EmbeddedDataReader.ReadInt32(11932));
			this.btnCancel.Name = StringResources.ReadString(463);
			this.btnCancel.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(11936), EmbeddedDataReader.ReadInt32(11940));
			this.btnCancel.TabIndex = EmbeddedDataReader.ReadInt32(11944);
			this.btnCancel.Text = StringResources.ReadString(482);
			this.btnCancel.UseCompatibleTextRendering = EmbeddedDataReader.ReadInt32(11948) != 0;
			this.btnCancel.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(11952) != 0;
			// 
			// rdLocal
			// 
			this.rdLocal.AutoSize = EmbeddedDataReader.ReadInt32(11956) != 0;
			this.rdLocal.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(11960), EmbeddedDataReader.ReadInt32(11964));
			this.rdLocal.Name = StringResources.ReadString(17746);
			this.rdLocal.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(11968), EmbeddedDataReader.ReadInt32(11972));
			this.rdLocal.TabIndex = EmbeddedDataReader.ReadInt32(11976);
			this.rdLocal.Text = StringResources.ReadString(17771);
			this.rdLocal.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(11980) != 0;
			// 
			// rdRemote
			// 
			this.rdRemote.AutoSize = EmbeddedDataReader.ReadInt32(11984) != 0;
			this.rdRemote.Checked = EmbeddedDataReader.ReadInt32(11988) != 0;
			this.rdRemote.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(11992), EmbeddedDataReader.ReadInt32(11996));
			this.rdRemote.Name = StringResources.ReadString(17812);
			this.rdRemote.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(12000), EmbeddedDataReader.ReadInt32(12004));
			this.rdRemote.TabIndex = EmbeddedDataReader.ReadInt32(12008);
			this.rdRemote.TabStop = EmbeddedDataReader.ReadInt32(12012) != 0;
			this.rdRemote.Text = StringResources.ReadString(17833);
			this.rdRemote.UseVisualStyleBackColor = EmbeddedDataReader.ReadInt32(12016) != 0;
			// 
			// lblWMIError
			// 
			this.lblWMIError.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(12020), EmbeddedDataReader.ReadInt32(12024));
			this.lblWMIError.Name = StringResources.ReadString(537);
			this.lblWMIError.RightToLeft = (System.Windows.Forms.RightToLeft)EmbeddedDataReader.ReadInt32(12028);
			this.lblWMIError.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(12032), EmbeddedDataReader.ReadInt32(12036));
			this.lblWMIError.TabIndex = EmbeddedDataReader.ReadInt32(12040);
			this.lblWMIError.Text = StringResources.ReadString(7404);
			// 
			// pnlHeader
			// 
			this.pnlHeader.BackColor = System.Drawing.Color.CornflowerBlue;
			this.pnlHeader.Dock = (System.Windows.Forms.DockStyle)EmbeddedDataReader.ReadInt32(12044);
			this.pnlHeader.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(12048), EmbeddedDataReader.ReadInt32(12052));
			this.pnlHeader.Name = StringResources.ReadString(1075);
			this.pnlHeader.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(12056), EmbeddedDataReader.ReadInt32(12060));
			this.pnlHeader.TabIndex = EmbeddedDataReader.ReadInt32(12064);
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle.Dock = (System.Windows.Forms.DockStyle)EmbeddedDataReader.ReadInt32(12068);
			this.lblTitle.Font = new System.Drawing.Font(StringResources.ReadString(452), EmbeddedDataReader.ReadSingle(12072), (System.Drawing.FontStyle)EmbeddedDataReader.ReadInt32(12076), (System.Drawing.GraphicsUnit)EmbeddedDataReader.ReadInt32(12080), (byte)EmbeddedDataReader.ReadInt32(12084));
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(12088), EmbeddedDataReader.ReadInt32(12092));
			this.lblTitle.Name = StringResources.ReadString(1059);
			this.lblTitle.Padding = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(12096));
			this.lblTitle.RightToLeft = (System.Windows.Forms.RightToLeft)EmbeddedDataReader.ReadInt32(12100);
			this.lblTitle.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(12104), EmbeddedDataReader.ReadInt32(12108));
			this.lblTitle.TabIndex = EmbeddedDataReader.ReadInt32(12112);
			this.lblTitle.Text = StringResources.ReadString(17904);
			// 
			// pnlBody
			// 
			this.pnlBody.BackColor = System.Drawing.Color.WhiteSmoke;
			this.pnlBody.Controls.Add(this.rdLocal);
			this.pnlBody.Controls.Add(this.rdRemote);
			this.pnlBody.Controls.Add(this.lblWMIError);
			this.pnlBody.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(12116), EmbeddedDataReader.ReadInt32(12120));
			this.pnlBody.Name = StringResources.ReadString(1132);
			this.pnlBody.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(12124), EmbeddedDataReader.ReadInt32(12128));
			this.pnlBody.TabIndex = EmbeddedDataReader.ReadInt32(12132);
			// 
			// SetupTypeForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(EmbeddedDataReader.ReadSingle(12136), EmbeddedDataReader.ReadSingle(12140));
			this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)EmbeddedDataReader.ReadInt32(12144);
			this.BackgroundImage = Resources.background;
			this.ClientSize = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(12148), EmbeddedDataReader.ReadInt32(12152));
			this.Controls.Add(this.pnlBody);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.pnlHeader);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnNext);
			this.Font = new System.Drawing.Font(StringResources.ReadString(638), EmbeddedDataReader.ReadSingle(12156), (System.Drawing.FontStyle)EmbeddedDataReader.ReadInt32(12160), (System.Drawing.GraphicsUnit)EmbeddedDataReader.ReadInt32(12164), (byte)EmbeddedDataReader.ReadInt32(12168));
			this.FormBorderStyle = (System.Windows.Forms.FormBorderStyle)EmbeddedDataReader.ReadInt32(12172);
			this.MaximizeBox = EmbeddedDataReader.ReadInt32(12176) != 0;
			this.MinimizeBox = EmbeddedDataReader.ReadInt32(12180) != 0;
			this.Name = StringResources.ReadString(17937);
			this.Padding = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(12184));
			this.RightToLeft = (System.Windows.Forms.RightToLeft)EmbeddedDataReader.ReadInt32(12188);
			this.StartPosition = (System.Windows.Forms.FormStartPosition)EmbeddedDataReader.ReadInt32(12192);
			this.Text = StringResources.ReadString(17904);
			this.pnlBody.ResumeLayout(EmbeddedDataReader.ReadInt32(12196) != 0);
			this.pnlBody.PerformLayout();
			this.ResumeLayout(EmbeddedDataReader.ReadInt32(12200) != 0);
		}

		#endregion

	}
}
