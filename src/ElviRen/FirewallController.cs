/*
 * Keeps one firewall profile object, taken when OpenCurrentProfile runs, and sends every read,
 * setting change and application grant through it. Only AddApplication checks that the profile was
 * opened; the other methods use it directly.
 */
using System;
using NetFwTypeLib;

namespace ElviRen
{
	/// <summary>
	/// Reads and changes the current firewall profile, and lets applications through it.
	/// OpenCurrentProfile must be called first.
	/// </summary>
	public class FirewallController
	{
		public enum OperationOutcome
		{
			NO_ERROR,
			PROFILE_NOT_OPENED
		}

		private FirewallProfile profile;

		public void OpenCurrentProfile()
		{
			profile = new FirewallManager().CurrentProfile;
		}

		public void GetFirewallEnabled(ref bool enabled)
		{
			enabled = profile.FirewallEnabled;
		}

		public void SetExceptionsNotAllowed(bool notAllowed)
		{
			profile.ExceptionsNotAllowed = notAllowed;
		}

		/// <summary>
		/// Returns PROFILE_NOT_OPENED before touching a null profile; otherwise adds an enabled
		/// entry for the given executable path and display name.
		/// </summary>
		public OperationOutcome AddApplication(string path, string name)
		{
			if (profile == null)
			{
				return OperationOutcome.PROFILE_NOT_OPENED;
			}
			AuthorizedApplication application = new AuthorizedApplication();
			application.ProcessImageFileName = path;
			application.Name = name;
			application.Enabled = true;
			profile.AuthorizedApplications.Add(application);
			return OperationOutcome.NO_ERROR;
		}
	}
}
