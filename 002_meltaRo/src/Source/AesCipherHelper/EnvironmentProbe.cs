using System;
using System.Linq;
using System.Text;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.IO;

namespace Reporting
{
    internal sealed partial class AesCipherHelper
    {
        internal sealed partial class EnvironmentProbe
        {
            #region Constructors

            /// <summary>
            /// Initializes a new instance of the <see cref="EnvironmentProbe"/> class.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)] public EnvironmentProbe(KeyAlgorithm e)
            {
                EnsureBootstrapped(); // init class
                IGZ3QF6aLf = new byte[0];
                O2x3KODTun = "";
                TrackInstance(this);

                try
                {
                    // check if an algorithm was given
                    if (e == null)
                    {
                        // throw new exception
                        throw new ArgumentNullException((String)GetString(130252));
                    }

                    // assign the given algorithm
                    this.Algorithm = e;

                    this.rIo3jiAhvf = false;
                }
                catch
                {
                }
            }

            #endregion Constructors

            #region Methods

            /// <summary>
            /// Loads the specified key.
            /// </summary>
            /// <param name="e">The key.</param>
            [MethodImpl(MethodImplOptions.NoInlining)] internal void Load(String e)
            {
                RNGCryptoServiceProvider o = null;
                int z, aa;
                String ab;
                String[] ac;

                try
                {
                    // trim the String
                    e = (String)TrimString(e);

                    try
                    {
                        // check for String data
                        if (StringEquals(e, String.Empty))
                        {
                            o = new RNGCryptoServiceProvider();
                            // generate a new random string
                            IGZ3QF6aLf = new byte[32];
                            FillRandom(o, IGZ3QF6aLf);
                            // initialize the key object
                            lQt3Y7oIBZ = new KeyAlgorithm();
                            rIo3jiAhvf = false;
                        }
                        else if (GetStringLength(e) == 32)
                        {
                            IGZ3QF6aLf = new byte[32];
                            // each character holds one byte value
                            for (z = 0; z < 32; z++)
                            {
                                // set the current byte value
                                ((byte[])IGZ3QF6aLf)[z] = (byte)((char[])ToCharArray(e))[z];
                            }
                        }
                        else if (GetStringLength(e) == 96)
                        {
                            // 3 is the length of each encoded byte
                            IGZ3QF6aLf = new byte[32];
                            // loop thru all the encoded values
                            for (aa = 0; aa < 32; aa++)
                            {
                                // set the current byte value
                                ((byte[])IGZ3QF6aLf)[aa] = ParseByte(Substring(e, aa * 3, 3));
                            }

                            // set the legacy key flag
                            rIo3jiAhvf = true;
                        }
                        else
                        {
                            rIo3jiAhvf = false;

                            ab = e;
                            ac = (String[])Split(ab, new char[] { '|' });
                            IGZ3QF6aLf = FromBase64(ac[0]);
                            O2x3KODTun = ac[1];

                            // initialize the key object
                            lQt3Y7oIBZ = new KeyAlgorithm();
                            // load the stored keys
                            LoadKeyXml(Algorithm, O2x3KODTun);

                            // keep the private key data unless only the public key was stored
                            if (GetStringLength(O2x3KODTun) != GetStringLength(ToKeyXml(Algorithm, false)))
                            {
                                O2x3KODTun = ToKeyXml(Algorithm, true);
                            }
                        }
                    }
                    catch
                    {
                        // create a new random hashing key
                        RNGCryptoServiceProvider rndString = new RNGCryptoServiceProvider();
                        IGZ3QF6aLf = new byte[32];
                        FillRandom(rndString, IGZ3QF6aLf);
                        // initialize the key object
                        lQt3Y7oIBZ = new KeyAlgorithm();
                        // load the stored keys
                        LoadKeyXml(Algorithm, O2x3KODTun);
                        rIo3jiAhvf = false;
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// Saves to the specified file.
            /// </summary>
            /// <param name="e">The file.</param>
            [MethodImpl(MethodImplOptions.NoInlining)] internal void Save(String e)
            {
                // set up a stream writer
                try
                {
                    StreamWriter o = new StreamWriter(e);

                    try
                    {
                        // write the key data
                        WriteText(o, Concat(ToBase64(IGZ3QF6aLf), GetString(67668), O2x3KODTun));
                    }
                    finally
                    {
                        if (o != null) DisposeObject(o);
                    }
                }
                catch { }
            }

            /// <summary>
            /// Returns a <see cref="System.String"/> that represents this instance.
            /// </summary>
            /// <returns>
            /// A <see cref="System.String"/> that represents this instance.
            /// </returns>
            [MethodImpl(MethodImplOptions.NoInlining)] public override String ToString()
            {
                return (String)Concat(ToBase64(IGZ3QF6aLf), GetString(67668), O2x3KODTun);
            }

            /// <summary>
            /// Returns a <see cref="System.String"/> that holds the hash and the public key only.
            /// </summary>
            /// <returns>
            /// A <see cref="System.String"/> that represents the public part of this instance.
            /// </returns>
            [MethodImpl(MethodImplOptions.NoInlining)] public String ToPublicString()
            {
                try
                {
                    return (String)Concat(ToBase64(IGZ3QF6aLf), GetString(67668), ToKeyXml(Algorithm, false));
                }
                catch
                {
                    return (String)ToBase64(IGZ3QF6aLf);
                }
            }

            #endregion Methods

            #region Properties

            /// <summary>
            /// Gets or sets the hash.
            /// </summary>
            /// <value>
            /// The hash.
            /// </value>
            public byte[] Hash
            {
                [MethodImpl(MethodImplOptions.NoInlining)] get { return (byte[])IGZ3QF6aLf; }
                [MethodImpl(MethodImplOptions.NoInlining)] set { IGZ3QF6aLf = value; }
            }

            /// <summary>
            /// Gets or sets a value indicating whether this instance was loaded from the legacy format.
            /// </summary>
            /// <value>
            /// <c>true</c> if this instance is a legacy key; otherwise, <c>false</c>.
            /// </value>
            public bool IsLegacyKey
            {
                [MethodImpl(MethodImplOptions.NoInlining)] get { return rIo3jiAhvf; }
                [MethodImpl(MethodImplOptions.NoInlining)] set { rIo3jiAhvf = value; }
            }

            /// <summary>
            /// Gets or sets the key algorithm; a new one is created when none is set.
            /// </summary>
            public KeyAlgorithm Algorithm
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    try
                    {
                        if (lQt3Y7oIBZ == null)
                        {
                            lQt3Y7oIBZ = new KeyAlgorithm();
                        }
                    }
                    catch
                    {
                    }
                    return (KeyAlgorithm)lQt3Y7oIBZ;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    lQt3Y7oIBZ = value;
                }
            }

            #endregion

            #region Static methods

            /// <summary>
            /// Gets the bytes from a file.
            /// </summary>
            /// <param name="e">The path.</param>
            /// <returns></returns>
            [MethodImpl(MethodImplOptions.NoInlining)] private static byte[] ReadFileBytes(object e)
            {
                try
                {
                    byte[] o = null;

                    FileStream z = (FileStream)OpenFile(e, FileMode.Open, FileAccess.Read, FileShare.Read);

                    try
                    {
                        o = new byte[GetStreamLength(z)];
                        z.Read(o, 0, o.Length);
                    }
                    finally
                    {
                        z.Close();
                    }

                    return o;
                }
                catch
                {
                    return new byte[0];
                }
            }

            #endregion Static methods

            #region Helpers

            [MethodImpl(MethodImplOptions.NoInlining)] internal static bool VerifySignature(System.Object e, System.Object o, System.Object z)
            {
                try
                {
                    return VerifyCore(e, o, z);
                }
                catch { return false; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)] internal static void EnsureBootstrapped() { Startup.Bootstrapper.WarmUp(); }

            [MethodImpl(MethodImplOptions.NoInlining)] internal static void FillRandom(System.Object e, System.Object o)
            {
                ((System.Security.Cryptography.RandomNumberGenerator)e).GetBytes((System.Byte[])o);
            }

            [MethodImpl(MethodImplOptions.NoInlining)] internal static System.Object GetBaseStream(System.Object e) { return ((System.IO.BinaryReader)e).BaseStream; }
            [MethodImpl(MethodImplOptions.NoInlining)] internal static long GetStreamLength(System.Object e) { return ((System.IO.Stream)e).Length; }
            [MethodImpl(MethodImplOptions.NoInlining)] internal static System.Object ReadBytes(System.Object e, System.Int32 o) { return ((System.IO.BinaryReader)e).ReadBytes(o); }
            [MethodImpl(MethodImplOptions.NoInlining)] internal static void CloseReader(System.Object e) { ((System.IO.BinaryReader)e).Close(); }
            [MethodImpl(MethodImplOptions.NoInlining)] internal static void CloseStream(System.Object e) { ((System.IO.Stream)e).Close(); }

            [MethodImpl(MethodImplOptions.NoInlining)] internal static System.Object ReadLine(System.Object e) { return ((System.IO.TextReader)e).ReadLine(); }
            [MethodImpl(MethodImplOptions.NoInlining)] internal static System.Object Split(System.Object e, System.Object o) { return ((System.String)e).Split((System.Char[])o); }
            [MethodImpl(MethodImplOptions.NoInlining)] internal static System.Object FromBase64(System.Object e) { return Convert.FromBase64String((System.String)e); }
            [MethodImpl(MethodImplOptions.NoInlining)] internal static void LoadKeyXml(System.Object e, System.Object o) { ((System.Security.Cryptography.AsymmetricAlgorithm)e).FromXmlString((System.String)o); }
            [MethodImpl(MethodImplOptions.NoInlining)] internal static System.Int32 GetStringLength(System.Object e) { return ((System.String)e).Length; }
            [MethodImpl(MethodImplOptions.NoInlining)] internal static System.Object ToKeyXml(System.Object e, System.Boolean o) { return ((System.Security.Cryptography.AsymmetricAlgorithm)e).ToXmlString(o); }
            [MethodImpl(MethodImplOptions.NoInlining)] internal static void DisposeObject(System.Object e) { ((System.IDisposable)e).Dispose(); }
            [MethodImpl(MethodImplOptions.NoInlining)] internal static System.Object TrimString(System.Object e) { return ((System.String)e).Trim(); }
            [MethodImpl(MethodImplOptions.NoInlining)] internal static System.Boolean StringEquals(System.Object e, System.Object o) { return (System.String)e == (System.String)o; }
            [MethodImpl(MethodImplOptions.NoInlining)] internal static System.Object ToCharArray(System.Object e) { return ((System.String)e).ToCharArray(); }
            [MethodImpl(MethodImplOptions.NoInlining)] internal static System.Object Substring(System.Object e, System.Int32 o, System.Int32 z) { return ((System.String)e).Substring(o, z); }
            [MethodImpl(MethodImplOptions.NoInlining)] internal static System.Byte ParseByte(System.Object e) { return Convert.ToByte((System.String)e); }
            [MethodImpl(MethodImplOptions.NoInlining)] internal static System.Object ToBase64(System.Object e) { return Convert.ToBase64String((System.Byte[])e); }
            [MethodImpl(MethodImplOptions.NoInlining)] internal static System.Object GetString(System.Int32 e) { return Resources2.StringTable.GetString(e); }
            [MethodImpl(MethodImplOptions.NoInlining)] internal static System.Object Concat(System.Object e, System.Object o, System.Object z) { return String.Concat((System.String)e, (System.String)o, (System.String)z); }
            [MethodImpl(MethodImplOptions.NoInlining)] internal static void WriteText(System.Object e, System.Object o) { ((System.IO.TextWriter)e).Write((System.String)o); }
            [MethodImpl(MethodImplOptions.NoInlining)] internal static System.Object OpenFile(System.Object e, System.IO.FileMode o, System.IO.FileAccess z, System.IO.FileShare aa) { return System.IO.File.Open((System.String)e, o, z, aa); }
            [MethodImpl(MethodImplOptions.NoInlining)] internal static System.Int32 ReadStream(System.Object e, System.Object o, System.Int32 z, System.Int32 aa) { return ((System.IO.Stream)e).Read((System.Byte[])o, z, aa); }
            [MethodImpl(MethodImplOptions.NoInlining)] internal static bool VerifyCore(System.Object e, System.Object o, System.Object z) { return ((KeyAlgorithm)e).Verify((System.Byte[])o, (System.Byte[])z); }

            #endregion
        }
    }
}
