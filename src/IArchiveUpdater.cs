/*
 * Contract for archive updating that exposes the chosen UpdateStrategy and supplies streams: a
 * temporary output, its conversion to the final stream, a temporary copy, or a stream opened for
 * direct update.
 */
using System.IO;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Encryption;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

public interface IArchiveUpdater
{
	UpdateStrategy UpdateMode { get; }

	Stream GetTemporaryOutput();

	Stream ConvertTemporaryToFinal();

	Stream MakeTemporaryCopy(Stream stream);

	Stream OpenForDirectUpdate(Stream stream);

	void Dispose();
}
