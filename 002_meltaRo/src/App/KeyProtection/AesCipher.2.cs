using System;
using System.Collections;
using System.IO;
using Products;

namespace App.KeyProtection
{
    internal sealed partial class AesCipher
    {
        internal sealed partial class CryptoState
        {
            /// <summary>
            /// Copies each setting from the "Hq2RwVbN7xK" entry onto this state. Almost every field
            /// is read in its own try block, so one bad value falls back to that field's default
            /// without stopping the others. The one unguarded step is the add to ErrorState, so a
            /// failure there reaches the caller.
            /// </summary>
            public void LoadLicense2(ExportDocument document)
            {
                ConfigEntry entry;
                string year = null;
                string month = null;
                string day = null;
                string containerText = null;
                byte[] containerBytes = null;
                int index;
                string chunk = null;
                MemoryStream containerStream = null;
                string fieldsText = null;
                string[] fieldParts;
                int fieldIndex = 0;
                entry = (ConfigEntry)document.Root["Hq2RwVbN7xK"];
                try
                {
                    if (entry["TzP0kDe4Mfa"] != null)
                    {
                        // An empty string leaves HasSupport unchanged. A value that is present but
                        // cannot be converted sets it to false.
                        if (((string)entry["TzP0kDe4Mfa"]).Length > 0)
                        {
                            this.HasSupport = Convert.ToBoolean(entry["TzP0kDe4Mfa"]);
                        }
                    }
                }
                catch
                {
                    this.HasSupport = false;
                }
                try
                {
                    if (entry["EZmcsI1DNff"] != null)
                    {
                        // The value is read as yyyyMMdd: four digits of year, then two of month,
                        // then two of day. If the text is too short or the parts are not digits,
                        // the empty catch leaves CreatedOn unchanged.
                        year = ((string)entry["EZmcsI1DNff"]).Substring(0, 4);
                        month = ((string)entry["EZmcsI1DNff"]).Substring(2 * 2, 2);
                        day = ((string)entry["EZmcsI1DNff"]).Substring(6, 2);
                        this.CreatedOn = new DateTime(Convert.ToInt32(year), Convert.ToInt32(month), Convert.ToInt32(day));
                    }
                }
                catch
                {
                }
                ((IList)this.ErrorState).Add(entry["cJ8sUyL1nWo"]);
                try
                {
                    if (entry["GOy3e1osdbx"] != null)
                    {
                        this.IsDirty2 = Convert.ToBoolean(entry["GOy3e1osdbx"]);
                    }
                    else
                    {
                        this.IsDirty2 = false;
                    }
                }
                catch
                {
                    this.IsDirty2 = false;
                }
                try
                {
                    if (entry["EP6sERBdaao"] != null)
                    {
                        this.IsActive2 = Convert.ToBoolean(entry["EP6sERBdaao"]);
                    }
                    else
                    {
                        this.IsActive2 = false;
                    }
                }
                catch
                {
                    this.IsActive2 = false;
                }
                try
                {
                    if (entry["Mpimwg9rChM"] != null)
                    {
                        this.AllowsOffline = Convert.ToBoolean(entry["Mpimwg9rChM"]);
                    }
                    else
                    {
                        // AllowsOffline, AllowsExport, AllowsSync and IsDefault default to true
                        // when missing or unreadable. The other flags default to false.
                        this.AllowsOffline = true;
                    }
                }
                catch
                {
                    this.AllowsOffline = true;
                }
                try
                {
                    if (entry["OhU01NFJ0le"] != null)
                    {
                        this.AllowsExport = Convert.ToBoolean(entry["OhU01NFJ0le"]);
                    }
                    else
                    {
                        this.AllowsExport = true;
                    }
                }
                catch
                {
                    this.AllowsExport = true;
                }
                try
                {
                    if (entry["QEyM6xLiYpk"] != null)
                    {
                        this.AllowsSync = Convert.ToBoolean(entry["QEyM6xLiYpk"]);
                    }
                    else
                    {
                        this.AllowsSync = true;
                    }
                }
                catch
                {
                    this.AllowsSync = true;
                }
                try
                {
                    if (entry["VDePW3pPp4H"] != null)
                    {
                        this.IsSigned = Convert.ToBoolean(entry["VDePW3pPp4H"]);
                    }
                    else
                    {
                        this.IsSigned = false;
                    }
                }
                catch
                {
                    this.IsSigned = false;
                }
                try
                {
                    if (entry["EORIwJxI9Pc"] != null)
                    {
                        // Enum.ToObject accepts only integral values, so any other value type
                        // falls back to Trial_Days. Integral values with no named AnchorStyle
                        // member are kept unchecked.
                        this.Direction = (AnchorStyle)Enum.ToObject(typeof(AnchorStyle), entry["EORIwJxI9Pc"]);
                    }
                    else
                    {
                        this.Direction = AnchorStyle.Trial_Days;
                    }
                }
                catch
                {
                    this.Direction = AnchorStyle.Trial_Days;
                }
                try
                {
                    if (entry["BaQ643drNql"] != null)
                    {
                        this.Depth = Convert.ToInt32(entry["BaQ643drNql"]);
                    }
                    else
                    {
                        this.Depth = 1;
                    }
                }
                catch
                {
                    this.Depth = 1;
                }
                try
                {
                    if (entry["O9xZi7B6vwT"] != null)
                    {
                        this.IsDeleted = Convert.ToBoolean(entry["O9xZi7B6vwT"]);
                    }
                    else
                    {
                        this.IsDeleted = false;
                    }
                }
                catch
                {
                    this.IsDeleted = false;
                }
                try
                {
                    if (entry["PhAAocqwDYB"] != null)
                    {
                        this.IsDefault = Convert.ToBoolean(entry["PhAAocqwDYB"]);
                    }
                    else
                    {
                        this.IsDefault = true;
                    }
                }
                catch
                {
                    this.IsDefault = true;
                }
                // IsDefault must be settled before this point because it decides where Factory
                // comes from.
                if (this.IsDefault)
                {
                    this.Factory = new KeyStore().GetKeyBytes();
                }
                else
                {
                    this.Factory = entry["gLJStvOgUJ"];
                }

                try
                {
                    if (entry["xNAaPZE9Vbu"] != null)
                    {
                        this.IsArchived = Convert.ToBoolean(entry["xNAaPZE9Vbu"]);
                    }
                    else
                    {
                        this.IsArchived = false;
                    }
                }
                catch
                {
                    this.IsArchived = false;
                }
                try
                {
                    if (entry["xXjuggBvET2"] != null)
                    {
                        this.MaxLength = Convert.ToInt32(entry["xXjuggBvET2"]);
                    }
                    else
                    {
                        this.MaxLength = 1;
                    }
                }
                catch
                {
                    this.MaxLength = 1;
                }
                try
                {
                    if (entry["kGRmuICcaEx"] != null)
                    {
                        this.Columns = Convert.ToInt32(entry["kGRmuICcaEx"]);
                    }
                    else
                    {
                        this.Columns = 5;
                    }
                }
                catch
                {
                    this.Columns = 5;
                }
                try
                {
                    this.ErrorDetails = entry["PeNkLwojZ0q"];
                }
                catch
                {
                    this.ErrorDetails = "";
                }
                try
                {
                    // Clearing Container first means any failure below leaves it null rather than
                    // holding a document from an earlier load.
                    this.Container = null;
                    if (entry["QBVJZ4Iv36l"] != null)
                    {
                        containerText = (string)entry["QBVJZ4Iv36l"];
                        // Each byte is stored as exactly three decimal digits. For example,
                        // "065066255" becomes 65, 66, 255. Trailing characters short of a full
                        // triple are dropped. A triple above 255 makes Convert.ToByte throw.
                        containerBytes = new byte[containerText.Length / 3];
                        for (index = 0; index < containerBytes.Length; index++)
                        {
                            chunk = containerText.Substring(index * 3, 3);
                            containerBytes[index] = Convert.ToByte(chunk);
                        }
                        containerStream = new MemoryStream();
                        containerStream.Write(containerBytes, 0, containerBytes.Length);
                        // Rewinding is needed because the document reads from the current
                        // position, which sits at the end after the write.
                        containerStream.Seek(0, SeekOrigin.Begin);
                        this.Container = new ExportDocument(containerStream);
                    }
                }
                catch
                {
                }
                try
                {
                    ((IDictionary)this.Fields).Clear();
                    fieldsText = (string)entry["wbmFNo"];
                    // The text holds alternating key|value parts. With an odd count, the last part
                    // is ignored. A repeated key makes Add throw and ends parsing at that pair.
                    fieldParts = fieldsText.Split('|');
                    // The same two substring replacements are applied to every key and value.
                    for (fieldIndex = 0; fieldIndex < fieldParts.Length / 2; fieldIndex++)
                    {
                        ((IDictionary)this.Fields).Add(fieldParts[fieldIndex * 2].Replace("aUSy3QY4YPkUGEJyPSl", "04ZGeD98Ies7CAXEZlw").Replace("bELO3x1tTS1FXXb9svj", "P3zDcAAfHnZyTHxPjTX"), fieldParts[fieldIndex * 2 + 1].Replace("aUSy3QY4YPkUGEJyPSl", "04ZGeD98Ies7CAXEZlw").Replace("bELO3x1tTS1FXXb9svj", "P3zDcAAfHnZyTHxPjTX"));
                    }
                }
                catch
                {
                }
            }
            /// <summary>
            /// Decrypts the bytes, parses the result as an ExportDocument, and loads the settings
            /// from it.
            /// </summary>
            public void Decrypt(byte[] data)
            {
                MemoryStream input;
                AesCipher cipher;
                byte[] plain;
                MemoryStream output;
                ExportDocument document;
                input = new MemoryStream();
                input.Write(data, 0, data.Length);
                cipher = new AesCipher();
                plain = (byte[])cipher.DecryptStream(input, true);
                output = new MemoryStream(plain.Length);
                output.Seek(0, SeekOrigin.Begin);
                output.Write(plain, 0, plain.Length);
                // Rewinding after the write lets the document read the plaintext from the start.
                output.Seek(0, SeekOrigin.Begin);
                document = new ExportDocument(output);
                // The stream is closed only after the document has been built from it.
                output.Close();
                this.LoadLicense(document);
            }
        }
    }
}
