/*
 * Delegate type for handlers given a TarArchive, one TarEntry and a root path string.
 */
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Encryption;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using ICSharpCode.SharpZipLib.Tar;

public delegate void ConfigurationEventHandler(TarArchive sender, TarEntry name, string rootPath);
