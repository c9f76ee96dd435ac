using System.Collections;
using System.Management;
using System.Runtime.CompilerServices;

namespace HardwareIdentity
{
	internal sealed partial class CacheManager
	{
		internal partial class ColorCodec
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			static ColorCodec()
			{
				FlushPendingWrites();
				CachedObject = "";
				HasStarted = true;
				HasCompleted = true;
				HasFailed = true;
				HasCleared = false;
				decodedPath = "";
				decodedName = "";
				collectedItems = new ArrayList();
				keyThree = new ArrayList();
				isKeyLoaded = false;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static void CollectSystemInfo()
			{
				if (isKeyLoaded)
				{
					return;
				}
				isKeyLoaded = true;

				byte[] pathBytes = (byte[])TransformBlob(EncodeTextToBytes(GetUnicodeEncoding(), GetDefaultEncoding()));
				decodedPath = pathBytes[3].ToString((string)LookupString(128702));
				decodedPath = ConcatStrings(decodedPath, pathBytes[11].ToString((string)LookupString(128702)));
				decodedPath = ToUpperText(decodedPath);

				byte[] nameBytes = (byte[])TransformBlob(EncodeTextToBytes(GetUnicodeEncoding(), GetCachedValue()));
				decodedName = nameBytes[3].ToString((string)LookupString(128702));
				decodedName = ConcatStrings(decodedName, nameBytes[11].ToString((string)LookupString(128702)));
				decodedName = ToUpperText(decodedName);

				string providerValue;
				try
				{
					providerValue = (string)GetProviderInstance();
					if (providerValue != null
						&& GetStringLength(providerValue) == 12
						&& IsNotEqualText(providerValue, LookupString(129416)))
					{
						byte[] providerBytes = (byte[])TransformBlob(EncodeTextToBytes(GetUnicodeEncoding(), providerValue));
						string providerCode = providerBytes[3].ToString((string)LookupString(128702));
						providerCode = (string)ConcatStrings(providerCode, providerBytes[11].ToString((string)LookupString(128702)));
						providerCode = (string)ToUpperText(providerCode);
						if (!ListContains(collectedItems, providerCode))
						{
							AddToList(collectedItems, providerCode);
						}
					}
				}
				catch
				{
				}

				try
				{
					ManagementClass managementClass = new ManagementClass((string)LookupString(129198));
					ManagementObjectCollection instances = (ManagementObjectCollection)GetManagementInstances(managementClass);
					ManagementObjectCollection.ManagementObjectEnumerator instanceEnumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetManagementEnumerator(instances);
					try
					{
						while (MoveNextManagementObject(instanceEnumerator))
						{
							ManagementObject instance = (ManagementObject)GetCurrentManagementObject(instanceEnumerator);
							try
							{
								if (GetManagementProperty(instance, LookupString(129290)) == null)
								{
									continue;
								}
								string address = (string)ReplaceText(ToUpperText(GetManagementProperty(instance, LookupString(129290)).ToString()), LookupString(129314), "");
								if (GetStringLength(address) != 12)
								{
									continue;
								}
								if (!IsNotEqualText(address, LookupString(129416)))
								{
									continue;
								}
								byte[] addressBytes = (byte[])TransformBlob(EncodeTextToBytes(GetUnicodeEncoding(), address));
								string addressCode = addressBytes[3].ToString((string)LookupString(128702));
								addressCode = (string)ConcatStrings(addressCode, addressBytes[11].ToString((string)LookupString(128702)));
								addressCode = (string)ToUpperText(addressCode);
								if (!ListContains(collectedItems, addressCode))
								{
									AddToList(collectedItems, addressCode);
								}
							}
							catch
							{
							}
						}
					}
					finally
					{
						if (instanceEnumerator != null)
						{
							DisposeResource(instanceEnumerator);
						}
					}
				}
				catch
				{
				}

				try
				{
					byte[] firstBytes = (byte[])TransformBlob(EncodeTextToBytes(GetUnicodeEncoding(), ResolveFirstValue()));
					string firstCode = firstBytes[3].ToString((string)LookupString(128702));
					firstCode = (string)ConcatStrings(firstCode, firstBytes[11].ToString((string)LookupString(128702)));
					firstCode = (string)ToUpperText(firstCode);
					if (!ListContains(keyThree, firstCode))
					{
						AddToList(keyThree, firstCode);
					}

					byte[] secondBytes = (byte[])TransformBlob(EncodeTextToBytes(GetUnicodeEncoding(), ResolveSecondValue()));
					string secondCode = secondBytes[3].ToString((string)LookupString(128702));
					secondCode = (string)ConcatStrings(secondCode, secondBytes[11].ToString((string)LookupString(128702)));
					secondCode = (string)ToUpperText(secondCode);
					if (!ListContains(keyThree, secondCode))
					{
						AddToList(keyThree, secondCode);
					}

					byte[] thirdBytes = (byte[])TransformBlob(EncodeTextToBytes(GetUnicodeEncoding(), ResolveThirdValue()));
					string thirdCode = thirdBytes[3].ToString((string)LookupString(128702));
					thirdCode = (string)ConcatStrings(thirdCode, thirdBytes[11].ToString((string)LookupString(128702)));
					thirdCode = (string)ToUpperText(thirdCode);
					if (!ListContains(keyThree, thirdCode))
					{
						AddToList(keyThree, thirdCode);
					}

					try
					{
						ManagementObjectSearcher searcher = new ManagementObjectSearcher((string)LookupString(128898));
						ManagementObjectCollection.ManagementObjectEnumerator adapterEnumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetManagementEnumerator(QueryManagementObjects(searcher));
						try
						{
							while (MoveNextManagementObject(adapterEnumerator))
							{
								ManagementObject adapter = (ManagementObject)GetCurrentManagementObject(adapterEnumerator);
								if (GetManagementProperty(adapter, LookupString(128960)) == null)
								{
									continue;
								}
								if (GetManagementProperty(adapter, LookupString(128846)) == null)
								{
									continue;
								}
								if (!IsNotEqualText(GetManagementProperty(adapter, LookupString(128846)).ToString(), LookupString(128876)))
								{
									continue;
								}
								if (!IsNotEqualText(GetManagementProperty(adapter, LookupString(128846)).ToString(), LookupString(128886)))
								{
									continue;
								}
								bool isAccepted = true;
								if (GetManagementProperty(adapter, LookupString(128802)) != null
									&& IsEqualText(GetManagementProperty(adapter, LookupString(128802)).ToString(), LookupString(128980)))
								{
									isAccepted = false;
								}
								if (!isAccepted)
								{
									continue;
								}
								if (GetManagementProperty(adapter, LookupString(129014)) == null)
								{
									continue;
								}
								object adapterValue = GetManagementProperty(adapter, LookupString(129014));
								if (adapterValue == null)
								{
									continue;
								}
								if (IsEqualText(TrimText(adapterValue.ToString()), string.Empty))
								{
									continue;
								}
								if (GetCharAt(adapterValue.ToString(), 0) == ToCharFromCode(31))
								{
									continue;
								}
								string adapterCode = (string)TrimText(adapterValue.ToString());
								if (GetStringLength(adapterCode) <= 0)
								{
									continue;
								}
								byte[] adapterBytes = (byte[])TransformBlob(EncodeTextToBytes(GetUnicodeEncoding(), adapterCode));
								adapterCode = adapterBytes[3].ToString((string)LookupString(128702));
								adapterCode = (string)ConcatStrings(adapterCode, adapterBytes[11].ToString((string)LookupString(128702)));
								adapterCode = (string)ToUpperText(adapterCode);
								if (ListContains(keyThree, adapterCode))
								{
									continue;
								}
								AddToList(keyThree, adapterCode);
							}
						}
						finally
						{
							if (adapterEnumerator != null)
							{
								DisposeResource(adapterEnumerator);
							}
						}

						searcher = new ManagementObjectSearcher((string)LookupString(129042));
						ManagementObjectCollection results = (ManagementObjectCollection)QueryManagementObjects(searcher);
						ManagementObjectCollection.ManagementObjectEnumerator resultEnumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetManagementEnumerator(results);
						try
						{
							while (MoveNextManagementObject(resultEnumerator))
							{
								ManagementObject result = (ManagementObject)GetCurrentManagementObject(resultEnumerator);
								if (GetManagementProperty(result, LookupString(129014)) == null)
								{
									continue;
								}
								object resultValue = GetManagementProperty(result, LookupString(129014));
								if (resultValue == null)
								{
									continue;
								}
								if (IsEqualText(resultValue.ToString(), string.Empty))
								{
									continue;
								}
								if (GetCharAt(resultValue.ToString(), 0) == ToCharFromCode(31))
								{
									continue;
								}
								string resultCode = (string)ReplaceText(TrimText(resultValue.ToString()), LookupString(113418), "");
								if (GetStringLength(resultCode) <= 0)
								{
									continue;
								}
								byte[] resultBytes = (byte[])TransformBlob(EncodeTextToBytes(GetUnicodeEncoding(), resultCode));
								resultCode = resultBytes[3].ToString((string)LookupString(128702));
								resultCode = (string)ConcatStrings(resultCode, resultBytes[11].ToString((string)LookupString(128702)));
								resultCode = (string)ToUpperText(resultCode);
								if (ListContains(keyThree, resultCode))
								{
									continue;
								}
								AddToList(keyThree, resultCode);
							}
						}
						finally
						{
							if (resultEnumerator != null)
							{
								DisposeResource(resultEnumerator);
							}
						}
					}
					catch
					{
					}
				}
				catch
				{
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static string ComposeIdentifier()
			{
				if (GetStringLength(CachedObject) > 0)
				{
					return (string)CachedObject;
				}
				try
				{
					string text = (string)DecodeWithFlags(true, true, true, false);
					byte[] secondBytes = (byte[])ForwardObject(text);
					RunDeferredAction();
					byte[] firstBytes = (byte[])ForwardResult(text);
					text = "";
					for (int i = 0; i < firstBytes.Length; i++)
					{
						text = (string)ConcatStrings(text, firstBytes[i].ToString((string)LookupString(128702)));
					}
					for (int j = 0; j < secondBytes.Length; j++)
					{
						text = (string)ConcatStrings(text, secondBytes[j].ToString((string)LookupString(128702)));
					}
					text = (string)SubstringOf(text, 0, 20);
					string[] parts = new string[9];
					parts[0] = (string)SubstringOf(text, 0, 4);
					parts[1] = (string)LookupString(66672);
					parts[2] = (string)SubstringOf(text, 4, 4);
					parts[3] = (string)LookupString(66672);
					parts[4] = (string)SubstringOf(text, 8, 4);
					parts[5] = (string)LookupString(66672);
					parts[6] = (string)SubstringOf(text, 12, 4);
					parts[7] = (string)LookupString(66672);
					parts[8] = (string)SubstringOf(text, 16, 4);
					text = (string)ConcatArray(parts);
					CachedObject = text;
				}
				catch
				{
					CachedObject = LookupString(129444);
				}
				return (string)CachedObject;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object LookupString(int id)
			{
				return ResourceStrings.StringResources.GetString(id);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object DecodeWithFlags(bool first, bool second, bool third, bool fourth)
			{
				return CacheManager.JoinFlagNames(first, second, third, fourth);
			}
		}
	}
}
