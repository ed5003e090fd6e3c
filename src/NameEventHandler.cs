/*
 * Delegate type whose handlers receive a TestStatus as sender plus a name string.
 */
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Encryption;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using ICSharpCode.SharpZipLib.Zip;

public delegate void NameEventHandler(TestStatus sender, string name);
