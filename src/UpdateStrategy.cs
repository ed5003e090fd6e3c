/*
 * Chooses between Safe, the zero default, and Direct archive updating.
 */
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Encryption;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

public enum UpdateStrategy
{
	Safe,
	Direct
}
