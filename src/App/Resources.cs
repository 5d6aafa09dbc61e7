/*
 * Exposes the assembly's embedded images, one icon and one byte array as typed static properties.
 * Each one is fetched by name through a single lazily created ResourceManager, using an optional
 * culture override. Every getter passes the current Culture value to GetObject, so setting Culture
 * once changes which localized resource all later reads return. The schools bytes are the data
 * that Program.LoadSchools writes out as schools.zip and unpacks before parsing.
 */
namespace App
{
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
	internal class Resources {
		
		/// <summary>
		/// Created on the first read of ResourceManager and then reused for every lookup made by
		/// the getters below.
		/// </summary>
		private static global::System.Resources.ResourceManager resourceMan;
		
		/// <summary>
		/// Stays null until Culture is set, and a null culture makes ResourceManager lookups follow
		/// the current thread's UI culture.
		/// </summary>
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		
		/// <summary>
		/// Has no instance state, because every member is static, so no getter needs an instance.
		/// </summary>
		internal Resources() {
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				// The manager is built only on first access, and later calls return the cached
				// resourceMan.
				if (object.ReferenceEquals(resourceMan, null)) {
					// Resources are located by the base name given here, inside the assembly that
					// defines this class, rather than by this class's own namespace.
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ElviRen.Properties.Resources", typeof(Resources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture {
			get {
				// Returns null unless a caller has assigned a culture.
				return resourceCulture;
			}
			set {
				// Affects only lookups made after the assignment, because each getter reads
				// resourceCulture at call time.
				resourceCulture = value;
			}
		}
		

		internal static System.Drawing.Bitmap archive_48x48 {
			get {
				// Each image getter follows this pattern: GetObject by a fixed name with
				// resourceCulture, then a cast. A name missing from the resources gives null,
				// while a stored object of another type makes the cast throw InvalidCastException.
				object obj = ResourceManager.GetObject("archive_48x48", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap background {
			get {
				object obj = ResourceManager.GetObject("background", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap Backup {
			get {
				object obj = ResourceManager.GetObject("Backup", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		

		internal static System.Drawing.Bitmap Backup1 {
			get {
				object obj = ResourceManager.GetObject("Backup1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap Backup2 {
			get {
				object obj = ResourceManager.GetObject("Backup2", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap Backup3 {
			get {
				object obj = ResourceManager.GetObject("Backup3", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// Unlike its neighbours, this getter casts to Icon, so the stored data_preferences entry
		/// must be an icon and not a bitmap.
		/// </summary>
		internal static System.Drawing.Icon data_preferences {
			get {
				object obj = ResourceManager.GetObject("data_preferences", resourceCulture);
				return ((System.Drawing.Icon)(obj));
			}
		}
		

		internal static System.Drawing.Bitmap database_next_48x48 {
			get {
				object obj = ResourceManager.GetObject("database_next_48x48", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap database_previous_48x48 {
			get {
				object obj = ResourceManager.GetObject("database_previous_48x48", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap database_process_64x64 {
			get {
				object obj = ResourceManager.GetObject("database_process_64x64", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap DatabaseSetup {
			get {
				object obj = ResourceManager.GetObject("DatabaseSetup", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		

		internal static System.Drawing.Bitmap Exit {
			get {
				object obj = ResourceManager.GetObject("Exit", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap Globe {
			get {
				object obj = ResourceManager.GetObject("Globe", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap Globe1 {
			get {
				object obj = ResourceManager.GetObject("Globe1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		

		internal static System.Drawing.Bitmap Globe2 {
			get {
				object obj = ResourceManager.GetObject("Globe2", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap icon331 {
			get {
				object obj = ResourceManager.GetObject("icon331", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap IE2 {
			get {
				object obj = ResourceManager.GetObject("IE2", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap Install {
			get {
				object obj = ResourceManager.GetObject("Install", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		

		internal static System.Drawing.Bitmap internet {
			get {
				object obj = ResourceManager.GetObject("internet", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap internet2 {
			get {
				object obj = ResourceManager.GetObject("internet2", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap mydownloads2 {
			get {
				object obj = ResourceManager.GetObject("mydownloads2", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap mydownloads21 {
			get {
				object obj = ResourceManager.GetObject("mydownloads21", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		

		internal static System.Drawing.Bitmap Restore {
			get {
				object obj = ResourceManager.GetObject("Restore", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap Restore1 {
			get {
				object obj = ResourceManager.GetObject("Restore1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap Restore2 {
			get {
				object obj = ResourceManager.GetObject("Restore2", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		

		/// <summary>
		/// Raw bytes of the embedded schools archive. Program.LoadSchools writes them to
		/// schools.zip in the common application data folder, extracts the archive through the
		/// shell, and reads Schools.dat lines whose first two fields, split on colon or semicolon,
		/// become a numeric code and a name.
		/// </summary>
		internal static byte[] schools {
			get {
				object obj = ResourceManager.GetObject("schools", resourceCulture);
				// A null result passes through the cast unchanged, so LoadSchools would then fail
				// on Length inside its catch-all and leave Schools empty.
				return ((byte[])(obj));
			}
		}

		internal static System.Drawing.Bitmap Setup {
			get {
				object obj = ResourceManager.GetObject("Setup", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap SetupDatabase {
			get {
				object obj = ResourceManager.GetObject("SetupDatabase", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		

		internal static System.Drawing.Bitmap Update {
			// The resource key string must match the stored entry exactly, so renaming the entry
			// without changing this key makes the getter return null.
			get {
				object obj = ResourceManager.GetObject("Update", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap Wall {
			get {
				object obj = ResourceManager.GetObject("Wall", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
    }
}
