using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace App.KeyProtection
{
	internal sealed partial class AesCipher
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ConvertCharsToText(object text)
		{
			byte[] array = new byte[GetLength(text)];
			for (int i = 0; i < GetLength(text); i++)
			{
				array[i] = ToByteValue(GetCharAt(text, i));
			}
			return (string)ConvertToString(array);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string DecryptDigitTriplets(object digits)
		{
			byte[] array = new byte[GetLength(digits) / 3];
			for (int j = 0; j < GetLength(digits) / 3; j++)
			{
				array[j] = ParseByte(SubstringOf(digits, j * 3, 3));
			}
			MemoryStream memoryStream = new MemoryStream();
			WriteStreamBlock(memoryStream, array, 0, array.Length);
			SetStreamPosition(memoryStream, 0L);
			AesCipher cipher = new AesCipher();
			array = (byte[])ExecuteMemoryStream(cipher, memoryStream, true);
			string result = "";
			for (int i = 0; i < array.Length; i++)
			{
				result = (string)ConcatObjects(result, (object)ByteToChar(array[i]));
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static AesCipher()
		{
			RunStartupAction();
			cachedDeviceId = "";
			cachedFlag01 = false;
			cachedAlternateId = "";
			alternateIdCached = false;
			adapterAddressCache = "";
			adapterAddressLoaded = false;
			cachedValue04 = "";
			cachedFlag04 = false;
			cachedValue05 = "";
			cachedFlag05 = false;
			biosVersionCache = "";
			biosVersionLoaded = false;
			baseboardSerialCache = "";
			baseboardSerialLoaded = false;
			cachedValue08 = "";
			cachedFlag08 = false;
			cachedBiosSerial = "";
			biosSerialLoaded = false;
			cachedMachineGuid = "";
			cachedFlag10 = false;
			cachedCompositeKey = "";
			cachedFlag11 = false;
			cachedMacAddress = "";
			cachedFlag12 = false;
			tpyNivaPK6 = "";
			cachedFlag13 = false;
			cachedSystemUuid = "";
			cachedFlag14 = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FetchByIndex(int index)
		{
			return global::Resources.ResourceStrings.sEAuqogTuc(index);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetLength(object text)
		{
			return ((string)text).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object first, object second)
		{
			return (string)first + (string)second;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunStartupAction()
		{
			global::Bootstrap.Bootstrap.mJYulHfzkGgmh();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long GetStreamLength(object stream)
		{
			return ((Stream)stream).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ReadStreamBlock(object stream, object buffer, int offset, int count)
		{
			return ((Stream)stream).Read((byte[])buffer, offset, count);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteStreamBlock(object stream, object buffer, int offset, int count)
		{
			((Stream)stream).Write((byte[])buffer, offset, count);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseStream(object stream)
		{
			((Stream)stream).Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUnicodeEncoding()
		{
			return Encoding.Unicode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object EncodeText(object encoding, object text)
		{
			return ((Encoding)encoding).GetBytes((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetParentDirectory(object path)
		{
			return Path.GetDirectoryName((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object EnsureDirectory(object path)
		{
			return Directory.CreateDirectory((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object DecodeBytes(object encoding, object bytes, int index, int count)
		{
			return ((Encoding)encoding).GetString((byte[])bytes, index, count);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static char GetCharAt(object text, int index)
		{
			return ((string)text)[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static byte ToByteValue(char value)
		{
			return Convert.ToByte(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefaultInstance()
		{
			return global::Resources.ResourceStrings.KI0AnZdM7e();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCipherMode(object algorithm, CipherMode mode)
		{
			((SymmetricAlgorithm)algorithm).Mode = mode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateCipherEncryptor(object algorithm, object key, object iv)
		{
			return ((SymmetricAlgorithm)algorithm).CreateEncryptor((byte[])key, (byte[])iv);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToByteArray(object stream)
		{
			return ((MemoryStream)stream).ToArray();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void FinishCryptoStream(object stream)
		{
			((CryptoStream)stream).FlushFinalBlock();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object JoinFourStrings(object first, object second, object third, object fourth)
		{
			return (string)first + (string)second + (string)third + (string)fourth;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage(object text)
		{
			return MessageBox.Show((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateCipherDecryptor(object algorithm, object key, object iv)
		{
			return ((SymmetricAlgorithm)algorithm).CreateDecryptor((byte[])key, (byte[])iv);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetManagementInstances(object managementClass)
		{
			return ((ManagementClass)managementClass).GetInstances();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetInstanceEnumerator(object collection)
		{
			return ((ManagementObjectCollection)collection).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentObject(object enumerator)
		{
			return ((ManagementObjectCollection.ManagementObjectEnumerator)enumerator).Current;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetProperties(object managementObject)
		{
			return ((ManagementBaseObject)managementObject).Properties;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPropertyData(object properties, object name)
		{
			return ((PropertyDataCollection)properties)[(string)name];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPropertyValue(object property)
		{
			return ((PropertyData)property).Value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddConfigEntry(object entry, object first, object second, object third)
		{
			((ConfigEntry)entry).SetEntry((string)first, (string)second, (string)third);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object BuildExport(object document)
		{
			return ((ExportDocument)document).r3mIoE6JKV();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddEntryToList(object list, object entry)
		{
			((EntryList)list).i00isgr7Xc((ConfigEntry)entry);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveToNextInstance(object enumerator)
		{
			return ((ManagementObjectCollection.ManagementObjectEnumerator)enumerator).MoveNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object disposable)
		{
			((IDisposable)disposable).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteExport(object document, object writer)
		{
			((ExportDocument)document).xnE9roCZPt((TextWriter)writer);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateSha256Hasher()
		{
			return SHA256.Create();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ComputeHashBytes(object hasher, object data)
		{
			return ((HashAlgorithm)hasher).ComputeHash((byte[])data);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConvertToString(object value)
		{
			return HYONS3GYKF(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReverseArray(object array)
		{
			Array.Reverse((Array)array);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToBase64Text(object bytes)
		{
			return Convert.ToBase64String((byte[])bytes);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSharedProvider()
		{
			return CollectHardwareReport();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResolveValue(object value)
		{
			return CryptoState.SerializeObject(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPrimaryValue()
		{
			return GetBiosVersion();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSecondaryValue()
		{
			return GetVideoAdapterName();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTertiaryValue()
		{
			return GetRegistryMachineGuid();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetQuaternaryValue()
		{
			return GetBaseboardSerial();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetQuinaryValue()
		{
			return GetSystemSerial();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSenaryValue()
		{
			return GetBiosSerialNumber();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSeptenaryValue()
		{
			return BuildCompositeHardwareKey();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetOctonaryValue()
		{
			return GetWmiDeviceId();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMachineKeyStore(bool useMachineKeyStore)
		{
			RSACryptoServiceProvider.UseMachineKeyStore = useMachineKeyStore;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LookupSetting(object key)
		{
			return global::Resources.ResourceStrings.udRuWJspMB(key);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object JoinThreeStrings(object first, object second, object third)
		{
			return (string)first + (string)second + (string)third;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFirstSource()
		{
			return GetWmiDeviceIdAlternate();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSecondSource()
		{
			return GetDiskSerial();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetThirdSource()
		{
			return GetAdapterAddress();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringsEqual(object first, object second)
		{
			return (string)first == (string)second;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int FindSubstringIndex(object text, object value)
		{
			return ((string)text).IndexOf((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToUpperText(object text)
		{
			return ((string)text).ToUpper();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SplitByChars(object text, object separators)
		{
			return ((string)text).Split((char[])separators);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object RunWmiQuery(object searcher)
		{
			return ((ManagementObjectSearcher)searcher).Get();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetManagementProperty(object managementObject, object name)
		{
			return ((ManagementBaseObject)managementObject)[(string)name];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringsDiffer(object first, object second)
		{
			return (string)first != (string)second;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TrimText(object text)
		{
			return ((string)text).Trim();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static char IntToChar(int value)
		{
			return Convert.ToChar(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddToList(object list, object item)
		{
			return ((ArrayList)list).Add(item);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetListEnumerator(object list)
		{
			return ((ArrayList)list).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEnumeratorCurrent(object enumerator)
		{
			return ((IEnumerator)enumerator).Current;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceText(object text, object oldValue, object newValue)
		{
			return ((string)text).Replace((string)oldValue, (string)newValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AdvanceEnumerator(object enumerator)
		{
			return ((IEnumerator)enumerator).MoveNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefaultSource()
		{
			return DiskDriveProbe.GetDriveSerial();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object RunManagementQuery(object searcher)
		{
			return ((ManagementObjectSearcher)searcher).Get();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPrimarySource()
		{
			return NetworkAdapterProbe.TxaT2Md65x();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSecondarySource()
		{
			return GetMacAddress();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTertiarySource()
		{
			return GetDiskDriveSerial();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetQuaternarySource()
		{
			return GetCachedSystemUuid();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object JoinStringArray(object parts)
		{
			return string.Concat((string[])parts);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetQuinarySource()
		{
			return GetProcessorId();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSenarySource()
		{
			return GetBaseBoardSerial();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSeptenarySource()
		{
			return GetComputerSystemUuid();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SubstringOf(object text, int startIndex, int length)
		{
			return ((string)text).Substring(startIndex, length);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static byte ParseByte(object text)
		{
			return Convert.ToByte((string)text);
		}
	}
}
