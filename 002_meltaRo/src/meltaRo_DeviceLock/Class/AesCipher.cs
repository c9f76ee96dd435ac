using System.Management;
using System.Runtime.CompilerServices;

namespace App.KeyProtection
{
    internal sealed partial class AesCipher
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetBiosSerialNumber()
        {
            if (!AesCipher.biosSerialLoaded)
            {
                try
                {
                    string text = (string)GetPrimarySource();
                    if (GetLength(text) == 0)
                    {
                        text = string.Empty;
                        ManagementClass managementClass = new ManagementClass((string)FetchByIndex(129284));
                        ManagementObjectCollection managementObjectCollection = (ManagementObjectCollection)GetManagementInstances(managementClass);
                        ManagementObjectCollection.ManagementObjectEnumerator enumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetInstanceEnumerator(managementObjectCollection);
                        try
                        {
                            while (MoveToNextInstance(enumerator))
                            {
                                ManagementObject managementObject = (ManagementObject)GetCurrentObject(enumerator);
                                if (!StringsEqual(text, string.Empty))
                                {
                                    break;
                                }
                                try
                                {
                                    if (GetManagementProperty(managementObject, FetchByIndex(129354)) != null && (bool)GetManagementProperty(managementObject, FetchByIndex(129354)))
                                    {
                                        if (GetManagementProperty(managementObject, FetchByIndex(129376)) != null && GetLength(GetManagementProperty(managementObject, FetchByIndex(129376)).ToString()) > 0)
                                        {
                                            text = (string)ToUpperText(GetManagementProperty(managementObject, FetchByIndex(129376)).ToString());
                                            text = (string)ReplaceText(text, FetchByIndex(129400), "");
                                        }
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
                    }
                    AesCipher.cachedBiosSerial = text;
                }
                catch
                {
                }
                AesCipher.biosSerialLoaded = true;
            }
            if (StringsEqual(AesCipher.cachedBiosSerial, string.Empty))
            {
                AesCipher.cachedBiosSerial = "";
            }
            return (string)AesCipher.cachedBiosSerial;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetMacAddress()
        {
            if (!AesCipher.cachedFlag12)
            {
                AesCipher.cachedMacAddress = GetQuinarySource();
                AesCipher.cachedFlag12 = true;
            }
            return (string)AesCipher.cachedMacAddress;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetRegistryMachineGuid()
        {
            if (!AesCipher.cachedFlag10)
            {
                try
                {
                    AesCipher.cachedMachineGuid = JoinThreeStrings(GetSecondarySource(), FetchByIndex(66672), GetTertiarySource());
                }
                catch
                {
                }
                AesCipher.cachedFlag10 = true;
            }
            if (StringsEqual(AesCipher.cachedMachineGuid, string.Empty))
            {
                AesCipher.cachedMachineGuid = "";
            }
            return (string)AesCipher.cachedMachineGuid;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string BuildCompositeHardwareKey()
        {
            if (!AesCipher.cachedFlag11)
            {
                try
                {
                    string[] value = new string[5];
                    value[0] = (string)GetSecondarySource();
                    value[1] = (string)FetchByIndex(66672);
                    value[2] = (string)GetTertiarySource();
                    value[3] = (string)FetchByIndex(66672);
                    value[4] = (string)GetQuaternarySource();
                    AesCipher.cachedCompositeKey = JoinStringArray(value);
                }
                catch
                {
                }
                AesCipher.cachedFlag11 = true;
            }
            if (StringsEqual(AesCipher.cachedCompositeKey, string.Empty))
            {
                AesCipher.cachedCompositeKey = "";
            }
            return (string)AesCipher.cachedCompositeKey;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetDiskDriveSerial()
        {
            if (!AesCipher.cachedFlag13)
            {
                AesCipher.tpyNivaPK6 = GetSenarySource();
                AesCipher.cachedFlag13 = true;
            }
            return (string)AesCipher.tpyNivaPK6;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetProcessorId()
        {
            string result;
            try
            {
                string text = string.Empty;
                ManagementClass managementClass = new ManagementClass((string)FetchByIndex(128646));
                ManagementObjectCollection managementObjectCollection = (ManagementObjectCollection)GetManagementInstances(managementClass);
                ManagementObjectCollection.ManagementObjectEnumerator enumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetInstanceEnumerator(managementObjectCollection);
                try
                {
                    while (MoveToNextInstance(enumerator))
                    {
                        ManagementObject managementObject = (ManagementObject)GetCurrentObject(enumerator);
                        try
                        {
                            if (GetPropertyData(GetProperties(managementObject), FetchByIndex(129406)) != null)
                            {
                                if (GetPropertyValue(GetPropertyData(GetProperties(managementObject), FetchByIndex(129406))) != null && StringsEqual(text, string.Empty))
                                {
                                    text = GetPropertyValue(GetPropertyData(GetProperties(managementObject), FetchByIndex(129406))).ToString();
                                    if (GetLength(text) != 0)
                                    {
                                        break;
                                    }
                                    text = string.Empty;
                                }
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
                if (StringsEqual(text, string.Empty))
                {
                    text = "";
                }
                result = text;
            }
            catch
            {
                result = "";
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetBaseBoardSerial()
        {
            string result;
            try
            {
                string text = string.Empty;
                ManagementClass managementClass = new ManagementClass((string)FetchByIndex(128646));
                ManagementObjectCollection managementObjectCollection = (ManagementObjectCollection)GetManagementInstances(managementClass);
                ManagementObjectCollection.ManagementObjectEnumerator enumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetInstanceEnumerator(managementObjectCollection);
                try
                {
                    while (MoveToNextInstance(enumerator))
                    {
                        ManagementObject managementObject = (ManagementObject)GetCurrentObject(enumerator);
                        try
                        {
                            if (StringsEqual(text, string.Empty))
                            {
                                if (GetPropertyData(GetProperties(managementObject), FetchByIndex(128580)) != null && GetPropertyValue(GetPropertyData(GetProperties(managementObject), FetchByIndex(128580))) != null)
                                {
                                    text = GetPropertyValue(GetPropertyData(GetProperties(managementObject), FetchByIndex(128580))).ToString();
                                    if (GetLength(text) != 0)
                                    {
                                        break;
                                    }
                                    text = string.Empty;
                                }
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
                if (StringsEqual(text, string.Empty))
                {
                    text = "";
                }
                result = text;
            }
            catch
            {
                result = "";
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetCachedSystemUuid()
        {
            if (!AesCipher.cachedFlag14)
            {
                AesCipher.cachedSystemUuid = GetSeptenarySource();
                AesCipher.cachedFlag14 = true;
            }
            return (string)AesCipher.cachedSystemUuid;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetComputerSystemUuid()
        {
            string result;
            try
            {
                string text = string.Empty;
                ManagementClass managementClass = new ManagementClass((string)FetchByIndex(128646));
                ManagementObjectCollection managementObjectCollection = (ManagementObjectCollection)GetManagementInstances(managementClass);
                ManagementObjectCollection.ManagementObjectEnumerator enumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetInstanceEnumerator(managementObjectCollection);
                try
                {
                    while (MoveToNextInstance(enumerator))
                    {
                        ManagementObject managementObject = (ManagementObject)GetCurrentObject(enumerator);
                        try
                        {
                            if (StringsEqual(text, string.Empty))
                            {
                                if (GetPropertyData(GetProperties(managementObject), FetchByIndex(129100)) != null && GetPropertyValue(GetPropertyData(GetProperties(managementObject), FetchByIndex(129100))) != null)
                                {
                                    text = GetPropertyValue(GetPropertyData(GetProperties(managementObject), FetchByIndex(129100))).ToString();
                                    if (GetLength(text) != 0)
                                    {
                                        break;
                                    }
                                    text = string.Empty;
                                }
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
                if (StringsEqual(text, string.Empty))
                {
                    text = "";
                }
                result = text;
            }
            catch
            {
                result = "";
            }
            return result;
        }
    }
}
