/*
 * Fixed English messages that show a server name and whether connecting to that server worked.
 */
namespace ElviRen
{
    public class resx
    {
        public const string ServerName = "Server name: ";
        public const string ConnectError = "Unable to connect to the database server.";
        public const string ConnectSuccess = "The connection to the database server succeeded.";
    }
}
