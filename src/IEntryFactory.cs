/*
 * Builds ZipEntry objects for file and directory names; each maker has an overload taking a
 * useFileSystem flag, and NameTransform exposes a settable INameTransform.
 */
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Encryption;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using ICSharpCode.SharpZipLib.Zip;

public interface IEntryFactory
{
	ZipEntry MakeFileEntry(string fileName);

	ZipEntry MakeFileEntry(string fileName, bool useFileSystem);

	ZipEntry MakeDirectoryEntry(string directoryName);

	ZipEntry MakeDirectoryEntry(string directoryName, bool useFileSystem);

	INameTransform NameTransform { get; set; }
}
