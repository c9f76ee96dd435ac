/*
 * Builds hardware-derived identifier strings from WMI, computing each once and then returning it
 * from a static cache field paired with a loaded flag. The two query-based methods run a first
 * query and filter its instances on several properties. Each surviving instance either yields a
 * value directly or contributes a key, and a second query's instances are then matched against
 * those keys. The class-based methods enumerate every instance of one management class and keep
 * the first usable property value. Exceptions inside these lookups are caught and usually leave an
 * empty string as the result.
 */
using System;
using System.Collections;
using System.Management;
using System.Runtime.CompilerServices;

namespace App.KeyProtection
{
	internal sealed partial class AesCipher
	{
		/// <summary>
		/// Looks for a trimmed identifier value in two passes. The first pass scans the instances
		/// of one query. The second pass finds instances of another query whose property 129198
		/// equals a key gathered in the first pass.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetAdapterAddress()
		{
			// The loaded flag is set before any querying, so a failed or empty lookup is not
			// retried and later calls just return the cache field.
			if (adapterAddressLoaded)
			{
				return (string)adapterAddressCache;
			}
			adapterAddressLoaded = true;
			try
			{
				// Holds the property 129046 value of each instance that passed every filter but
				// had no usable direct value, in enumeration order, for the second pass.
				ArrayList pendingKeys = new ArrayList();
				ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher((string)FetchByIndex(128984));
				ManagementObjectCollection.ManagementObjectEnumerator adapters = (ManagementObjectCollection.ManagementObjectEnumerator)GetInstanceEnumerator(RunWmiQuery(managementObjectSearcher));
				try
				{
					while (MoveToNextInstance(adapters))
					{
						ManagementObject item = (ManagementObject)GetCurrentObject(adapters);
						// An instance is skipped if it lacks property 129046 or 128932, or if
						// 128932 equals either of two fetched strings. StringsDiffer returning
						// false means the strings are equal.
						if (GetManagementProperty(item, FetchByIndex(129046)) == null)
						{
							continue;
						}
						if (GetManagementProperty(item, FetchByIndex(128932)) == null)
						{
							continue;
						}
						if (!StringsDiffer(GetManagementProperty(item, FetchByIndex(128932)).ToString(), FetchByIndex(128962)))
						{
							continue;
						}
						if (!StringsDiffer(GetManagementProperty(item, FetchByIndex(128932)).ToString(), FetchByIndex(128972)))
						{
							continue;
						}
						bool flag = true;
						// Instances whose optional property 128888 equals the fetched string
						// 129066 are excluded entirely, so they contribute neither a value nor a
						// key.
						if (GetManagementProperty(item, FetchByIndex(128888)) != null && StringsEqual(GetManagementProperty(item, FetchByIndex(128888)).ToString(), FetchByIndex(129066)))
						{
							flag = false;
						}
						if (!flag)
						{
							continue;
						}
						object value = GetManagementProperty(item, FetchByIndex(129100));
						// A direct value is accepted only if it is non-null and not blank after
						// trimming, and its untrimmed first character is not IntToChar(31). The
						// first accepted instance in enumeration order wins and ends both passes.
						if (value != null && !StringsEqual(TrimText(value.ToString()), string.Empty) && GetCharAt(value.ToString(), 0) != IntToChar(31))
						{
							adapterAddressCache = TrimText(value.ToString());
							return (string)adapterAddressCache;
						}
						// This is the fallback for an instance with no usable direct value: its
						// key is queued so the second query can supply the value.
						AddToList(pendingKeys, GetManagementProperty(item, FetchByIndex(129046)).ToString());
					}
				}
				finally
				{
					if (adapters != null)
					{
						DisposeObject(adapters);
					}
				}
				// The second query runs once, and its collection is re-enumerated from the start
				// for every pending key.
				managementObjectSearcher = new ManagementObjectSearcher((string)FetchByIndex(129128));
				ManagementObjectCollection managementObjectCollection = (ManagementObjectCollection)RunWmiQuery(managementObjectSearcher);
				IEnumerator keys = (IEnumerator)GetListEnumerator(pendingKeys);
				try
				{
					while (AdvanceEnumerator(keys))
					{
						string key = (string)GetEnumeratorCurrent(keys);
						ManagementObjectCollection.ManagementObjectEnumerator configurations = (ManagementObjectCollection.ManagementObjectEnumerator)GetInstanceEnumerator(managementObjectCollection);
						try
						{
							while (MoveToNextInstance(configurations))
							{
								ManagementObject managementObject = (ManagementObject)GetCurrentObject(configurations);
								if (GetManagementProperty(managementObject, FetchByIndex(129198)) == null)
								{
									continue;
								}
								string text = GetManagementProperty(managementObject, FetchByIndex(129198)).ToString();
								if (!StringsEqual(text, key))
								{
									continue;
								}
								if (GetManagementProperty(managementObject, FetchByIndex(129100)) == null)
								{
									continue;
								}
								object value = GetManagementProperty(managementObject, FetchByIndex(129100));
								// A matching configuration with an empty value, or one starting
								// with IntToChar(31), abandons this key and moves on to the next
								// one. The continue above applies only when the property is
								// missing.
								if (value == null || StringsEqual(value.ToString(), string.Empty) || GetCharAt(value.ToString(), 0) == IntToChar(31))
								{
									break;
								}
								// The value from the second pass is trimmed and then has every
								// occurrence of the fetched string 113474 removed before caching.
								// The first-pass result gets no such removal.
								adapterAddressCache = ReplaceText(TrimText(value.ToString()), FetchByIndex(113474), "");
								return (string)adapterAddressCache;
							}
						}
						finally
						{
							if (configurations != null)
							{
								DisposeObject(configurations);
							}
						}
					}
				}
				finally
				{
					IDisposable disposable = keys as IDisposable;
					if (disposable != null)
					{
						DisposeObject(disposable);
					}
				}
			}
			catch
			{
				// Successful lookups return from inside the try. Every failure or not-found path
				// falls through to return an empty string.
				adapterAddressCache = "";
			}
			return "";
		}

		/// <summary>
		/// Calls GetDefaultSource once. If it throws, the fetched string 129208 is cached instead.
		/// The flag is set first, so the exception case is cached too.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetSystemSerial()
		{
			if (!cachedFlag04)
			{
				cachedFlag04 = true;
				try
				{
					cachedValue04 = GetDefaultSource();
				}
				catch
				{
					cachedValue04 = FetchByIndex(129208);
				}
			}
			return (string)cachedValue04;
		}

		/// <summary>
		/// Runs the same two queries and the same 129046/128932 filters as GetAdapterAddress, but
		/// with no 128888 exclusion and no direct-value shortcut. Every filtered instance queues a
		/// key, and the value always comes from the second pass.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetDiskSerial()
		{
			if (cachedFlag05)
			{
				return (string)cachedValue05;
			}
			cachedFlag05 = true;
			try
			{
				ArrayList pendingKeys = new ArrayList();
				ManagementObjectCollection.ManagementObjectEnumerator drives = (ManagementObjectCollection.ManagementObjectEnumerator)GetInstanceEnumerator(RunManagementQuery(new ManagementObjectSearcher((string)FetchByIndex(128984))));
				try
				{
					while (MoveToNextInstance(drives))
					{
						ManagementObject item = (ManagementObject)GetCurrentObject(drives);
						if (GetManagementProperty(item, FetchByIndex(129046)) == null)
						{
							continue;
						}
						if (GetManagementProperty(item, FetchByIndex(128932)) == null)
						{
							continue;
						}
						if (!StringsDiffer(GetManagementProperty(item, FetchByIndex(128932)).ToString(), FetchByIndex(128962)))
						{
							continue;
						}
						if (!StringsDiffer(GetManagementProperty(item, FetchByIndex(128932)).ToString(), FetchByIndex(128972)))
						{
							continue;
						}
						AddToList(pendingKeys, GetManagementProperty(item, FetchByIndex(129046)).ToString());
					}
				}
				finally
				{
					if (drives != null)
					{
						DisposeObject(drives);
					}
				}
				ManagementObjectCollection managementObjectCollection = (ManagementObjectCollection)RunManagementQuery(new ManagementObjectSearcher((string)FetchByIndex(129128)));
				IEnumerator keys = (IEnumerator)GetListEnumerator(pendingKeys);
				try
				{
					while (AdvanceEnumerator(keys))
					{
						string key = (string)GetEnumeratorCurrent(keys);
						ManagementObjectCollection.ManagementObjectEnumerator configurations = (ManagementObjectCollection.ManagementObjectEnumerator)GetInstanceEnumerator(managementObjectCollection);
						try
						{
							while (MoveToNextInstance(configurations))
							{
								ManagementObject managementObject = (ManagementObject)GetCurrentObject(configurations);
								if (GetManagementProperty(managementObject, FetchByIndex(129198)) == null)
								{
									continue;
								}
								if (!StringsEqual(GetManagementProperty(managementObject, FetchByIndex(129198)).ToString(), key))
								{
									continue;
								}
								if (GetManagementProperty(managementObject, FetchByIndex(129100)) == null)
								{
									continue;
								}
								object value = GetManagementProperty(managementObject, FetchByIndex(129100));
								// As in GetAdapterAddress, an unusable value on the first matching
								// configuration moves to the next key rather than continuing the
								// scan.
								if (value == null || StringsEqual(value.ToString(), string.Empty) || GetCharAt(value.ToString(), 0) == IntToChar(31))
								{
									break;
								}
								// Only trimming is applied here. There is no text removal, unlike
								// the second pass of GetAdapterAddress.
								cachedValue05 = TrimText(value.ToString());
								return (string)cachedValue05;
							}
						}
						finally
						{
							if (configurations != null)
							{
								DisposeObject(configurations);
							}
						}
					}
				}
				finally
				{
					IDisposable disposable = keys as IDisposable;
					if (disposable != null)
					{
						DisposeObject(disposable);
					}
				}
			}
			catch
			{
				cachedValue05 = "";
			}
			return "";
		}

		/// <summary>
		/// Enumerates every instance of management class 128694 and takes the first non-empty value
		/// of property 128762. The flag is set only after the attempt, whether or not it succeeded.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetBiosVersion()
		{
			if (!biosVersionLoaded)
			{
				try
				{
					string version = string.Empty;
					ManagementClass managementClass = new ManagementClass((string)FetchByIndex(128694));
					ManagementObjectCollection instances = (ManagementObjectCollection)GetManagementInstances(managementClass);
					ManagementObjectCollection.ManagementObjectEnumerator enumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetInstanceEnumerator(instances);
					try
					{
						while (MoveToNextInstance(enumerator))
						{
							ManagementObject item = (ManagementObject)GetCurrentObject(enumerator);
							if (StringsEqual(version, string.Empty))
							{
								// Per-instance errors are swallowed, for example a missing
								// property or a null value whose ToString throws. Such an instance
								// is simply skipped and enumeration continues.
								try
								{
									version = GetPropertyValue(GetPropertyData(GetProperties(item), FetchByIndex(128762))).ToString();
									// Because the loop breaks on the first non-empty value, an
									// empty value is reset and the next instance is tried. For
									// example, instances yielding "" and then "X" cache "X".
									if (GetLength(version) != 0)
									{
										break;
									}
									version = string.Empty;
								}
								catch
								{
								}
							}
						}
					}
					finally
					{
						if (enumerator != null)
						{
							DisposeObject(enumerator);
						}
					}
					// Reached only if enumeration finishes without throwing. An error outside the
					// per-instance try skips this assignment but still sets the flag below.
					biosVersionCache = version;
				}
				catch
				{
				}
				biosVersionLoaded = true;
			}
			if (StringsEqual(biosVersionCache, string.Empty))
			{
				biosVersionCache = "";
			}
			return (string)biosVersionCache;
		}

		/// <summary>
		/// Uses the same first-non-empty pattern as GetBiosVersion, over management class 129242
		/// and property 129100. Here the cache is assigned even when an outer exception occurs,
		/// leaving it empty in that case.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetBaseboardSerial()
		{
			if (!baseboardSerialLoaded)
			{
				string serial = string.Empty;
				try
				{
					if (StringsEqual(serial, string.Empty))
					{
						ManagementClass managementClass = new ManagementClass((string)FetchByIndex(129242));
						ManagementObjectCollection instances = (ManagementObjectCollection)GetManagementInstances(managementClass);
						ManagementObjectCollection.ManagementObjectEnumerator enumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetInstanceEnumerator(instances);
						try
						{
							while (MoveToNextInstance(enumerator))
							{
								ManagementObject item = (ManagementObject)GetCurrentObject(enumerator);
								if (StringsEqual(serial, string.Empty))
								{
									try
									{
										// A failure reading this one instance leaves serial empty,
										// so the next instance is still considered.
										string text = GetPropertyValue(GetPropertyData(GetProperties(item), FetchByIndex(129100))).ToString();
										serial = text;
										if (GetLength(serial) != 0)
										{
											break;
										}
										serial = string.Empty;
									}
									catch
									{
									}
								}
							}
						}
						finally
						{
							if (enumerator != null)
							{
								DisposeObject(enumerator);
							}
						}
					}
				}
				catch
				{
				}
				baseboardSerialCache = serial;
				baseboardSerialLoaded = true;
			}
			if (StringsEqual(baseboardSerialCache, string.Empty))
			{
				baseboardSerialCache = "";
			}
			return (string)baseboardSerialCache;
		}

		/// <summary>
		/// Selects the first instance whose property 129354 is boolean true and whose property
		/// 129376 exists. That name, minus every occurrence of the fetched string 129400, is
		/// cached.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetVideoAdapterName()
		{
			if (!cachedFlag08)
			{
				try
				{
					string name = string.Empty;
					ManagementClass managementClass = new ManagementClass((string)FetchByIndex(129284));
					ManagementObjectCollection instances = (ManagementObjectCollection)GetManagementInstances(managementClass);
					ManagementObjectCollection.ManagementObjectEnumerator enumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetInstanceEnumerator(instances);
					try
					{
						while (MoveToNextInstance(enumerator))
						{
							ManagementObject item = (ManagementObject)GetCurrentObject(enumerator);
							// The stop check runs at the top of each iteration, so after a name is
							// found the enumerator advances once more before the loop exits.
							if (!StringsEqual(name, string.Empty))
							{
								break;
							}
							try
							{
								// The cast to bool throws if the property holds another type. The
								// catch below then skips that instance.
								if (GetManagementProperty(item, FetchByIndex(129354)) != null
									&& (bool)GetManagementProperty(item, FetchByIndex(129354))
									&& GetManagementProperty(item, FetchByIndex(129376)) != null)
								{
									name = GetManagementProperty(item, FetchByIndex(129376)).ToString();
									// If the removal leaves an empty string, the search continues
									// with later instances, because the loop only stops on a
									// non-empty name.
									name = (string)ReplaceText(name, FetchByIndex(129400), "");
								}
							}
							catch
							{
							}
						}
					}
					finally
					{
						if (enumerator != null)
						{
							DisposeObject(enumerator);
						}
					}
					// Not reached when building or enumerating the class throws, yet the flag is
					// still set, so the lookup is never repeated.
					cachedValue08 = name;
				}
				catch
				{
				}
				cachedFlag08 = true;
			}
			if (StringsEqual(cachedValue08, string.Empty))
			{
				cachedValue08 = "";
			}
			return (string)cachedValue08;
		}
	}
}
