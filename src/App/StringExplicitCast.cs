/*
 * Casts any object to string; null stays null, and other non-string values throw.
 */
namespace App {
	internal class StringExplicitCast {
		internal static string ToText(object value) {
			return (string)value;
		}
	}
}
