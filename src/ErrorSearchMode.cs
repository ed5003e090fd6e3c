/*
 * Chooses whether a search stops at the first error or collects all of them.
 */
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Encryption;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

public enum ErrorSearchMode
{
	FindFirstError,
	FindAllErrors
}
