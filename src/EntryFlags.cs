/*
 * Bit flags for a zip entry, combinable with bitwise OR because of the Flags attribute; most
 * members are single bits from 1 up to 32768.
 */
using System;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Encryption;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

[Flags]
public enum EntryFlags
{
	Encrypted = 1,
	/// <summary>
	/// Method is 6, covering bits 1 and 2 together, so test it with a mask (flags &amp; Method)
	/// rather than as one bit.
	/// </summary>
	Method = 6,
	Descriptor = 8,
	ReservedPKware4 = 16,
	Patched = 32,
	StrongEncryption = 64,
	Unused7 = 128,
	Unused8 = 256,
	Unused9 = 512,
	Unused10 = 1024,
	UnicodeText = 2048,
	EnhancedCompress = 4096,
	HeaderMasked = 8192,
	ReservedPkware14 = 16384,
	ReservedPkware15 = 32768
}
