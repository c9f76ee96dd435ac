using System;
using System.Collections;
using System.IO;
using System.Runtime.CompilerServices;
using Products;

namespace App.KeyProtection
{
    internal sealed partial class AesCipher
    {
        internal sealed partial class CryptoState
        {
            internal object ErrorState;
            public bool IsActive2;
            public bool AllowsOffline;
            public bool AllowsExport;
            public bool AllowsSync;
            public int MaxLength;
            public int Columns;
            public bool IsDeleted;
            public bool IsDefault;
            public object Factory;
            public bool IsArchived;
            public bool IsDirty2;
            public object Container;
            public object ErrorDetails;
            public bool HasSupport;
            public DateTime CreatedOn;
            public bool IsSigned;
            public AnchorStyle Direction;
            public int Depth;
            public object Fields;
            internal object IconData;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ExportDocument BuildDocument()
            {
                ExportDocument document = new ExportDocument();
                ConfigEntry entry = new ConfigEntry("authorizationdata");

                string text = "";
                byte[] errorBytes = (byte[])ErrorState;
                for (int i = 0; i < errorBytes.Length; i++)
                {
                    text += errorBytes[i].ToString("X2");
                }
                entry.Add("bookmark", text, "");
                entry.Add("equationtablenumberinheadings", HasSupport.ToString(), "");
                entry.Add("bookmarkdate", string.Concat(CreatedOn.Year.ToString("0000"), CreatedOn.Month.ToString("00"), CreatedOn.Day.ToString("00")), "");
                entry.Add("settings.compatibility.compatibilityvisio", IsDirty2.ToString(), "");
                entry.Add("isactive2", IsActive2.ToString(), "");
                entry.Add("backgroundparsing", AllowsOffline.ToString(), "");
                entry.Add("applyopaquepictureslides", AllowsExport.ToString(), "");
                entry.Add("hyperlinksbase", AllowsSync.ToString(), "");
                entry.Add("usefilewatchsettings", IsSigned.ToString(), "");
                entry.Add("direction", ((object)Direction).ToString(), "");
                entry.Add("nonembeddedfonts", Depth.ToString(), "");
                entry.Add("tittletext", IsDeleted.ToString(), "");
                Factory = new KeyStore().GetKeyBytes();
                entry.Add("factory", Convert.ToBase64String((byte[])Factory), "");
                entry.Add("samplesizeinthousands", IsDefault.ToString(), "");
                entry.Add("hiddenslides", IsArchived.ToString(), "");
                entry.Add("embeddedfontnames", MaxLength.ToString(), "");
                entry.Add("caltholeplanefonts", Columns.ToString(), "");

                MemoryStream memoryStream = new MemoryStream();
                StreamWriter streamWriter = new StreamWriter(memoryStream);
                WriteTo(Container, streamWriter);
                byte[] containerBytes = memoryStream.ToArray();
                string containerText = "";
                for (int i = 0; i < containerBytes.Length; i++)
                {
                    containerText += containerBytes[i].ToString("X2");
                }
                streamWriter.Flush();
                memoryStream.Close();
                entry.Add("hyperlinksbase", containerText, "");
                entry.Add("annotationsauthorlabel", ErrorDetails, "");

                string path = "";
                IDictionaryEnumerator dictionaryEnumerator = ((IDictionary)Fields).GetEnumerator();
                while (dictionaryEnumerator.MoveNext())
                {
                    string[] parts = new string[5];
                    parts[0] = path;
                    parts[1] = dictionaryEnumerator.Key.ToString().Replace(".", "").Replace("=", ";");
                    parts[2] = "=";
                    parts[3] = dictionaryEnumerator.Value.ToString().Replace(".", "").Replace("=", ";");
                    parts[4] = "=";
                    path = string.Concat(parts);
                }
                path = path.Replace("Path2=", "\r\n");
                entry.Add("path", path, "");

                document.Entries.Add(entry);
                return document;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public byte[] ToBytes()
            {
                ExportDocument document = BuildReport(false, false);
                MemoryStream memoryStream = new MemoryStream();
                StreamWriter streamWriter = new StreamWriter(memoryStream);
                WriteTo(document, streamWriter);
                AesCipher cipher = new AesCipher();
                return cipher.Encrypt(memoryStream, true);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public byte[] EncodeBytes()
            {
                ExportDocument document = BuildReport(true, false);
                MemoryStream memoryStream = new MemoryStream();
                StreamWriter streamWriter = new StreamWriter(memoryStream);
                WriteTo(document, streamWriter);
                AesCipher cipher = new AesCipher();
                return cipher.Encrypt(memoryStream, true);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public byte[] EncodeReportBytes()
            {
                ExportDocument document = BuildReport(false, true);
                MemoryStream memoryStream = new MemoryStream();
                StreamWriter streamWriter = new StreamWriter(memoryStream);
                WriteTo(document, streamWriter);
                AesCipher cipher = new AesCipher();
                return cipher.Encrypt(memoryStream, true);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public byte[] BuildBytes()
            {
                ExportDocument document = BuildDocument();
                MemoryStream memoryStream = new MemoryStream();
                StreamWriter streamWriter = new StreamWriter(memoryStream);
                WriteTo(document, streamWriter);
                AesCipher cipher = new AesCipher();
                return cipher.Encrypt(memoryStream, true);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static byte[] SerializeObject(object value)
            {
                MemoryStream memoryStream = new MemoryStream();
                StreamWriter streamWriter = new StreamWriter(memoryStream);
                WriteTo(value, streamWriter);
                AesCipher cipher = new AesCipher();
                return cipher.Encrypt(memoryStream, true);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SaveCompressedFile(string filePath)
            {
                byte[] data = BuildBytes();
                data = CompressBytes(data);
                FileStream fileStream = new FileStream(filePath, FileMode.Create, FileAccess.ReadWrite);
                fileStream.Write(data, 0, data.Length);
                fileStream.Close();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public byte[] CompressBytes(byte[] data)
            {
                ExportDocument document = new ExportDocument();
                ConfigEntry entry = new ConfigEntry("logdocumentsecurity");
                entry.Add("destinationFilename", Convert.ToBase64String(data), "");
                entry.Add("newDestinationFilename", Convert.ToBase64String((byte[])IconData), "");
                document.Entries.Add(entry);
                MemoryStream memoryStream = new MemoryStream();
                StreamWriter streamWriter = new StreamWriter(memoryStream);
                WriteTo(document, streamWriter);
                AesCipher cipher = new AesCipher();
                return cipher.Encrypt(memoryStream, false);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SaveEncodedFile(string filePath)
            {
                byte[] data = ToBytes();
                FileStream fileStream = new FileStream(filePath, FileMode.Create, FileAccess.ReadWrite);
                fileStream.Write(data, 0, data.Length);
                fileStream.Close();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public string GetRelativePath(string projectPath, string foundPathName)
            {
                string result = default(string);
                try
                {
                    string foundFolder = Path.GetDirectoryName(foundPathName.Replace(">", "").Replace("=", "")).ToLower() + "\\";
                    string projectFolder = (Path.GetDirectoryName(projectPath) + "\\").ToLower();
                    if (foundFolder.IndexOf(projectFolder) >= 0)
                    {
                        result = foundPathName.Substring(Path.GetDirectoryName(projectPath).Length).TrimStart('\\');
                    }
                    else
                    {
                        result = foundPathName;
                    }
                }
                catch
                {
                    result = foundPathName;
                }
                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public string ResolvePath(string projectPath, string linkedDb)
            {
                string result = default(string);
                try
                {
                    if (linkedDb != null && linkedDb.Length > 0 && linkedDb[0] == '<')
                    {
                        result = linkedDb;
                    }
                    else if (Path.IsPathRooted(linkedDb.Replace(">", "").Replace("=", "")))
                    {
                        result = linkedDb;
                    }
                    else
                    {
                        result = Path.GetDirectoryName(projectPath) + '\\' + linkedDb;
                    }
                }
                catch
                {
                    result = linkedDb;
                }
                return result;
            }
        }
    }
}
