using System.Management;
using System.Runtime.CompilerServices;

namespace HardwareIdentity
{
	internal sealed partial class CacheManager
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetProcessorId()
		{
			if (!kiLAUG4PUn)
			{
				try
				{
					string text = (string)GetDefaultSource();
					if (GetLength(text) == 0)
					{
						text = string.Empty;
						ManagementClass managementClass = new ManagementClass((string)ResolveHostIndex(129198));
						ManagementObjectCollection managementObjects = (ManagementObjectCollection)GetManagementInstances(managementClass);
						ManagementObjectCollection.ManagementObjectEnumerator managementObjectEnumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetCollectionEnumerator(managementObjects);
						try
						{
							while (MoveToNextObject(managementObjectEnumerator))
							{
								ManagementObject managementObject = (ManagementObject)GetCurrentObject(managementObjectEnumerator);
								if (!IsSameText(text, string.Empty))
								{
									break;
								}
								try
								{
									if (GetPropertyByName(managementObject, ResolveHostIndex(129268)) != null && (bool)GetPropertyByName(managementObject, ResolveHostIndex(129268)))
									{
										if (GetPropertyByName(managementObject, ResolveHostIndex(129290)) != null && GetLength(GetPropertyByName(managementObject, ResolveHostIndex(129290)).ToString()) > 0)
										{
											text = (string)ToUpperText(GetPropertyByName(managementObject, ResolveHostIndex(129290)).ToString());
											text = (string)ReplaceText(text, ResolveHostIndex(129314), "");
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
							if (managementObjectEnumerator != null)
							{
								DisposeResource(managementObjectEnumerator);
							}
						}
					}
					cachedProcessorId = text;
				}
				catch
				{
				}
				kiLAUG4PUn = true;
			}
			if (IsSameText(cachedProcessorId, string.Empty))
			{
				cachedProcessorId = "";
			}
			return (string)cachedProcessorId;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetMachineKey()
		{
			if (!flagSlotJ)
			{
				try
				{
					cachedMachineKey = ConcatThree(ResolveSecondarySource(), ResolveHostIndex(66672), C9GaNthSOpeISE9rCowf());
				}
				catch
				{
				}
				flagSlotJ = true;
			}
			if (IsSameText(cachedMachineKey, string.Empty))
			{
				cachedMachineKey = "";
			}
			return (string)cachedMachineKey;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetFingerprint()
		{
			if (!fingerprintLoaded)
			{
				try
				{
					string[] parts = new string[5];
					parts[0] = (string)ResolveSecondarySource();
					parts[1] = (string)ResolveHostIndex(66672);
					parts[2] = (string)C9GaNthSOpeISE9rCowf();
					parts[3] = (string)ResolveHostIndex(66672);
					parts[4] = (string)ResolveQuaternarySource();
					cachedFingerprint = ConcatArray(parts);
				}
				catch
				{
				}
				fingerprintLoaded = true;
			}
			if (IsSameText(cachedFingerprint, string.Empty))
			{
				cachedFingerprint = "";
			}
			return (string)cachedFingerprint;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetDiskSerial()
		{
			if (!diskSerialLoaded)
			{
				cachedDiskSerial = ResolveAlphaSource();
				diskSerialLoaded = true;
			}
			return (string)cachedDiskSerial;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string QueryHardwareValueA()
		{
			string result;
			try
			{
				string text = string.Empty;
				ManagementClass managementClass = new ManagementClass((string)ResolveHostIndex(128560));
				ManagementObjectCollection managementObjects = (ManagementObjectCollection)GetManagementInstances(managementClass);
				ManagementObjectCollection.ManagementObjectEnumerator managementObjectEnumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetCollectionEnumerator(managementObjects);
				try
				{
					while (MoveToNextObject(managementObjectEnumerator))
					{
						ManagementObject managementObject = (ManagementObject)GetCurrentObject(managementObjectEnumerator);
						try
						{
							if (GetPropertyData(GetObjectProperties(managementObject), ResolveHostIndex(129320)) != null)
							{
								if (GetPropertyValue(GetPropertyData(GetObjectProperties(managementObject), ResolveHostIndex(129320))) != null && IsSameText(text, string.Empty))
								{
									text = GetPropertyValue(GetPropertyData(GetObjectProperties(managementObject), ResolveHostIndex(129320))).ToString();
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
					if (managementObjectEnumerator != null)
					{
						DisposeResource(managementObjectEnumerator);
					}
				}
				if (IsSameText(text, string.Empty))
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
		private static string GetNetworkId()
		{
			if (!flagSlotM)
			{
				cachedNetworkId = ResolveBetaSource();
				flagSlotM = true;
			}
			return (string)cachedNetworkId;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string QueryHardwareValueB()
		{
			string result;
			try
			{
				string text = string.Empty;
				ManagementClass managementClass = new ManagementClass((string)ResolveHostIndex(128560));
				ManagementObjectCollection managementObjects = (ManagementObjectCollection)GetManagementInstances(managementClass);
				ManagementObjectCollection.ManagementObjectEnumerator managementObjectEnumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetCollectionEnumerator(managementObjects);
				try
				{
					while (MoveToNextObject(managementObjectEnumerator))
					{
						ManagementObject managementObject = (ManagementObject)GetCurrentObject(managementObjectEnumerator);
						try
						{
							if (IsSameText(text, string.Empty))
							{
								if (GetPropertyData(GetObjectProperties(managementObject), ResolveHostIndex(128494)) != null && GetPropertyValue(GetPropertyData(GetObjectProperties(managementObject), ResolveHostIndex(128494))) != null)
								{
									text = GetPropertyValue(GetPropertyData(GetObjectProperties(managementObject), ResolveHostIndex(128494))).ToString();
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
					if (managementObjectEnumerator != null)
					{
						DisposeResource(managementObjectEnumerator);
					}
				}
				if (IsSameText(text, string.Empty))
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
		private static string GetUuid()
		{
			if (!flagSlotN)
			{
				cachedUuid = ResolveGammaSource();
				flagSlotN = true;
			}
			return (string)cachedUuid;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string QueryHardwareValueC()
		{
			string result;
			try
			{
				string text = string.Empty;
				ManagementClass managementClass = new ManagementClass((string)ResolveHostIndex(128560));
				ManagementObjectCollection managementObjects = (ManagementObjectCollection)GetManagementInstances(managementClass);
				ManagementObjectCollection.ManagementObjectEnumerator managementObjectEnumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetCollectionEnumerator(managementObjects);
				try
				{
					while (MoveToNextObject(managementObjectEnumerator))
					{
						ManagementObject managementObject = (ManagementObject)GetCurrentObject(managementObjectEnumerator);
						try
						{
							if (IsSameText(text, string.Empty))
							{
								if (GetPropertyData(GetObjectProperties(managementObject), ResolveHostIndex(129014)) != null && GetPropertyValue(GetPropertyData(GetObjectProperties(managementObject), ResolveHostIndex(129014))) != null)
								{
									text = GetPropertyValue(GetPropertyData(GetObjectProperties(managementObject), ResolveHostIndex(129014))).ToString();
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
					if (managementObjectEnumerator != null)
					{
						DisposeResource(managementObjectEnumerator);
					}
				}
				if (IsSameText(text, string.Empty))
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
