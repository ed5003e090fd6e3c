/*
 * Compression method codes whose values follow the zip format's numbering, for example 0 for
 * Stored and 8 for Deflated.
 */
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Encryption;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

public enum CompressionMethod
{
	Stored = 0,
	Deflated = 8,
	Deflate64 = 9,
	BZip2 = 11,
	WinZipAES = 99
}
