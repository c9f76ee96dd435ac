namespace App.Kiosk
{
    // The preferences format version written into a project's preferences row (Version, 8 characters).
    static class PrefVersion
    {
        public const string Version = "3.1.3";
    }
}
