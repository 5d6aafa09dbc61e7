namespace App {
	internal class ContainerHolder {
		/// <summary>
		/// Null: a form that takes its components from here has none to dispose.
		/// </summary>
		internal static readonly System.ComponentModel.IContainer Container = null;
	}
}
