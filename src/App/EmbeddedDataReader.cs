/*
 * Loads one embedded resource into a shared byte array on first use, then reads typed values from
 * it at byte offsets. Numbers are read directly at the offset; CopyPrefixedBlock first decodes a
 * size prefix and then copies out that many bytes.
 */
using System;
namespace App {
	using System.IO;using System.Reflection;
	internal class EmbeddedDataReader {
		internal static readonly byte[] EmbeddedBytes;
		internal readonly int Length;
		/// <summary>
		/// Runs once per type. The Base64 literal is decoded as UTF-8 to get the resource name, and
		/// whatever Decompress returns for that manifest stream becomes EmbeddedBytes.
		/// </summary>
		static EmbeddedDataReader() {
			if (EmbeddedBytes == null) {
				string resourceName = "VG9zaWZpSGVscGVyJQ==";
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
		public EmbeddedDataReader() {
		}
		internal static int ReadInt32(int
			offset) {
			// Reads four bytes in the machine's byte order, and throws when fewer than four bytes
			// remain after offset.
			return BitConverter.ToInt32(EmbeddedBytes, offset);
		}
		internal static long ReadInt64(int
			offset) {
			return BitConverter.ToInt64(EmbeddedBytes, offset);
		}
		internal static float ReadSingle(int
			offset) {
			return BitConverter.ToSingle(EmbeddedBytes, offset);
		}
		internal static double ReadDouble(int
			offset) {
			return BitConverter.ToDouble(EmbeddedBytes, offset);
		}
		internal static void CopyPrefixedBlock(Array
			destination, int offset) {
			int length = 0;
			// A prefix byte 0xxxxxxx holds a length of 0–127. A byte 10xxxxxx plus one more byte
			// holds 14 bits, and 11xxxxxx plus three more bytes holds 30 bits. For example, 0x81
			// 0x2C gives (1 << 8) | 0x2C = 300, with the data starting at offset + 2.
			if ((EmbeddedBytes[offset] & 0x80) == 0) {
				length =
					EmbeddedBytes[offset];
				offset++;
			}
			else if ((EmbeddedBytes[offset] &
			          0x40) == 0) {
				length =
					(EmbeddedBytes[offset] &
					 ~0x80) << 8;
				length |=
					EmbeddedBytes[offset +
					              1];
				offset += 2;
			}
			else {
				length =
					(EmbeddedBytes[offset] &
					 ~0xC0) << 24;
				length |=
					EmbeddedBytes[offset +
					              1] << 16;
				length |=
					EmbeddedBytes[offset +
					              2] << 8;
				length |=
					EmbeddedBytes[offset +
					              3];
				offset += 4;
			}
			// A zero length copies nothing. Otherwise destination must be a primitive array of at
			// least length bytes, or BlockCopy throws.
			if (length < 1) return;
			Buffer.BlockCopy(EmbeddedBytes,
				offset, destination, 0,
				length);
		}
	}
}
