/*
 * Holds zip format constants and converts strings to and from bytes. Conversion uses UTF-8 when
 * bit 2048 of the passed flags is set, and otherwise the code page in DefaultCodePage, which
 * starts as the current thread culture's OEM code page. Each Obsolete constant repeats the value
 * of its named replacement.
 */
using System;
using System.Threading;
using System.Text;
/// <summary>
/// Static members only; the private constructor prevents instances.
/// </summary>
public sealed class ZipFormat
{
	public const int VersionMadeBy = 51;

	[Obsolete("Use VersionMadeBy instead")]
	public const int VersionMadeByLegacy = 51;

	public const int VersionStrongEncryption = 50;

	[Obsolete("Use VersionStrongEncryption instead")]
	public const int VersionStrongEncryptionLegacy = 50;

	public const int VersionNeededToExtract = 51;

	public const int VersionZip64 = 45;

	public const int LocalHeaderBaseSize = 30;

	[Obsolete("Use LocalHeaderBaseSize instead")]
	public const int LocalHeaderBaseSizeLegacy = 30;

	public const int Zip64DataDescriptorSize = 24;

	public const int DataDescriptorSize = 16;

	[Obsolete("Use DataDescriptorSize instead")]
	public const int DataDescriptorSizeLegacy = 16;

	public const int CentralHeaderBaseSize = 46;

	[Obsolete("Use CentralHeaderBaseSize instead")]
	public const int CentralHeaderBaseSizeLegacy = 46;

	public const int EndOfCentralRecordBaseSize = 22;

	[Obsolete("Use EndOfCentralRecordBaseSize instead")]
	public const int EndOfCentralRecordBaseSizeLegacy = 22;

	public const int CryptoHeaderSize = 12;

	[Obsolete("Use CryptoHeaderSize instead")]
	public const int CryptoHeaderSizeLegacy = 12;

	public const int LocalHeaderSignature = 67324752;

	[Obsolete("Use LocalHeaderSignature instead")]
	public const int LocalHeaderSignatureLegacy = 67324752;

	public const int SpanningSignature = 134695760;

	[Obsolete("Use SpanningSignature instead")]
	public const int SpanningSignatureLegacy = 134695760;

	public const int SpanningTempSignature = 808471376;

	[Obsolete("Use SpanningTempSignature instead")]
	public const int SpanningTempSignatureLegacy = 808471376;

	/// <summary>
	/// Same value as SpanningSignature.
	/// </summary>
	public const int DataDescriptorSignature = 134695760;

	[Obsolete("Use DataDescriptorSignature instead")]
	public const int DataDescriptorSignatureLegacy = 134695760;

	[Obsolete("Use CentralHeaderSignature instead")]
	public const int CentralHeaderSignatureLegacy = 33639248;

	public const int CentralHeaderSignature = 33639248;

	public const int Zip64CentralFileHeaderSignature = 101075792;

	[Obsolete("Use Zip64CentralFileHeaderSignature instead")]
	public const int Zip64CentralFileHeaderSignatureLegacy = 101075792;

	public const int Zip64EndLocatorSignature = 117853008;

	public const int Zip64EndLocatorSignatureAlias = 117853008;

	public const int CentralHeaderDigitalSignature = 84233040;

	[Obsolete("Use CentralHeaderDigitalSignaure instead")]
	public const int CentralHeaderDigitalSignatureLegacy = 84233040;

	public const int EndOfCentralDirectorySignature = 101010256;

	[Obsolete("Use EndOfCentralDirectorySignature instead")]
	public const int EndOfCentralDirectorySignatureLegacy = 101010256;

	/// <summary>
	/// Shared by every thread, so changing it affects all later encoding and decoding calls.
	/// </summary>
	private static int defaultCodePage;

	public static int DefaultCodePage
	{
		get
		{
			return ZipFormat.defaultCodePage;
		}
		set
		{
			ZipFormat.defaultCodePage = value;
		}
	}

	/// <summary>
	/// Decodes the first b bytes of a, and a null array gives an empty string; Encoding.GetEncoding
	/// throws if the code page is not supported.
	/// </summary>
	public static string DecodeString(byte[] a, int b)
	{
		if (a == null)
		{
			return string.Empty;
		}
		return Encoding.GetEncoding(ZipFormat.DefaultCodePage).GetString(a, 0, b);
	}

	public static string DecodeString(byte[] a)
	{
		if (a == null)
		{
			return string.Empty;
		}
		return ZipFormat.DecodeString(a, a.Length);
	}

	public static string DecodeString(int a, byte[] b, int c)
	{
		if (b == null)
		{
			return string.Empty;
		}
		// Bit 2048 (general purpose bit 11 in the zip format) marks UTF-8 text: flags 0x0800
		// decode as UTF-8, while flags 0 use DefaultCodePage.
		if ((a & 2048) != 0)
		{
			return Encoding.UTF8.GetString(b, 0, c);
		}
		return ZipFormat.DecodeString(b, c);
	}

	public static string DecodeString(int a, byte[] b)
	{
		if (b == null)
		{
			return string.Empty;
		}
		if ((a & 2048) != 0)
		{
			return Encoding.UTF8.GetString(b, 0, b.Length);
		}
		return ZipFormat.DecodeString(b, b.Length);
	}

	/// <summary>
	/// A null string gives an empty array, matching the empty string that DecodeString returns for
	/// null.
	/// </summary>
	public static byte[] EncodeString(string a)
	{
		if (a == null)
		{
			return new byte[0];
		}
		return Encoding.GetEncoding(ZipFormat.DefaultCodePage).GetBytes(a);
	}

	public static byte[] EncodeString(int a, string b)
	{
		if (b == null)
		{
			return new byte[0];
		}
		if ((a & 2048) != 0)
		{
			return Encoding.UTF8.GetBytes(b);
		}
		return ZipFormat.EncodeString(b);
	}

	private ZipFormat()
	{
	}

	/// <summary>
	/// Reads the culture once, on first use of the class, from whichever thread triggers it.
	/// </summary>
	static ZipFormat()
	{
		ZipFormat.defaultCodePage = Thread.CurrentThread.CurrentCulture.TextInfo.OEMCodePage;
	}
}
