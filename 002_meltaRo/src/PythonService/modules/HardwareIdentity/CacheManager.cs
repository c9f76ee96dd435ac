using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Runtime.CompilerServices;

namespace HardwareIdentity
{
    internal sealed partial class CacheManager
    {

        //=key class
        internal sealed partial class DefaultLicenseProvider
        {

            //Read key file and set key bytes & public/private key
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void LoadKeyFile( string src )
            {
                try
                {
                    Stream fs = new FileStream( src, FileMode.Open, FileAccess.Read, FileShare.Read );
                    BinaryReader binReader = new BinaryReader( fs );

                    bool readOK = false;
                    
                    if ( binReader.BaseStream.Length == 32 )
                    {
                        keyBytes = new byte[ binReader.BaseStream.Length ];
                        keyBytes = binReader.ReadBytes( (int)binReader.BaseStream.Length );

                        readOK = true;
                        isReady = true;
                    }

                    binReader.Close( );
                    fs.Close( );

                    if ( readOK == false )
                    {
                        isReady = false;

                        StreamReader sr = new StreamReader( src );

                        try
                        {
                            string line = sr.ReadLine( );

                            string[] parts = line.Split(
                                new char[] { '|' } );

                            keyBytes = Convert.FromBase64String( parts[ 0 ] );
                            emptyText = parts[ 1 ];

                            keyMaterial = new KeyMaterial( );
                            GetKeyMaterial( ).FromXmlString( (string)emptyText );

                            if ( ( (string)emptyText ).Length != GetKeyMaterial( ).ToXmlString( false ).Length )
                            {
                                emptyText = GetKeyMaterial( ).ToXmlString( true );
                            }
                        }
                        finally
                        {
                            if ( sr != null )
                            {
                                sr.Dispose( );
                            }
                        }
                    }
                }
                catch { }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void GenerateKey( string src )
            {
                try
                {
                    src = src.Trim( );

                    try
                    {
                        if ( src == string.Empty )
                        {
                            RNGCryptoServiceProvider rngServiceProvider = new RNGCryptoServiceProvider( );
                            keyBytes = new byte[ 32 ];
                            rngServiceProvider.GetBytes( GetKeyBytes( ) );

                            keyMaterial = new KeyMaterial( );
                            isReady = false;
                        }
                        else
                        {
                            if ( src.Length == 32 )
                            {
                                keyBytes = new byte[ 32 ];

                                for ( int i = 0; i < 32; i++ )
                                {
                                    GetKeyBytes( )[ i ] = (byte)src.ToCharArray( )[ i ];
                                }
                            }
                            else
                            {
                                if ( src.Length == 96 )
                                {
                                    keyBytes = new byte[ 32 ];

                                    for ( int i = 0; i < 32; i++ )
                                    {
                                        GetKeyBytes( )[ i ] = Convert.ToByte( src.Substring( i * 3, 3 ) );
                                    }

                                    isReady = true;
                                }
                                else
                                {
                                    isReady = false;

                                    string[] parts = src.Split( new char[] { '|' } );

                                    keyBytes = Convert.FromBase64String( parts[ 0 ] );
                                    emptyText = parts[ 1 ];

                                    keyMaterial = new KeyMaterial( );
                                    GetKeyMaterial( ).FromXmlString( (string)emptyText );

                                    if ( ( (string)emptyText ).Length != GetKeyMaterial( ).ToXmlString( false ).Length )
                                    {
                                        emptyText = GetKeyMaterial( ).ToXmlString( true );
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                        RNGCryptoServiceProvider rngServiceProvider = new RNGCryptoServiceProvider( );
                        keyBytes = new byte[ 32 ];
                        rngServiceProvider.GetBytes( GetKeyBytes( ) );

                        keyMaterial = new KeyMaterial( );
                        GetKeyMaterial( ).FromXmlString( (string)emptyText );
                        isReady = false;
                    }
                }
                catch { }
            }

            //Write key file as base64 key bytes and key xml
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void SaveKeyFile( string dst )
            {
                try
                {
                    StreamWriter sw = new StreamWriter( dst );

                    try
                    {
                        sw.Write( Convert.ToBase64String( GetKeyBytes( ) ) + '|' + (string)emptyText );
                    }
                    finally
                    {
                        if ( sw != null )
                        {
                            sw.Dispose( );
                        }
                    }
                }
                catch { }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            override public string ToString( )
            {
                return Convert.ToBase64String( GetKeyBytes( ) ) + '|' + (string)emptyText;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public string Serialize( )
            {
                try
                {
                    return Convert.ToBase64String( GetKeyBytes( ) ) + '|' + GetKeyMaterial( ).ToXmlString( false );
                }
                catch
                {
                    return Convert.ToBase64String( GetKeyBytes( ) );
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static byte[] ReadAllBytes( object src )
            {
                try
                {
                    byte[] pbData = null;

                    FileStream fs = (FileStream)System.IO.File.Open( (string)src, FileMode.Open, FileAccess.Read, FileShare.Read );

                    try
                    {
                        pbData = new byte[ fs.Length ];
                        fs.Read( pbData, 0, pbData.Length );
                    }
                    finally
                    {
                        fs.Close( );
                    }

                    return pbData;
                }
                catch
                {
                    return new byte[ 0 ];
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public DefaultLicenseProvider(KeyMaterial e)
            {
                try
                {
                    if ( e == null )
                    {
                        throw (new ArgumentNullException( ResourceStrings.StringResources.z3J5jNLmbO( 130166 ) ) );
                    }

                    keyMaterial = e;
                    isReady = false;
                }
                catch { }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public KeyMaterial GetKeyMaterial( )
            {
                try
                {
                    if ( keyMaterial == null )
                    {
                        keyMaterial = new KeyMaterial( );
                    }
                }
                catch { }

                return (KeyMaterial)keyMaterial;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetKeyMaterial( KeyMaterial e )
            {
                keyMaterial = e;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public byte[] GetKeyBytes( )
            {
                return (byte[])keyBytes;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetKeyBytes( byte[] value )
            {
                keyBytes = value;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool GetIsReady( )
            {
                return isReady;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetIsReady( bool value )
            {
                isReady = value;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool VerifyKey( object key, object data, object signature )
            {
                try
                {
                    return ( (KeyMaterial)key ).VerifySignature( (byte[])data, (byte[])signature );
                }
                catch
                {
                    return false;
                }
            }
        } //eof key class


        internal sealed partial class Crc32
        {

            //>crc32 alg.
            private static UInt32[] crcTable;
            private static UInt32 polynomial;
            private static bool tableReady = false;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private Crc32( )
            {
                RunInitializer( );
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static Crc32( )
            {
                RunInitializer( );

                crcTable = new uint[ 256 ];

                polynomial = 0xedb88320;
            }

            [CLSCompliant(false)]
            public static uint Polynomial
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return polynomial;
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static bool IsTableReady( )
            {
                return tableReady;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [CLSCompliant(false)]
            public static void BuildTable( uint poly )
            {
                if ( tableReady )
                {
                    return;
                }

                polynomial = poly;

                uint c = 0;

                uint u = 0;
                do
                {
                    c = u;

                    for ( int j = 0; j < 8; ++j )
                    {
                        if ( 0 != ( c & 1 ) )
                        {
                            c >>= 1;
                            c ^= polynomial;
                        }
                        else
                        {
                            c >>= 1;
                        }
                    }

                    crcTable[ u ] = c;

                    ++u;
                }
                while ( u < 256 );

                tableReady = true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void ComputeCrc( int value )
            {
                byte[] data = (byte[])IntToBytes( value );

                UInt32 tmpCrc = ReadUInt32( data, 0 );

                ApplyChecksum( tmpCrc );
            }

            //=public, static
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void SetCrc( long chksum )
            {
                uint tmp = (uint)( chksum & 0xFFFFFFFF );

                ApplyChecksum( tmp );
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void ApplyDefaultPolynomial( )
            {
                ApplyChecksum( 0xedb88320 );
            }
        } //eof crc32
    }
}
