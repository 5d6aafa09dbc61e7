/*
 * Writes three lines to text.txt through Encryptor, reads them back with Decryptor until ReadLine
 * returns null, and prints each one; any exception's message is printed instead.
 */
using System;
using System.Security.Cryptography;

namespace ElviRen
{
	/// <summary>
	/// Summary description for CryptoTest.
	/// </summary>
	public class EncryptTest
	{
		public EncryptTest()
		{
		}

		public void CryptTest()
		{
			try 
			{
				Encryptor e = new Encryptor("text.txt");

				e.WriteLine("Hello World.");
				e.WriteLine("Milky Way");
				e.WriteLine("Stars.");
				// Closing flushes the writer and crypto stream into the file before Decryptor
				// opens it.
				e.Close();

				Decryptor d = new Decryptor("text.txt");
				string s;

				while ((s = d.ReadLine()) != null)
				{
					System.Console.WriteLine(s);
				}
				d.Close();
			} 
			catch (Exception e) 
			{
				System.Console.WriteLine(e.Message);
			}
		}
	}
}
