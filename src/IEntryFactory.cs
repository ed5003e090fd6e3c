using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Encryption;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using ew = ICSharpCode.SharpZipLib.Zip.ZipEntry;

public interface IEntryFactory
{
	ew MakeFileEntry(string fileName);

	ew MakeFileEntry(string fileName, bool useFileSystem);

	ew MakeDirectoryEntry(string directoryName);

	ew MakeDirectoryEntry(string directoryName, bool useFileSystem);

	/// <summary>
	/// NameTransform has a setter, so entry naming can change after the factory exists.
	/// </summary>
	INameTransform NameTransform { get; set; }
}
