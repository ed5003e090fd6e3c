/*
 * Maps a name to a new string, with separate methods for file names and directory names.
 */
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Encryption;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

public interface INameTransform
{
	string TransformFile(string name);

	string TransformDirectory(string name);
}
