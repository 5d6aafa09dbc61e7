namespace App {
	internal class StringArrayHolder {
		/// <summary>
		/// Null: the wizard is started with no arguments.
		/// </summary>
		internal static readonly string[] Names = null;
	}
}
