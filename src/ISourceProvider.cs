using System.IO;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Encryption;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using ew = ICSharpCode.SharpZipLib.Zip.ZipEntry;

public interface ISourceProvider
{
	/// <summary>
	/// Supplies the stream to read for an entry, also given its name.
	/// </summary>
	Stream GetSource(ew entry, string name);
}
