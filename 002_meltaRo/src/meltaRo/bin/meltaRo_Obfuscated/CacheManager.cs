using System;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;

namespace HardwareIdentity
{
	internal sealed partial class CacheManager
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static byte IntToByte(int value)
		{
			return Convert.ToByte(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStreamPosition(object stream, long position)
		{
			((Stream)stream).Position = position;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object RunStreamTransform(object instance, object stream, bool flag)
		{
			return ((CacheManager)instance).ProcessStreamToBytes((MemoryStream)stream, flag);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ParseInt(object text)
		{
			return Convert.ToInt32((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object RunStreamTransformAlt(object instance, object stream, bool flag)
		{
			return ((CacheManager)instance).ProcessStreamToBytesAlt((MemoryStream)stream, flag);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object PassThrough(object value)
		{
			return ToHexString(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object RunStreamWithKey(object instance, object stream, object key, bool flag)
		{
			return ((CacheManager)instance).ProcessStreamWithKey((MemoryStream)stream, (byte[])key, flag);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object PassThroughAlt(object value)
		{
			return Sha256HexString(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object DecodeBase64(object text)
		{
			return Convert.FromBase64String((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object RunStreamWithKeyAlt(object instance, object stream, object key, bool flag)
		{
			return ((CacheManager)instance).ProcessStreamWithKeyFlag((MemoryStream)stream, (byte[])key, flag);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatObjects(object first, object second)
		{
			return string.Concat(first, second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static char ByteToChar(byte value)
		{
			return Convert.ToChar(value);
		}

		internal partial class ColorCodec
		{
			internal static object CachedObject;

			internal static bool HasStarted;

			internal static bool HasCompleted;

			internal static bool HasFailed;

			internal static bool HasCleared;

			private static object decodedPath;

			private static object decodedName;

			private static object collectedItems;

			private static object keyThree;

			private static bool isKeyLoaded;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static string GetTitle()
			{
				return (string)LookupString(129362);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static string DecodeSegmentsA(bool first, bool second, bool third, bool fourth)
			{
				return FormatKey((string)DecodeWithFlags(first, second, third, fourth));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static string DecodeSegmentsB(bool first, bool second, bool third, bool fourth)
			{
				return FormatKey((string)BuildOptionsA(first, second, third, fourth));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static string DecodeSegmentsC(bool first, bool second, bool third, bool fourth)
			{
				return FormatKey((string)BuildOptionsB(first, second, third, fourth));
			}

			private static string FormatKey(string source)
			{
				byte[] trailingBytes = (byte[])ForwardObject(source);
				RunDeferredAction();
				byte[] leadingBytes = (byte[])ForwardResult(source);
				string text = "";
				for (int i = 0; i < leadingBytes.Length; i++)
				{
					text = (string)ConcatStrings(text, leadingBytes[i].ToString((string)LookupString(128702)));
				}
				for (int j = 0; j < trailingBytes.Length; j++)
				{
					text = (string)ConcatStrings(text, trailingBytes[j].ToString((string)LookupString(128702)));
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
				return (string)ConcatArray(parts);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static string GetPrimaryKey(bool first, bool second, bool third, bool fourth)
			{
				return (string)BuildOptionsC(first, second, third, fourth);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static string GetSecondaryKey(bool first, bool second, bool third, bool fourth)
			{
				return (string)BuildOptionsD(first, second, third, fourth);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static string GetTertiaryKey(bool first, bool second, bool third, bool fourth)
			{
				return (string)BuildOptionsE(first, second, third, fourth);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private ColorCodec()
			{
				FlushPendingWrites();
				InitializeInstance(this);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static string ToHexString(Color color)
			{
				byte red = color.R;
				return (string)ConcatThreeStrings(red.ToString((string)LookupString(129338)), color.G.ToString((string)LookupString(129338)), color.B.ToString((string)LookupString(129338)));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static Color ParseColor(object text)
			{
				return MakeColorFromArgb(ParseByte(SubstringOf(text, 0, 3)), ParseByte(SubstringOf(text, 3, 3)), ParseByte(SubstringOf(text, 6, 3)));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static void CopyValue(object source, object target)
			{
				DrawIconOnGraphics(target, source, 0, 0);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool IsKeyValid(object key, bool checkFirst, bool checkSecond, bool checkThird, bool checkFourth)
			{
				if (key == null)
				{
					return false;
				}
				string text = (string)TrimText(ReplaceText(ToUpperText(key), LookupString(66672), ""));
				if (GetStringLength(text) < 16)
				{
					return false;
				}
				ResetState();
				if (checkFirst && IsNotEqualText(SubstringOf(text, 0, 4), decodedPath))
				{
					return false;
				}
				if (checkSecond && !IsEqualText(collectedItems, SubstringOf(text, 4, 4)))
				{
					return false;
				}
				if (checkThird && IsNotEqualText(SubstringOf(text, 8, 4), decodedName))
				{
					return false;
				}
				if (checkFourth && !IsEqualText(keyThree, SubstringOf(text, 12, 4)))
				{
					return false;
				}
				return true;
			}
		}
	}
}
