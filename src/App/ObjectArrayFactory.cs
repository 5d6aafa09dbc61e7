/*
 * Returns a new object array of the requested length, every slot null; a negative length throws.
 */
namespace App {
	internal class ObjectArrayFactory {
		internal static object[] CreateObjectArray(int length) {
			return new object[length];
		}
	}
}
