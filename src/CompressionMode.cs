/*
 * Two-way choice between compressing and decompressing, with Compress as the default value 0.
 */
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Encryption;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

internal enum CompressionMode
{
	Compress,
	Decompress
}
