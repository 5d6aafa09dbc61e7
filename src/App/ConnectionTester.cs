/*
 * Tries to open and close a SQL Server connection built from a wizard global value and the
 * database name, and records the outcome in a shared static flag whose values come from embedded
 * data.
 */
using System;
using System.Data.SqlClient;
using ElviRen;

namespace App
{
	internal class ConnectionTester
	{
		public static bool ConnectionVerified;

		static ConnectionTester()
		{
			ConnectionTester.ConnectionVerified = ((EmbeddedDataReader.ReadInt32(8380) != 0));
		}

		public static void TestConnection()
		{
			// Reset to the failure-path value first, so a throwing attempt leaves the same result
			// as the catch block.
			ConnectionTester.ConnectionVerified = ((EmbeddedDataReader.ReadInt32(8372) != 0));
			string text = StringExplicitCast.ToText(WizardDriver.GlobalVariables[StringResources.ReadString(2561)]);
			string connectionString = string.Format(StringResources.ReadString(10669), text, WizardDriver.DatabaseName);
			SqlConnection sqlConnection = new SqlConnection(connectionString);
			try
			{
				sqlConnection.Open();
				sqlConnection.Close();
				sqlConnection.Dispose();
				// Reached only when Open succeeded.
				ConnectionTester.ConnectionVerified = ((EmbeddedDataReader.ReadInt32(8376) != 0));
			}
			catch (Exception)
			{
				ConnectionTester.ConnectionVerified = ((EmbeddedDataReader.ReadInt32(8372) != 0));
				try
				{
					// Any error from this cleanup Close is swallowed, so the method does not
					// throw.
					sqlConnection.Close();
				}
				catch
				{
				}
			}
		}
	}
}
