/*
 * Encryption algorithm identifiers: None and PkzipClassic take 0 and 1, the rest use larger codes,
 * and Unknown is 65535, the largest unsigned 16-bit value.
 */
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Encryption;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

public enum EncryptionAlgorithm
{
	None = 0,
	PkzipClassic = 1,
	Des = 26113,
	RC2 = 26114,
	TripleDes168 = 26115,
	TripleDes112 = 26121,
	Aes128 = 26126,
	Aes192 = 26127,
	Aes256 = 26128,
	RC2Corrected = 26370,
	Blowfish = 26400,
	Twofish = 26401,
	RC4 = 26625,
	Unknown = 65535
}
