/*
 * Compression levels 0 through 9, where each short alias shares its value with a numbered member,
 * so NONE equals LEVEL0_NONE and DEFAULT equals LEVEL6_DEFAULT.
 */
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Encryption;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

internal enum CompressionLevel
{
	NONE = 0,
	LEVEL0_NONE = 0,
	BEST_SPEED = 1,
	LEVEL1_BEST_SPEED = 1,
	LEVEL2 = 2,
	LEVEL3 = 3,
	LEVEL4 = 4,
	LEVEL5 = 5,
	DEFAULT = 6,
	LEVEL6_DEFAULT = 6,
	LEVEL7 = 7,
	LEVEL8 = 8,
	BEST_COMPRESSION = 9,
	LEVEL9_BEST_COMPRESSION = 9
}
