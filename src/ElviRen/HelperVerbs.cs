using System;using System.Collections;

using System.Windows.Forms;

using Microsoft.SqlServer.Management.Common;

using Microsoft.SqlServer.Management.Smo;

using Microsoft.SqlServer.Management.Smo.Wmi;
namespace ElviRen {
	public class HelperVerbs {
		public HelperVerbs() {}
		public static string InstanceName = "";
		public static Server Server = null;
		public static string ComputerName = "";
		public static Hashtable Services = null;
		public static ServerInstance Servers = null;
		public static void Initialize() {
			ManagedComputer oMc = new ManagedComputer("");
			ComputerName = oMc.Name;
			Services = new System.Collections.Hashtable();
		}
		/// <summary>
		/// Connects with Windows authentication. If Connect throws, nothing is published. On
		/// success the connection and Server are shared through fixed GlobalVariables keys.
		/// </summary>
		public static void ConnectServer() {
			ServerConnection oServerCon = new ServerConnection(InstanceName);
			oServerCon.LoginSecure = true;
			oServerCon.Connect();
			Server = new Server(oServerCon);
			WizardDriver.GlobalVariables[
				"ServerConnection"] = oServerCon;
			WizardDriver.GlobalVariables[
					"Server"] =
				Server;
		}
	}
}
