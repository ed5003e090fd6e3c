using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Encryption;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using ji = ICSharpCode.SharpZipLib.Tar.TarArchive;
using mq = ICSharpCode.SharpZipLib.Tar.TarEntry;

/// <summary>
/// Handlers get a root path string besides the typed sender and the second argument.
/// </summary>
public delegate void ConfigurationEventHandler(ji sender, mq name, string rootPath);
