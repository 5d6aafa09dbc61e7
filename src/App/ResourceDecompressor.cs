using System;using System.IO;
namespace App {
	/// <summary>
	/// The packed string and constant resources that StringResources and EmbeddedDataReader read
	/// are not part of this source, so there is nothing here to unpack them with.
	/// </summary>
	internal class ResourceDecompressor {
		internal static byte[] Decompress(long key, Stream stream) {
			throw new NotSupportedException(
				"The packed string and constant resources are not part of this source.");
		}
	}
}
