/*
 * Parameterless source that hands back a Stream whenever GetSource is called.
 */
using System.IO;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Encryption;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

public interface IStreamSource
{
	Stream GetSource();
}
