/*
 * Returns a Stream for a given ZipEntry together with a name string.
 */
using System.IO;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Encryption;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using ICSharpCode.SharpZipLib.Zip;

public interface ISourceProvider
{
	Stream GetSource(ZipEntry entry, string name);
}
