using System.Management;

namespace App.KeyProtection
{
    internal sealed partial class AesCipher
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string BuildLookupString(bool includePrimary, bool includeSecondary, bool includeTertiary, bool includeQuaternary)
        {
            // The byte indices used below reach 15, so LookupSetting must return at least 16 bytes
            // or indexing throws.
            string result = "";
            byte[] hash;
            SetMachineKeyStore(true);

            if (includePrimary)
            {
                hash = (byte[])LookupSetting(EncodeText(GetUnicodeEncoding(), GetPrimaryValue()));
                result = (string)ConcatStrings(result, hash[3].ToString((string)FetchByIndex(128788)));
                result = (string)JoinThreeStrings(result, hash[11].ToString((string)FetchByIndex(128788)), FetchByIndex(66672));
            }
            else
            {
                // With the first source left out, the string is seeded from a fixed entry instead
                // of empty. The later hashes of the accumulated string therefore start from that
                // seed.
                result = (string)FetchByIndex(128796);
            }

            if (includeSecondary)
            {
                hash = (byte[])LookupSetting(EncodeText(GetUnicodeEncoding(), GetSenaryValue()));
                result = (string)ConcatStrings(result, hash[3].ToString((string)FetchByIndex(128788)));
                result = (string)JoinThreeStrings(result, hash[11].ToString((string)FetchByIndex(128788)), FetchByIndex(66672));
            }
            else
            {
                // This hashes the accumulated result, so its bytes depend on every earlier
                // section. Reordering the sections or changing an index changes the whole output.
                hash = (byte[])LookupSetting(EncodeText(GetUnicodeEncoding(), result));
                result = (string)ConcatStrings(result, hash[15].ToString((string)FetchByIndex(128788)));
                result = (string)JoinThreeStrings(result, hash[7].ToString((string)FetchByIndex(128788)), FetchByIndex(66672));
            }

            if (includeTertiary)
            {
                hash = (byte[])LookupSetting(EncodeText(GetUnicodeEncoding(), GetSeptenaryValue()));
                result = (string)ConcatStrings(result, hash[3].ToString((string)FetchByIndex(128788)));
                result = (string)JoinThreeStrings(result, hash[11].ToString((string)FetchByIndex(128788)), FetchByIndex(66672));
            }
            else
            {
                hash = (byte[])LookupSetting(EncodeText(GetUnicodeEncoding(), result));
                result = (string)ConcatStrings(result, hash[2].ToString((string)FetchByIndex(128788)));
                result = (string)JoinThreeStrings(result, hash[14].ToString((string)FetchByIndex(128788)), FetchByIndex(66672));
            }

            if (includeQuaternary)
            {
                hash = (byte[])LookupSetting(EncodeText(GetUnicodeEncoding(), GetThirdSource()));
                result = (string)ConcatStrings(result, hash[3].ToString((string)FetchByIndex(128788)));
                result = (string)JoinThreeStrings(result, hash[11].ToString((string)FetchByIndex(128788)), FetchByIndex(66672));
            }
            else
            {
                hash = (byte[])LookupSetting(EncodeText(GetUnicodeEncoding(), result));
                result = (string)ConcatStrings(result, hash[1].ToString((string)FetchByIndex(128788)));
                result = (string)JoinThreeStrings(result, hash[9].ToString((string)FetchByIndex(128788)), FetchByIndex(66672));
            }

            // The closing two bytes come from a hash of the complete string, with no trailing
            // separator. Any change to an earlier section also changes this tail.
            hash = (byte[])LookupSetting(EncodeText(GetUnicodeEncoding(), result));
            result = (string)ConcatStrings(result, hash[1].ToString((string)FetchByIndex(128788)));
            result = (string)ConcatStrings(result, hash[9].ToString((string)FetchByIndex(128788)));
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetWmiDeviceId()
        {
            // The flag is set before the query runs, so a failed or empty lookup is cached as
            // well. Later calls return that value without querying again.
            if (cachedFlag01)
            {
                return (string)cachedDeviceId;
            }
            cachedFlag01 = true;

            try
            {
                string deviceId = string.Empty;
                ManagementClass managementClass = new ManagementClass((string)FetchByIndex(128810));
                ManagementObjectCollection instances = (ManagementObjectCollection)GetManagementInstances(managementClass);
                ManagementObject instance;
                string[] parts;
                ManagementObjectCollection.ManagementObjectEnumerator enumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetInstanceEnumerator(instances);
                try
                {
                    while (MoveToNextInstance(enumerator))
                    {
                        instance = (ManagementObject)GetCurrentObject(enumerator);
                        // An exception on one instance is swallowed and the loop moves on to the
                        // next instance.
                        try
                        {
                            // This is true on entry to each instance, because rejected values are
                            // reset to empty before continuing. If a later check throws after
                            // deviceId was set, that value is kept, and this guard then skips the
                            // remaining instances.
                            if (StringsEqual(deviceId, string.Empty))
                            {
                                if (GetPropertyData(GetProperties(instance), FetchByIndex(128844)) == null)
                                {
                                    continue;
                                }
                                if (GetPropertyValue(GetPropertyData(GetProperties(instance), FetchByIndex(128844))) == null)
                                {
                                    continue;
                                }
                                deviceId = GetPropertyValue(GetPropertyData(GetProperties(instance), FetchByIndex(128844))).ToString();
                                // The checks below reject an instance by clearing deviceId. The
                                // first instance that passes all of them ends the loop.
                                if (GetLength(deviceId) > 0 && FindSubstringIndex(deviceId, FetchByIndex(128870)) >= 0)
                                {
                                    deviceId = "";
                                }

                                // This match is case-insensitive only on the property side,
                                // because the property text is upper-cased before searching and
                                // the needle is not.
                                if (GetPropertyData(GetProperties(instance), FetchByIndex(128888)) != null
                                    && GetPropertyValue(GetPropertyData(GetProperties(instance), FetchByIndex(128888))) != null
                                    && FindSubstringIndex(ToUpperText(GetPropertyValue(GetPropertyData(GetProperties(instance), FetchByIndex(128888))).ToString()), FetchByIndex(128910)) >= 0)
                                {
                                    deviceId = "";
                                }

                                if (GetPropertyData(GetProperties(instance), FetchByIndex(128932)) != null
                                    && GetPropertyValue(GetPropertyData(GetProperties(instance), FetchByIndex(128932))) != null)
                                {
                                    if (StringsEqual(GetPropertyValue(GetPropertyData(GetProperties(instance), FetchByIndex(128932))).ToString(), FetchByIndex(128962)))
                                    {
                                        deviceId = "";
                                    }
                                    if (StringsEqual(GetPropertyValue(GetPropertyData(GetProperties(instance), FetchByIndex(128932))).ToString(), FetchByIndex(128972)))
                                    {
                                        deviceId = "";
                                    }
                                }

                                if (GetLength(deviceId) == 0)
                                {
                                    deviceId = string.Empty;
                                    continue;
                                }
                                break;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                finally
                {
                    // The enumerator is disposed even when the loop exits by break or by
                    // exception.
                    if (enumerator != null) DisposeObject(enumerator);
                }
                if (StringsEqual(deviceId, string.Empty)) deviceId = "";
                cachedDeviceId = deviceId;
                // Only the text after the last backslash is kept, for example "A\B\C" gives "C". A
                // value without a backslash is unchanged, and a trailing backslash leaves an empty
                // string.
                if (GetLength(cachedDeviceId) > 0)
                {
                    object current = cachedDeviceId;
                    char[] separators = new char[1];
                    separators[0] = '\\';
                    parts = (string[])SplitByChars(current, separators);
                    cachedDeviceId = parts[parts.Length - 1];
                }
            }
            catch
            {
                // Any failure in the query yields an empty string, and that result stays cached
                // because the flag is already set.
                cachedDeviceId = "";
            }
            return (string)cachedDeviceId;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetWmiDeviceIdAlternate()
        {
            // This has its own flag and cached value, so results from GetWmiDeviceId and this
            // method never overwrite each other.
            if (alternateIdCached)
            {
                return (string)cachedAlternateId;
            }
            alternateIdCached = true;

            try
            {
                string deviceId = string.Empty;
                ManagementClass managementClass = new ManagementClass((string)FetchByIndex(128810));
                ManagementObjectCollection instances = (ManagementObjectCollection)GetManagementInstances(managementClass);
                ManagementObject instance;
                string[] parts;
                ManagementObjectCollection.ManagementObjectEnumerator enumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetInstanceEnumerator(instances);
                try
                {
                    while (MoveToNextInstance(enumerator))
                    {
                        instance = (ManagementObject)GetCurrentObject(enumerator);
                        try
                        {
                            if (StringsEqual(deviceId, string.Empty))
                            {
                                if (GetPropertyData(GetProperties(instance), FetchByIndex(128844)) == null)
                                {
                                    continue;
                                }
                                if (GetPropertyValue(GetPropertyData(GetProperties(instance), FetchByIndex(128844))) == null)
                                {
                                    continue;
                                }
                                deviceId = GetPropertyValue(GetPropertyData(GetProperties(instance), FetchByIndex(128844))).ToString();
                                if (GetLength(deviceId) > 0 && FindSubstringIndex(deviceId, FetchByIndex(128870)) >= 0)
                                {
                                    deviceId = "";
                                }

                                // This is the same instance filter as GetWmiDeviceId, except that
                                // the upper-cased property check is not applied here. It can
                                // therefore accept an instance that the other method rejects.
                                if (GetPropertyData(GetProperties(instance), FetchByIndex(128932)) != null
                                    && GetPropertyValue(GetPropertyData(GetProperties(instance), FetchByIndex(128932))) != null)
                                {
                                    if (StringsEqual(GetPropertyValue(GetPropertyData(GetProperties(instance), FetchByIndex(128932))).ToString(), FetchByIndex(128962)))
                                    {
                                        deviceId = "";
                                    }
                                    if (StringsEqual(GetPropertyValue(GetPropertyData(GetProperties(instance), FetchByIndex(128932))).ToString(), FetchByIndex(128972)))
                                    {
                                        deviceId = "";
                                    }
                                }

                                if (GetLength(deviceId) == 0)
                                {
                                    deviceId = string.Empty;
                                    continue;
                                }
                                break;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                finally
                {
                    if (enumerator != null) DisposeObject(enumerator);
                }
                if (StringsEqual(deviceId, string.Empty)) deviceId = "";
                cachedAlternateId = deviceId;
                if (GetLength(cachedAlternateId) > 0)
                {
                    object current = cachedAlternateId;
                    char[] separators = new char[1];
                    separators[0] = '\\';
                    parts = (string[])SplitByChars(current, separators);
                    cachedAlternateId = parts[parts.Length - 1];
                }
            }
            catch
            {
                cachedAlternateId = "";
            }
            return (string)cachedAlternateId;
        }
    }
}
