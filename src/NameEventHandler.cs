using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Encryption;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using gf = ICSharpCode.SharpZipLib.Zip.TestStatus;

/// <summary>
/// Handlers receive a typed sender rather than object, plus a name string.
/// </summary>
public delegate void NameEventHandler(gf sender, string name);
