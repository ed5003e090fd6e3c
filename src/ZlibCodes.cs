/*
 * Integer constants in zlib style: result codes 0 to 4, three negative error codes, three mode
 * values 0 to 2, and window-size limits.
 */
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Encryption;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

internal static class ZlibCodes
{
	internal const int ResultOk = 0;

	internal const int ResultStreamEnd = 1;

	internal const int ResultNeedDictionary = 2;

	internal const int ResultFlushed = 3;

	internal const int ResultMemoryLimit = 4;

	/// <summary>
	/// Both window-bit limits are 15, meaning a window of 2^15 = 32768 bytes, the largest deflate
	/// allows.
	/// </summary>
	internal const int MaxWindowBitsDefault = 15;

	internal const int MaxWindowBits = 15;

	internal const int ModeNone = 0;

	internal const int ModeFast = 1;

	internal const int ModeFull = 2;

	/// <summary>
	/// These negatives, -2, -3 and -5, match zlib's stream, data and buffer error numbers.
	/// </summary>
	internal const int ResultStreamError = -2;

	internal const int ResultDataError = -3;

	internal const int ResultBufferError = -5;
}
