/*
 * Loads a second resource the same way EmbeddedDataReader loads its own, but each entry is a
 * length-prefixed string. The string is returned interned, so repeated reads at one offset yield
 * the same instance.
 */
using System;using System.IO;using System.Reflection;
#pragma warning disable 1591
namespace App {
	internal class StringResources {
		internal static readonly byte[] EmbeddedBytes;
		/// <summary>
		/// Runs once per type and fills an array separate from EmbeddedDataReader's.
		/// </summary>
		static StringResources() {
			if (EmbeddedBytes == null) {
				string resourceName = "VG9zaWZpSGVscGVyJA==";
				byte[] nameBytes =
					Convert.FromBase64String(resourceName);
				resourceName =
					System.Text.Encoding.UTF8.GetString(nameBytes, 0,
						nameBytes.Length);
				Stream stream =
					Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
				EmbeddedBytes =
					ResourceDecompressor.Decompress(97L,
						stream);
			}
		}
		public StringResources() {
		}
		internal static string ReadString(int
			offset) {
			int length = 0;
			// The prefix uses the same 1-, 2- or 4-byte layout as CopyPrefixedBlock, and the
			// decoded length counts bytes, not characters.
			if ((EmbeddedBytes[offset] & 0x80) == 0) {
				length =
					EmbeddedBytes[offset];
				offset++;
			}
			else if ((EmbeddedBytes[offset] &
			          0x40) == 0) {
				length =
					(EmbeddedBytes[offset] &
					 ~0x80) <<
					8;
				length |=
					EmbeddedBytes[offset +
					              1];
				offset += 2;
			}
			else {
				length =
					(EmbeddedBytes[offset] &
					 ~0xC0) <<
					24;
				length |=
					EmbeddedBytes[offset +
					              1] <<
					16;
				length |=
					EmbeddedBytes[offset +
					              2] <<
					8;
				length |=
					EmbeddedBytes[offset +
					              3];
				offset += 4;
			}
			if (length < 1) return string.Empty;
			// Encoding.Unicode is UTF-16 little-endian, so a length of 10 yields 5 characters.
			string text =
				System.Text.Encoding.Unicode.GetString(EmbeddedBytes,
					offset, length);
			return string.Intern(text);
		}
	}
}
#pragma warning restore 1591
