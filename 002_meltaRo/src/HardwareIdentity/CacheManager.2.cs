/*
 * Collects several machine identifiers through WMI queries and classes, each computed once and
 * cached in static fields of CacheManager guarded by a per-value ready flag. Every query text and
 * property name comes from a ResolveHostIndex lookup rather than a literal. Two readers share a
 * two-pass pattern. The first query filters rows and collects their identifiers, then the second
 * query is scanned for a row whose identifier matches one of them, and that row's value is
 * returned. The other readers take the first usable property value from a class's instances.
 * Errors are caught, so callers receive an empty or fallback string instead of an exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Management;
using System.Collections;

namespace HardwareIdentity
{
    internal sealed partial class CacheManager
    {
        /// <summary>
        /// Returns the first usable value of one property. It prefers a value read directly from a
        /// filtered row of the first query, and otherwise falls back to a row of the second query
        /// linked by identifier. The ready flag is raised before any work, so the queries run at
        /// most once per process and later calls return whatever was cached, even after a failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ReadWmiFirstIdentifier()
        {
            if (firstIdentifierReady) return (string)cachedFirstIdentifier; firstIdentifierReady = true;
            try
            {
                // Identifiers of rows that passed the filters but had no usable value of their
                // own; they drive the second pass.
                ArrayList _array = new ArrayList();
                ManagementObjectSearcher _searcher = new ManagementObjectSearcher((string)ResolveHostIndex(128898));

                foreach (ManagementObject share in _searcher.Get())
                {
                    // Rows missing the identifier property are skipped, since the later join needs
                    // it.
                    if (share.GetPropertyValue((string)ResolveHostIndex(128960)) == null)
                        continue;

                    if (share.GetPropertyValue((string)ResolveHostIndex(128846)) == null)
                        continue;

                    // A row is dropped when IsDifferentText returns false against either of two
                    // looked-up values; both checks must pass for the row to continue.
                    if (!IsDifferentText(share.GetPropertyValue((string)ResolveHostIndex(128846)).ToString(), ResolveHostIndex(128876)))
                        continue;

                    if (!IsDifferentText(share.GetPropertyValue((string)ResolveHostIndex(128846)).ToString(), ResolveHostIndex(128886)))
                        continue;

                    bool result = true;
                    // A row is also rejected when the third property is present and IsSameText
                    // matches it to another looked-up value; a null property leaves the row
                    // eligible.
                    if (share.GetPropertyValue((string)ResolveHostIndex(128802)) != null
                        && IsSameText(share.GetPropertyValue((string)ResolveHostIndex(128802)).ToString(), ResolveHostIndex(128980)))
                        result = false;

                    if (!result) continue;

                    object o = share.GetPropertyValue((string)ResolveHostIndex(129014));

                    // The value is accepted only when it is non-blank after trimming and does not
                    // start with character code 31; the first-character test looks at the
                    // untrimmed text.
                    if (o != null && !IsSameText(o.ToString().Trim(), string.Empty) && o.ToString()[0] != (char)31)
                    {
                        cachedFirstIdentifier = o.ToString().Trim();
                        return (string)cachedFirstIdentifier;
                    }

                    // Otherwise the identifier is remembered so the second query can supply the
                    // value.
                    _array.Add(share.GetPropertyValue((string)ResolveHostIndex(128960)).ToString());
                }

                _searcher = new ManagementObjectSearcher((string)ResolveHostIndex(129042));

                // The collection is fetched once and enumerated again for every remembered
                // identifier, so the order of _array decides which match wins.
                ManagementObjectCollection collection = _searcher.Get();

                foreach (string str in _array)
                {
                    foreach (ManagementObject share in collection)
                    {
                        if (share.GetPropertyValue((string)ResolveHostIndex(129112)) == null)
                            continue;

                        string DeviceId = share.GetPropertyValue((string)ResolveHostIndex(129112)).ToString();

                        if (!IsSameText(DeviceId, str))
                            continue;

                        if (share.GetPropertyValue((string)ResolveHostIndex(129014)) == null)
                            continue;

                        object tmpGuid = share.GetPropertyValue((string)ResolveHostIndex(129014));

                        if (tmpGuid == null)
                            break;

                        // An empty or code-31-prefixed value abandons this identifier and moves on
                        // to the next one, because break exits only the inner loop.
                        if (IsSameText(tmpGuid.ToString(), string.Empty))
                            break;

                        if (tmpGuid.ToString()[0] == (char)31)
                            break;

                        // The matched value is trimmed and a looked-up substring is removed from
                        // it before caching.
                        cachedFirstIdentifier = tmpGuid.ToString().Trim().Replace((string)ResolveHostIndex(113418), "");
                        return (string)cachedFirstIdentifier;
                    }
                }
            }
            catch
            {
                // Any WMI or conversion error ends the search with an empty cached value; when
                // nothing matched, the method also returns an empty string.
                cachedFirstIdentifier = "";
            }
            return "";
        }

        /// <summary>
        /// Caches the result of GetSearchResults on the first call; if that throws, a looked-up
        /// fallback string is cached instead. The flag is set before the call, so a failure is
        /// never retried.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetSystemNameCached()
        {
            if (!flagSlotD)
            {
                flagSlotD = true;

                try
                {
                    cachedSystemName = GetSearchResults();
                }
                catch
                {
                    cachedSystemName = ResolveHostIndex(129122);
                }
            }

            return (string)cachedSystemName;
        }

        /// <summary>
        /// Runs the same two-pass search as ReadWmiFirstIdentifier, but the first pass only filters
        /// rows and collects identifiers, without the third-property check or a direct value read.
        /// The result is trimmed without removing any substring.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ReadAdapterAddress()
        {
            if (adapterAddressReady) return (string)cachedAdapterAddress; adapterAddressReady = true;
            try
            {
                ArrayList _array = new ArrayList();
                ManagementObjectSearcher _searcher = new ManagementObjectSearcher((string)ResolveHostIndex(128898));

                foreach (ManagementObject share in _searcher.Get())
                {
                    if (share.GetPropertyValue((string)ResolveHostIndex(128960)) == null)
                        continue;

                    if (share.GetPropertyValue((string)ResolveHostIndex(128846)) == null)
                        continue;

                    if (!IsDifferentText(share.GetPropertyValue((string)ResolveHostIndex(128846)).ToString(), ResolveHostIndex(128876)))
                        continue;

                    if (!IsDifferentText(share.GetPropertyValue((string)ResolveHostIndex(128846)).ToString(), ResolveHostIndex(128886)))
                        continue;

                    // Every row that passes both filters is collected, in query order.
                    _array.Add(share.GetPropertyValue((string)ResolveHostIndex(128960)).ToString());
                }

                _searcher = new ManagementObjectSearcher((string)ResolveHostIndex(129042));

                ManagementObjectCollection collection = _searcher.Get();

                foreach (string str in _array)
                {
                    // A matching row with a missing, empty or code-31-prefixed value causes a
                    // break to the next remembered identifier.
                    foreach (ManagementObject share in collection)
                    {
                        if (share.GetPropertyValue((string)ResolveHostIndex(129112)) == null)
                            continue;

                        if (!IsSameText(share.GetPropertyValue((string)ResolveHostIndex(129112)).ToString(), str))
                            continue;

                        if (share.GetPropertyValue((string)ResolveHostIndex(129014)) == null)
                            continue;

                        object value = share.GetPropertyValue((string)ResolveHostIndex(129014));

                        if (value == null)
                            break;

                        if (IsSameText(value.ToString(), string.Empty))
                            break;

                        if (value.ToString()[0] == (char)31)
                            break;

                        cachedAdapterAddress = value.ToString().Trim();
                        return (string)cachedAdapterAddress;
                    }
                }
            }
            catch
            {
                cachedAdapterAddress = "";
            }
            return "";
        }

        /// <summary>
        /// Takes the first non-empty value of one property across the instances of a looked-up WMI
        /// class. An instance whose property value is null throws on ToString, and the inner catch
        /// skips it. The ready flag is raised after the try, so even a failed class lookup is not
        /// repeated.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ReadMacAddress()
        {
            if (!flagSlotF)
            {
                try
                {
                    string _string = string.Empty;
                    ManagementClass _managementClass = new ManagementClass((string)ResolveHostIndex(128608));
                    ManagementObjectCollection _collection = _managementClass.GetInstances();
                    foreach (ManagementObject share in _collection)
                    {
                        if (IsSameText(_string, string.Empty))
                        {
                            try
                            {
                                _string = share.Properties[(string)ResolveHostIndex(128676)].Value.ToString();

                                // A non-zero length stops the scan; otherwise the text is reset so
                                // the next instance is tried.
                                if (0 != GetLength(_string))
                                    break;

                                _string = string.Empty;
                            }
                            catch
                            {
                            }
                        }
                    }
                    // The cache is set to an empty string when no instance had a value.
                    cachedMacAddress = _string;
                }
                catch
                {
                }
                flagSlotF = true;
            }

            if (IsSameText(cachedMacAddress, string.Empty))
                cachedMacAddress = "";

            return (string)cachedMacAddress;
        }

        /// <summary>
        /// Reads a string property from the first instance whose boolean flag property is true, and
        /// removes a looked-up substring from it before caching.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ReadBoardSerial()
        {
            if (!boardSerialReady)
            {
                try
                {
                    string _string = string.Empty;
                    ManagementClass _managementClass = new ManagementClass((string)ResolveHostIndex(129198));
                    ManagementObjectCollection _collection = _managementClass.GetInstances();
                    foreach (ManagementObject share in _collection)
                    {
                        // Once a value has been read, the next iteration ends the scan.
                        if (!IsSameText(_string, string.Empty))
                            break;
                        try
                        {
                            if (share.Properties[(string)ResolveHostIndex(129268)].Value != null)
                            {
                                // The cast throws if the value is not a bool, and the inner catch
                                // then skips this instance; a false flag skips it directly.
                                if (!(bool)share.Properties[(string)ResolveHostIndex(129268)].Value)
                                    continue;
                                // If the flag is true but the string property is null, _string
                                // stays empty and the scan continues with the next instance.
                                if (share.Properties[(string)ResolveHostIndex(129290)].Value != null)
                                {
                                    _string = share.Properties[(string)ResolveHostIndex(129290)].Value.ToString();
                                    _string = _string.Replace((string)ResolveHostIndex(129314), "");
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    cachedBoardSerial = _string;
                }
                catch
                {
                }
                // The flag is set outside the try, so a failed query still marks the value as
                // computed and the query is never rerun.
                boardSerialReady = true;
            }

            if (IsSameText(cachedBoardSerial, string.Empty))
                cachedBoardSerial = "";

            return (string)cachedBoardSerial;
        }

        /// <summary>
        /// Uses the same first-non-empty scan as ReadMacAddress, over a different class. It reads
        /// the same property that the two-pass readers use for their values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ReadBiosSerial()
        {
            if (!biosSerialReady)
            {
                string _string = string.Empty;
                try
                {
                    if (IsSameText(_string, string.Empty))
                    {
                        ManagementClass _managementClass = new ManagementClass((string)ResolveHostIndex(129156));
                        ManagementObjectCollection _collection = _managementClass.GetInstances();
                        foreach (ManagementObject share in _collection)
                        {
                            if (IsSameText(_string, string.Empty))
                            {
                                try
                                {
                                    string _stringTmp = share.Properties[(string)ResolveHostIndex(129014)].Value.ToString();
                                    _string = _stringTmp;

                                    if (0 != GetLength(_string))
                                        break;

                                    _string = string.Empty;
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
                // The cache is assigned outside the try, so it receives whatever _string held even
                // when the class lookup fails; in that case it is empty.
                cachedBiosSerial = _string;
                biosSerialReady = true;
            }

            if (IsSameText(cachedBiosSerial, string.Empty))
                cachedBiosSerial = "";

            return (string)cachedBiosSerial;
        }
    }
}
