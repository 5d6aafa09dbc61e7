using System;
using System.IO;
using System.Security.Cryptography;

namespace ElviRen
{
	/// <summary>
	/// Encrypts a file using Rijndael algorithm.
	/// </summary>
	public partial class Encryptor
	{
		private FileStream fout;
		private CryptoStream encStream;
		private StreamWriter sWriter;
		internal static readonly byte[] Key = new byte[32];
		internal static readonly byte[] IV = new byte[16];

		/// <summary>
		/// Writes a line into the file after encrypting it.
		/// </summary>
		public void WriteLine(string s)
		{
			try 
			{
				sWriter.WriteLine(s);
			}
			catch (Exception e) 
			{
				// A failed write closes all streams before rethrowing, so this instance can't
				// write again.
				Close();
				throw e;
			}
		}

		/// <summary>
		/// Closing the streams.
		/// </summary>
		public void Close()
		{
			// Writer closes first so buffered text reaches the CryptoStream before the file
			// closes.
			sWriter.Close();
			encStream.Close();
			fout.Close();
		}
	}
}
