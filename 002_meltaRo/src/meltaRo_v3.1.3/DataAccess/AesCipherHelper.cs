/*
 * Derives a machine-bound token and sets of short hardware-derived codes, with every literal
 * fetched from a string table by integer key through ResolveString. BuildToken digests one value
 * from getHDSerNoEx in two ways, with Prepare called between them, and caches the formatted result
 * in cachedResult. Collect runs once and fills accumulatorOne, accumulatorTwo, results and
 * k2Quao2NN9 from identifier getters and WMI queries. Each code is bytes 3 and 11 of a
 * ComputeDigest result, each formatted with the same table format, then joined and upper-cased.
 * hashEntryContains is checked before each addEntry, so a list holds each code once.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Management;
using System.Text;

namespace Reporting
{
    internal sealed partial class AesCipherHelper
    {
        internal partial class Gatherer
        {
            /// <summary>
            /// Any non-empty cachedResult is returned as is, so the work runs at most until one
            /// call stores a value, and a stored fallback is also kept. Bytes from SecondDigest
            /// come first, then bytes from FirstDigest.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static public string BuildToken()
            {
                if (((string)cachedResult).Length > 0)
                {
                    return (string)cachedResult;
                }
                try
                {
                    String productID = null;
                    productID = getHDSerNoEx(true, true, true, false);
                    Byte[] InByteArr = null;
                    InByteArr = FirstDigest(productID);
                    Prepare();
                    Byte[] TmpArr = null;
                    TmpArr = SecondDigest(productID);
                    productID = "";
                    int i = 0;

                    for (i = 0; i < TmpArr.Length; i++)
                    {
                        productID += TmpArr[i].ToString((string)ResolveString(128788));
                    }
                    for (i = 0; i < InByteArr.Length; i++)
                    {
                        productID += InByteArr[i].ToString((string)ResolveString(128788));
                    }
                    // The joined text must have at least 20 characters, or Substring throws and
                    // the catch stores the fallback.
                    productID = productID.Substring(0, 20);

                    // Even slots take the 20 characters in groups of four (0-3, 4-7, 8-11, 12-15,
                    // 16-19), and the four odd slots take the same separator string, giving five
                    // groups joined by four separators.
                    String[] strArr
                    = new String[9];
                    strArr[0] = productID.Substring(0, 4);
                    strArr[1] = (string)ResolveString(66672);
                    strArr[2] = productID.Substring(4, 4);
                    strArr[3] = (string)ResolveString(66672);
                    strArr[4] = productID.Substring(8, 4);
                    strArr[5] = (string)ResolveString(66672);
                    strArr[6] = productID.Substring(12, 4);
                    strArr[7] = (string)ResolveString(66672);
                    strArr[8] = productID.Substring(16, 4);
                    productID = String.Concat(strArr);

                    cachedResult = productID;
				}
				catch
				{
					// The fallback is cached like a real result, so later calls return it without
					// trying again.
					cachedResult = ResolveString(129530);
				}

                return (string)cachedResult;
            }

            /// <summary>
            /// The empty strings mark values not yet computed, and the two ArrayLists start empty
            /// for Collect to fill.
            /// </summary>
            static Gatherer()
            {
                cachedResult = "";
                HPoucb8575 = true;
                k2Quao2NN9 = new System.Collections.ArrayList();

                HasRun = false;
                accumulatorOne="";
                IsDataReady=true;
                hBfuo0Sudg=true;
                results = new System.Collections.ArrayList();
                accumulatorTwo ="";
                IsPaused=false;
            }
            /// <summary>
            /// HasRun is set before any work, so a throw in the two unguarded digests below leaves
            /// the accumulators half set, and later calls will not retry.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static public void Collect()
            {
                if(HasRun)
                {
                    return;
                }
                HasRun=true;

				// The digest must be at least 12 bytes long, or indexing byte 11 throws. Here that
				// error is not caught.
				Byte[] Key = ComputeDigest(Encoding.UTF8.GetBytes(GetPrimaryIdentifier()));
				accumulatorOne = Key[3].ToString((string)ResolveString(128788));
				accumulatorOne = accumulatorOne + Key[11].ToString((string)ResolveString(128788));
				accumulatorOne = accumulatorOne.ToString().ToUpper();

				Key = ComputeDigest(Encoding.UTF8.GetBytes(GetSecondaryIdentifier()));
				accumulatorTwo = Key[3].ToString((string)ResolveString(128788));
				accumulatorTwo = accumulatorTwo + Key[11].ToString((string)ResolveString(128788));
				accumulatorTwo = accumulatorTwo.ToString().ToUpper();

				try
				{
					// The adapter value counts only if it is exactly 12 characters and differs
					// from one table string.
					string adapterId = GetAdapterIdentifier();
					if (adapterId != null)
					{
						if (adapterId.Length == 12 && adapterId != (string)ResolveString(129502))
						{
							Byte[] arrC = ComputeDigest(Encoding.UTF8.GetBytes(adapterId));
							string serNo = arrC[3].ToString((string)ResolveString(128788));
							serNo = serNo + arrC[11].ToString((string)ResolveString(128788));
							serNo = serNo.ToUpper();
							if (!hashEntryContains(results, serNo))
								addEntry(results, serNo);
						}
					}
				}
				catch{}

				try
				{
                    // Each instance has its own try, so one bad object skips only itself. The
                    // separator is removed before the 12-character check, so a separated value of
                    // that length can pass.
                    ManagementClass Mclass= new ManagementClass((string)ResolveString(129284));

                    ManagementObjectCollection	MOCol	= Mclass.GetInstances(); 

					foreach(ManagementObject MObject in MOCol)
					{
						try
						{
							if(MObject[(string)ResolveString(129376)] != null)
							{
								string serial = MObject[(string)ResolveString(129376)].ToString().ToUpper().Replace((string)ResolveString(129400), "");
								if (serial.Length == 12 && serial != (string)ResolveString(129502))
								{
									Byte[] TmpArr = ComputeDigest(Encoding.UTF8.GetBytes(serial));
									string productID = TmpArr[3].ToString((string)ResolveString(128788));
									productID = productID + TmpArr[11].ToString((string)ResolveString(128788));
									productID = productID.ToUpper();
									if (!hashEntryContains(results, productID)) 
										addEntry(results, productID);
								}
							}
						}
						catch{}
					}
				}
				catch{}

				// The outer try covers the three key sources in order, so a throw in one skips the
				// rest and both searches.
				try
				{
					Byte[]	KeyA		= ComputeDigest(Encoding.UTF8.GetBytes(GetFirstKeySource()));
					string	strKey	= KeyA[3].ToString((string)ResolveString(128788));
					strKey = strKey + KeyA[11].ToString((string)ResolveString(128788));
					strKey = strKey.ToUpper();
					if(!hashEntryContains(k2Quao2NN9, strKey))
						addEntry(k2Quao2NN9, strKey);

					Byte[]	KeyB		= ComputeDigest(Encoding.UTF8.GetBytes(GetSecondKeySource()));
					string	strKeyB	= KeyB[3].ToString((string)ResolveString(128788));
					strKeyB = strKeyB + KeyB[11].ToString((string)ResolveString(128788));
					strKeyB = strKeyB.ToUpper();
					if(!hashEntryContains(k2Quao2NN9, strKeyB))
						addEntry(k2Quao2NN9, strKeyB);

					Byte[]	KeyC		= ComputeDigest(Encoding.UTF8.GetBytes(GetThirdKeySource()));
					string	strKeyC	= KeyC[3].ToString((string)ResolveString(128788));
					strKeyC = strKeyC + KeyC[11].ToString((string)ResolveString(128788));
					strKeyC = strKeyC.ToUpper();
					if(!hashEntryContains(k2Quao2NN9, strKeyC))
						addEntry(k2Quao2NN9, strKeyC);

					// If the first query fails, the second query is skipped too.
					try
					{
						ManagementObjectSearcher	Searcher = new ManagementObjectSearcher((string)ResolveString(128984));
						ManagementObjectCollection	MOCol	= Searcher.Get(); 

						foreach(ManagementObject MObject in MOCol)
						{
							// Objects are skipped if either required property is missing, if the
							// second property equals either of two table values, or if the
							// optional third property equals a table value.
							if(MObject[(string)ResolveString(129046)] == null)
								continue;
							if(MObject[(string)ResolveString(128932)] == null)
								continue;
							if(MObject[(string)ResolveString(128932)].ToString() == (string)ResolveString(128962))
								continue;
							if(MObject[(string)ResolveString(128932)].ToString() == (string)ResolveString(128972))
								continue;
							if(MObject[(string)ResolveString(128888)] != null)
							{
								if(MObject[(string)ResolveString(128888)].ToString() == (string)ResolveString(129066))
									continue;
							}

							object tmpObj= MObject[(string)ResolveString(129100)];
							if (tmpObj == null)
								continue;
							// The emptiness check uses the trimmed value. The char-31 check looks
							// at the untrimmed first character, which is a control character.
							if(tmpObj.ToString().Trim() == string.Empty)
								continue;
							if(tmpObj.ToString()[0] == 31)
								continue;

							string adapterKey = tmpObj.ToString().Trim();
							if(adapterKey.Length <= 0)
								continue;
							Byte[] arrC = ComputeDigest(Encoding.UTF8.GetBytes(adapterKey));
							adapterKey = arrC[3].ToString((string)ResolveString(128788));
							adapterKey = adapterKey + arrC[11].ToString((string)ResolveString(128788));
							adapterKey = adapterKey.ToUpper();
							if (!hashEntryContains(k2Quao2NN9, adapterKey))
								addEntry(k2Quao2NN9, adapterKey);
						}

						Searcher = new ManagementObjectSearcher((string)ResolveString(129128));
						MOCol = Searcher.Get(); 

						foreach(ManagementObject MObject in MOCol)
						{
							object tmpObj = MObject[(string)ResolveString(129100)];
							if (tmpObj == null)
								continue;
							// This loop tests emptiness before trimming, so a value of only spaces
							// reaches Trim. The length check after Trim then skips it.
							if (tmpObj.ToString() == string.Empty)
								continue;
							if(tmpObj.ToString()[0] == 31)
								continue;

							string serNo = tmpObj.ToString().Trim().Replace((string)ResolveString(113474), "");
							if (serNo.Length <= 0)
								continue;
							Byte[] arrC = ComputeDigest(Encoding.UTF8.GetBytes(serNo));
							serNo = arrC[3].ToString((string)ResolveString(128788));
							serNo = serNo + arrC[11].ToString((string)ResolveString(128788));
							serNo = serNo.ToUpper();
							if (!hashEntryContains(k2Quao2NN9, serNo))
								addEntry(k2Quao2NN9, serNo);
						}
					}
					catch{}
				}
				catch{}
			}
            /// <summary>
            /// The string table returns an object, so every caller casts the result to string.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static internal object ResolveString(int e) { return Resources2.StringTable.GetString(e); }

        }

   }
}
