/*
 * Decrypts license data from a file or byte buffer and loads it into this state. Each loader runs
 * the same chain: raw bytes go into a MemoryStream, an AesCipher turns them into plaintext, the
 * plaintext is copied into a rewound stream, and an ExportDocument is built from it and handed to
 * LoadLicense or LoadLicense2. The signed path first checks a signature against the verifier held
 * in a KeyStore, and it only loads the payload if that check passes. Failures replace ErrorState
 * with a fresh KeyStore, and the small static wrappers below forward typed calls through object
 * parameters.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace App.KeyProtection
{
	internal sealed partial class AesCipher
	{
		internal sealed partial class CryptoState
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void LoadFileParts(string path)
			{
				// The whole file is read into memory and then decrypted exactly like a buffer
				// passed to DecryptBuffer. After loading, the relative part paths are resolved
				// against this file's location.
				FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
				SetStreamPosition(fileStream, 0L);
				byte[] fileBytes = new byte[GetStreamLength(fileStream)];
				ReadStream(fileStream, fileBytes, 0, fileBytes.Length);
				CloseStream(fileStream);
				byte[] input = fileBytes;
				MemoryStream inputStream = new MemoryStream();
				WriteStream(inputStream, input, 0, input.Length);
				AesCipher cipher = new AesCipher();
				byte[] plain = (byte[])TransformStream(cipher, inputStream, true);
				MemoryStream plainStream = new MemoryStream(plain.Length);
				SetStreamPosition(plainStream, 0L);
				WriteStream(plainStream, plain, 0, plain.Length);
				// This rewind is required because writing left the position at the end, and the
				// document would otherwise start reading at the end of the data.
				SetStreamPosition(plainStream, 0L);
				ExportDocument document = new ExportDocument((Stream)plainStream);
				// The stream is closed right after the ExportDocument constructor returns, so that
				// constructor must have read everything it needs from the stream.
				CloseStream(plainStream);
				LoadLicense(document);
				ResolveParts(path);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void DecryptBuffer(byte[] data)
			{
				byte[] input = data;
				MemoryStream inputStream = new MemoryStream();
				WriteStream(inputStream, input, 0, input.Length);
				AesCipher cipher = new AesCipher();
				byte[] plain = (byte[])TransformStream(cipher, inputStream, true);
				MemoryStream plainStream = new MemoryStream(plain.Length);
				SetStreamPosition(plainStream, 0L);
				WriteStream(plainStream, plain, 0, plain.Length);
				SetStreamPosition(plainStream, 0L);
				ExportDocument document = new ExportDocument((Stream)plainStream);
				CloseStream(plainStream);
				LoadLicense(document);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void ProcessBuffer(byte[] data, bool signed, CryptoState state)
			{
				// In the signed case, the decrypted outer document wraps a payload and a
				// signature, each pulled from named values of one entry and decoded to bytes.
				if (signed)
				{
					MemoryStream inputStream = new MemoryStream();
					WriteStream(inputStream, data, 0, data.Length);
					AesCipher cipher = new AesCipher();
					byte[] plain = (byte[])TransformStream(cipher, inputStream, true);
					MemoryStream plainStream = new MemoryStream(plain.Length);
					SetStreamPosition(plainStream, 0L);
					WriteStream(plainStream, plain, 0, plain.Length);
					SetStreamPosition(plainStream, 0L);
					ExportDocument document = new ExportDocument((Stream)plainStream);
					CloseStream(plainStream);
					ConfigEntry entry = (ConfigEntry)FindEntry(GetDocumentRoot(document), GetResourceString(139904));
					byte[] payload = (byte[])DecodeValue(GetEntryValue(entry, GetResourceString(139952)));
					byte[] signature = (byte[])DecodeValue(GetEntryValue(entry, GetResourceString(139982)));
					// The signature is checked with the verifier of state.ErrorState, while the
					// failure branch clears and replaces this instance's own ErrorState.
					if (VerifyData(GetStoreVerifier(state.ErrorState), payload, signature))
					{
						ProcessBuffer(payload, false, state);
					}
					else
					{
						if (ErrorState != null && GetStoreVerifier(ErrorState) != null)
						{
							// The old verifier is cleared before the store is replaced, so its key
							// material is released rather than left for collection.
							ClearAlgorithm(GetStoreVerifier(ErrorState));
						}
						ErrorState = new KeyStore();
						IsValid = false;
						return;
					}
					IsValid = signed;
					return;
				}
				MemoryStream rawStream = new MemoryStream();
				WriteStream(rawStream, data, 0, data.Length);
				AesCipher rawCipher = new AesCipher();
				byte[] rawPlain = (byte[])TransformStream(rawCipher, rawStream, true);
				MemoryStream rawPlainStream = new MemoryStream(rawPlain.Length);
				SetStreamPosition(rawPlainStream, 0L);
				WriteStream(rawPlainStream, rawPlain, 0, rawPlain.Length);
				SetStreamPosition(rawPlainStream, 0L);
				ExportDocument rawDocument = new ExportDocument((Stream)rawPlainStream);
				CloseStream(rawPlainStream);
				LoadLicense2(rawDocument);
				// On the unsigned path IsValid always ends up false here, because signed is false.
				IsValid = signed;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ExportDocument WrapBuffer(byte[] data)
			{
				// Unlike the other loaders, this one leaves plainStream open and returns the
				// document to the caller.
				MemoryStream inputStream = new MemoryStream();
				WriteStream(inputStream, data, 0, data.Length);
				AesCipher cipher = new AesCipher();
				byte[] plain = (byte[])TransformStream(cipher, inputStream, true);
				MemoryStream plainStream = new MemoryStream(plain.Length);
				SetStreamPosition(plainStream, 0L);
				WriteStream(plainStream, plain, 0, plain.Length);
				SetStreamPosition(plainStream, 0L);
				ExportDocument document = new ExportDocument((Stream)plainStream);
				return document;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void ProcessFile(string path, bool signed, CryptoState state)
			{
				// Any exception from opening, reading, decrypting, parsing or verifying lands in
				// the catch. The catch only resets ErrorState and leaves IsValid as it was.
				try
				{
					FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
					SetStreamPosition(fileStream, 0L);
					byte[] fileBytes = new byte[GetStreamLength(fileStream)];
					ReadStream(fileStream, fileBytes, 0, fileBytes.Length);
					CloseStream(fileStream);
					ProcessBuffer(fileBytes, signed, state);
				}
				catch
				{
					if (ErrorState != null && GetStoreVerifier(ErrorState) != null)
					{
						ClearAlgorithm(GetStoreVerifier(ErrorState));
					}
					ErrorState = new KeyStore();
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void ProcessBufferSafely(byte[] data, bool signed, CryptoState state)
			{
				try
				{
					// This is the same guard as ProcessFile, for callers that already hold the
					// bytes.
					ProcessBuffer(data, signed, state);
				}
				catch
				{
					if (ErrorState != null && GetStoreVerifier(ErrorState) != null)
					{
						ClearAlgorithm(GetStoreVerifier(ErrorState));
					}
					ErrorState = new KeyStore();
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ExportDocument LoadFileWrapper(string path)
			{
				FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
				SetStreamPosition(fileStream, 0L);
				byte[] fileBytes = new byte[GetStreamLength(fileStream)];
				ReadStream(fileStream, fileBytes, 0, fileBytes.Length);
				CloseStream(fileStream);
				return WrapBuffer(fileBytes);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void AppendPathParts(string path)
			{
				// The file is parsed directly by ExportDocument, with no AES step, so this path
				// expects plaintext content.
				LoadLicense(new ExportDocument(path));
				ResolveParts(path);
			}

			/// <summary>
			/// Each of the six text fields is rewritten by ResolvePath relative to path only when
			/// its length is above zero. A zero-length field keeps its value.
			/// </summary>
			private void ResolveParts(string path)
			{
				if (GetTextLength(Suffix) > 0)
				{
					Suffix = ResolvePath(path, (string)Suffix);
				}
				if (GetTextLength(Header) > 0)
				{
					Header = ResolvePath(path, (string)Header);
				}
				if (GetTextLength(Description) > 0)
				{
					Description = ResolvePath(path, (string)Description);
				}
				if (GetTextLength(Prefix2) > 0)
				{
					Prefix2 = ResolvePath(path, (string)Prefix2);
				}
				if (GetTextLength(HeaderPart) > 0)
				{
					HeaderPart = ResolvePath(path, (string)HeaderPart);
				}
				if (GetTextLength(Body) > 0)
				{
					Body = ResolvePath(path, (string)Body);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void RunBootstrap()
			{
				Bootstrap.Bootstrap.Initialize();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetResourceString(int id)
			{
				// Text is looked up by integer id in the resource table instead of being written
				// inline.
				return Resources.ResourceStrings.GetString(id);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static DateTime GetNow()
			{
				// This returns local time, not UTC.
				return DateTime.Now;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static Color GetWhiteColor()
			{
				return Color.White;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static Color ColorFromRgb(int red, int green, int blue)
			{
				// The alpha channel is fixed at 255, and any component outside 0 to 255 makes
				// FromArgb throw ArgumentException.
				return Color.FromArgb(red, green, blue);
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
			internal static object GetStoreVerifier(object store)
			{
				// The argument must be a KeyStore, or the cast throws InvalidCastException.
				return ((KeyStore)store).GetVerifier();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void ClearAlgorithm(object algorithm)
			{
				((AsymmetricAlgorithm)algorithm).Clear();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetConfigEntry(object entry, object first, object second, object third)
			{
				((ConfigEntry)entry).SetEntry((string)first, (string)second, (string)third);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetStoreKeyBytes(object store)
			{
				return ((KeyStore)store).GetKeyBytes();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ConcatStrings(object first, object second)
			{
				return string.Concat((string)first, (string)second);
			}
		}
	}
}
