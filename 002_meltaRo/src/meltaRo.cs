/*
 * Saves this state to a file, either as raw bytes or as a rendered report, with its path-like text
 * fields expressed relative to the destination. SaveToFile snapshots the six fields, rewrites each
 * non-empty one through GetRelativePath, writes the file, then puts the snapshots back.
 */
namespace App.KeyProtection
{
    using System.IO;
    using System.Runtime.CompilerServices;

    internal sealed partial class AesCipher
    {
        internal sealed partial class CryptoState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SaveToFile(string path, bool asBinary)
            {
                // The snapshots let the object keep its own paths after saving.
                string suffix = (string)Suffix;
                string header = (string)Header;
                string description = (string)Description;
                string prefix = (string)Prefix2;
                string headerPart = (string)HeaderPart;
                // Body is converted before its snapshot is taken, so the converted value stays in
                // Body after the call.
                Body = ConvertBody(Body);
                string body = (string)Body;

                // Empty fields are left alone rather than passed to GetRelativePath.
                if (GetTextLength(Suffix) > 0)
                {
                    Suffix = GetRelativePath(path, (string)Suffix);
                }

                if (GetTextLength(Header) > 0)
                {
                    Header = GetRelativePath(path, (string)Header);
                }

                if (GetTextLength(Description) > 0)
                {
                    Description = GetRelativePath(path, (string)Description);
                }

                if (GetTextLength(Prefix2) > 0)
                {
                    Prefix2 = GetRelativePath(path, (string)Prefix2);
                }

                if (GetTextLength(Body) > 0)
                {
                    Body = GetRelativePath(path, (string)Body);
                }

                if (GetTextLength(HeaderPart) > 0)
                {
                    HeaderPart = GetRelativePath(path, (string)HeaderPart);
                }

                if (asBinary)
                {
                    byte[] data = ToBytes();
                    // FileMode.Create replaces any existing file at the path.
                    FileStream stream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
                    stream.Write(data, 0, data.Length);
                    stream.Close();
                }
                else
                {
                    SaveDocument(BuildReport(false, false), path);
                }

                // The fields are restored only after the write returns normally.
                Suffix = suffix;
                Header = header;
                HeaderPart = headerPart;
                Body = body;
                Description = description;
                Prefix2 = prefix;
            }
        }
    }
}
