/*
 * Image file types numbered 0 to 4, with UNSPECIFIED set explicitly to 5.
 */
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Encryption;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

public enum ImageFormat
{
	JPG,
	BMP,
	PNG,
	GIF,
	TIFF,
	UNSPECIFIED = 5
}
