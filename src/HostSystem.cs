/*
 * Host system codes numbered 0 to 19 in sequence, plus WinZipAES at 99, the same value as
 * CompressionMethod.WinZipAES.
 */
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Encryption;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

public enum HostSystem
{
	Msdos = 0,
	Amiga = 1,
	OpenVms = 2,
	Unix = 3,
	VMCms = 4,
	AtariST = 5,
	OS2 = 6,
	Macintosh = 7,
	ZSystem = 8,
	Cpm = 9,
	WindowsNT = 10,
	MVS = 11,
	Vse = 12,
	AcornRisc = 13,
	Vfat = 14,
	AlternateMvs = 15,
	BeOS = 16,
	Tandem = 17,
	OS400 = 18,
	OSX = 19,
	WinZipAES = 99
}
