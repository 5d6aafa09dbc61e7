namespace ElviRen
{
    public class C9Helper
    {
        // The update's setup file, and the folder under My Documents it is unpacked in.
        public const string Setup = "Setup.exe";
        public const string SetupRelativePath = "\\ElviRen\\Setup";
    }
}
