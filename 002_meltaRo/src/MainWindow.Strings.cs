namespace meltaRo
{
    // The obfuscator's string-table accessors, under the names the MainWindow pieces call them by.
    // Each one reads the program's one string table, meltaRo.StringBlob.
    public partial class MainWindow
    {
        internal static string GetString(int id)
        {
            return StringBlob.Get(id);
        }

        internal static string LookupString(int id)
        {
            return StringBlob.Get(id);
        }

        internal static string LoadString(int id)
        {
            return StringBlob.Get(id);
        }

        internal static string DecodeString(int id)
        {
            return StringBlob.Get(id);
        }

        internal static string GetResourceString(int id)
        {
            return StringBlob.Get(id);
        }

        // DecryptString(object) is the App cipher (MainWindow.StartupWrappers.cs); a string id takes this overload.
        internal static string DecryptString(int id)
        {
            return StringBlob.Get(id);
        }
    }

    // The string table under the obfuscator's field names.
    internal static class Strings
    {
        internal static string _67768 { get { return StringBlob.Get(67768); } }
        internal static string _68134 { get { return StringBlob.Get(68134); } }
        internal static string _68156 { get { return StringBlob.Get(68156); } }
        internal static string _68266 { get { return StringBlob.Get(68266); } }
        internal static string _72284 { get { return StringBlob.Get(72284); } }
        internal static string _75210 { get { return StringBlob.Get(75210); } }
        internal static string _75252 { get { return StringBlob.Get(75252); } }
        internal static string _75264 { get { return StringBlob.Get(75264); } }
        internal static string _75280 { get { return StringBlob.Get(75280); } }
        internal static string _75292 { get { return StringBlob.Get(75292); } }
        internal static string _75308 { get { return StringBlob.Get(75308); } }
        internal static string _81714 { get { return StringBlob.Get(81714); } }
        internal static string _83748 { get { return StringBlob.Get(83748); } }
        internal static string _83760 { get { return StringBlob.Get(83760); } }
        internal static string _84416 { get { return StringBlob.Get(84416); } }
        internal static string _84446 { get { return StringBlob.Get(84446); } }
        internal static string _84470 { get { return StringBlob.Get(84470); } }
        internal static string _84494 { get { return StringBlob.Get(84494); } }
        internal static string _84508 { get { return StringBlob.Get(84508); } }
        internal static string _84516 { get { return StringBlob.Get(84516); } }
        internal static string _84524 { get { return StringBlob.Get(84524); } }
    }
}
