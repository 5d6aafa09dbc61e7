// Stands in for the Windows Firewall COM library: a plain stand-in that holds the firewall's state
// in memory, with only the members ElviRen.FirewallController uses.
using System.Collections.Generic;

namespace NetFwTypeLib
{
	public class FirewallManager
	{
		// One profile per process, shared by every manager, as the machine has one firewall.
		private static readonly FirewallProfile currentProfile = new FirewallProfile();

		public FirewallProfile CurrentProfile
		{
			get
			{
				return currentProfile;
			}
		}
	}

	public class FirewallProfile
	{
		private readonly AuthorizedApplications applications = new AuthorizedApplications();

		public bool FirewallEnabled { get; set; } = true;

		public bool ExceptionsNotAllowed { get; set; }

		public AuthorizedApplications AuthorizedApplications
		{
			get
			{
				return applications;
			}
		}
	}

	public class AuthorizedApplications
	{
		private readonly Dictionary<string, AuthorizedApplication> byImage = new Dictionary<string, AuthorizedApplication>();

		/// <summary>
		/// An application already listed under the same image file is replaced.
		/// </summary>
		public void Add(AuthorizedApplication application)
		{
			byImage[application.ProcessImageFileName] = application;
		}
	}

	public class AuthorizedApplication
	{
		public string ProcessImageFileName { get; set; }

		public string Name { get; set; }

		public bool Enabled { get; set; }
	}
}
