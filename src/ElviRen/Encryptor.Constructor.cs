using System;
using System.IO;
using System.Security.Cryptography;

namespace ElviRen
{
	public partial class Encryptor
	{
		/// <summary>
		/// Creates the file, replacing any file of that name, and opens it for encrypted writing.
		/// </summary>
		public Encryptor(string path)
		{
			fout = new FileStream(path, FileMode.Create, FileAccess.Write);
			encStream = new CryptoStream(fout, new RijndaelManaged().CreateEncryptor(Key, IV), CryptoStreamMode.Write);
			sWriter = new StreamWriter(encStream);
		}
	}
}
