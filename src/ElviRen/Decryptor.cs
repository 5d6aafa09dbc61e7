using System;
using System.IO;
using System.Security.Cryptography;

namespace ElviRen
{
	/// <summary>
	/// Reads a file written by Encryptor, with the same Rijndael key and IV.
	/// </summary>
	public class Decryptor
	{
		private FileStream fin;
		private CryptoStream decStream;
		private StreamReader sReader;

		public Decryptor(string path)
		{
			fin = new FileStream(path, FileMode.Open, FileAccess.Read);
			decStream = new CryptoStream(fin, new RijndaelManaged().CreateDecryptor(Encryptor.Key, Encryptor.IV), CryptoStreamMode.Read);
			sReader = new StreamReader(decStream);
		}

		/// <summary>
		/// Reads the next decrypted line, or null at the end of the file.
		/// </summary>
		public string ReadLine()
		{
			return sReader.ReadLine();
		}

		/// <summary>
		/// Closing the streams.
		/// </summary>
		public void Close()
		{
			sReader.Close();
			decStream.Close();
			fin.Close();
		}
	}
}
