/*
 * Wraps a DeflateCore built over the given stream and hands Read, Write, Flush and Close straight
 * to it. Flush mode, buffer size and byte totals are read from or written to the core's fields,
 * and CanRead and CanWrite come from its gmw member. The stream can't seek and has no length or
 * position: those members throw NotSupportedException, and CanSeek is always false.
 */
using System;
using System.IO;

internal sealed class CompressionStream : Stream
{
	internal DeflateCore InnerStream;

	internal CompressionStream(Stream stream, CompressionMode mode, CompressionLevel level, bool leaveOpen)
	{
		InnerStream = new DeflateCore(stream, mode, level, true, leaveOpen);
	}

	internal int FlushMode
	{
		get
		{
			return InnerStream.gmr;
		}
		set
		{
			InnerStream.gmr = value;
		}
	}

	internal int BufferSize
	{
		get
		{
			return InnerStream.gmt.Length;
		}
		set
		{
			// A size below InnerStream.gmp is refused. An accepted size replaces the buffer with a
			// new empty array, so nothing held in the old one is copied over.
			if (value < InnerStream.gmp)
			{
				throw new BufferSizeException(StringTable.StringAt3014());
			}
			InnerStream.gmt = new byte[value];
		}
	}

	internal long TotalBytesIn
	{
		get
		{
			return InnerStream.gmn.jwj;
		}
	}

	internal long TotalBytesOut
	{
		get
		{
			return InnerStream.gmn.jwn;
		}
	}

	public override void Close()
	{
		InnerStream.Close();
	}

	public override bool CanRead
	{
		get
		{
			return InnerStream.gmw.CanRead;
		}
	}

	public override bool CanSeek
	{
		get
		{
			return false;
		}
	}

	public override bool CanWrite
	{
		get
		{
			return InnerStream.gmw.CanWrite;
		}
	}

	public override void Flush()
	{
		InnerStream.Flush();
	}

	public override long Length
	{
		get
		{
			throw new NotSupportedException();
		}
	}

	public override long Position
	{
		get
		{
			throw new NotSupportedException();
		}
		set
		{
			throw new NotSupportedException();
		}
	}

	public override int Read(byte[] buffer, int offset, int count)
	{
		return InnerStream.Read(buffer, offset, count);
	}

	public override long Seek(long offset, SeekOrigin origin)
	{
		throw new NotSupportedException();
	}

	public override void SetLength(long value)
	{
		throw new NotSupportedException();
	}

	public override void Write(byte[] buffer, int offset, int count)
	{
		InnerStream.Write(buffer, offset, count);
	}
}
