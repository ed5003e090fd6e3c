/*
 * Running checksum contract: Reset starts over, Update feeds one int value, a whole buffer or a
 * buffer range, and Value reads the result as a long.
 */
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Encryption;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

public interface IChecksum
{
	long Value { get; }

	void Reset();

	void Update(int value);

	void Update(byte[] buffer);

	void Update(byte[] buffer, int offset, int count);
}
