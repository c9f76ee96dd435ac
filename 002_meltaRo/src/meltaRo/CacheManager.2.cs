using System.IO;
using System.Runtime.CompilerServices;

namespace HardwareIdentity
{
    internal sealed partial class CacheManager
    {
        internal sealed partial class LicenseReader
        {
            public object PendingTitle;
            public object LastUrl;
            public object AuthorName;
            public object Description;
            public object FooterPart;
            public object Caption;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void WriteFile(string filePath, bool asBinary)
            {
                string caption = (string)Caption;
                string pendingTitle = (string)PendingTitle;
                string lastUrl = (string)LastUrl;
                string authorName = (string)AuthorName;
                string description = (string)Description;
                FooterPart = NormalizeFooter(FooterPart);
                string footerPart = (string)FooterPart;

                if (TextLength(Caption) > 0)
                {
                    Caption = ExtractRelativePath(filePath, (string)Caption);
                }
                if (TextLength(PendingTitle) > 0)
                {
                    PendingTitle = ExtractRelativePath(filePath, (string)PendingTitle);
                }
                if (TextLength(LastUrl) > 0)
                {
                    LastUrl = ExtractRelativePath(filePath, (string)LastUrl);
                }
                if (TextLength(AuthorName) > 0)
                {
                    AuthorName = ExtractRelativePath(filePath, (string)AuthorName);
                }
                if (TextLength(FooterPart) > 0)
                {
                    FooterPart = ExtractRelativePath(filePath, (string)FooterPart);
                }
                if (TextLength(Description) > 0)
                {
                    Description = ExtractRelativePath(filePath, (string)Description);
                }

                if (asBinary)
                {
                    byte[] data = SerializeToBytes();
                    FileStream stream = new FileStream(filePath, FileMode.Create, FileAccess.ReadWrite);
                    stream.Write(data, 0, data.Length);
                    stream.Dispose();
                }
                else
                {
                    SaveReport(BuildReport(false, false), filePath);
                }

                Caption = caption;
                PendingTitle = pendingTitle;
                Description = description;
                FooterPart = footerPart;
                LastUrl = lastUrl;
                AuthorName = authorName;
            }
        }
    }
}
