/*
 * Six stages numbered 0 to 5, from Initialising through entry header, entry data, entry completion
 * and miscellaneous tests to Complete.
 */
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Encryption;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

public enum ProcessingStage
{
	Initialising,
	EntryHeader,
	EntryData,
	EntryComplete,
	MiscellaneousTests,
	Complete
}
