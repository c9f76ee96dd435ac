// The obfuscator's string-table accessors, under the names the data and store classes call them by.
// Each one reads the program's one string table, meltaRo.StringBlob.
namespace Resources2
{
    internal static partial class StringTable
    {
        internal static string TQAOyyL3Eq(int id)
        {
            return meltaRo.StringBlob.Get(id);
        }

        internal static string Get(int id)
        {
            return meltaRo.StringBlob.Get(id);
        }

        internal static string Lookup(int id)
        {
            return meltaRo.StringBlob.Get(id);
        }
    }

    internal static partial class ResourceStrings
    {
        internal static string GetString(int id)
        {
            return meltaRo.StringBlob.Get(id);
        }
    }
}

namespace StringResources
{
    internal static partial class ResourceTable
    {
        internal static string Get(int id)
        {
            return meltaRo.StringBlob.Get(id);
        }
    }
}

namespace meltaRo
{
    internal static partial class ResourceStrings
    {
        internal static string GetString(int id)
        {
            return StringBlob.Get(id);
        }
    }
}
