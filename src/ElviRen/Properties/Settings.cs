/*
 * Provides one shared, synchronized instance of the generated application settings class through
 * Default, so every caller reads and writes the same settings object.
 */
namespace ElviRen.Properties
{
	
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
	internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
		public Settings() {
		}
		/// <summary>
		/// Synchronized wraps the new instance so that access from several threads is serialized.
		/// </summary>
		private static global::ElviRen.Properties.Settings defaultInstance = ((global::ElviRen.Properties.Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new global::ElviRen.Properties.Settings())));
		
		public static global::ElviRen.Properties.Settings Default {
			get {
				return defaultInstance;
			}
		}
	}
}
