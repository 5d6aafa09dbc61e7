/*
 * Holds a fixed English message for a failed WMI instance enumeration.
 */
namespace ElviRen
{
    public class LocalizedMessages
    {
        public const string MSGWMIErrorRemoteInstancesNotSupported =
            "Unable to enumerate SQL Server instances through WMI. Use the remote connection option.";
    }
}
