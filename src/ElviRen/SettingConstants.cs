namespace ElviRen
{
    public class SettingConstants
    {
        // Keys of WizardDriver.GlobalVariables.
        public const string COMMANDLINEARGUMENTS = "CommandLineArguments";
        public const string SERVERNAME = "ServerName";

        // {0} is the server, {1} the database.
        public const string OfflineConStr = "Data Source={0};Initial Catalog={1};Integrated Security=True";
    }
}
