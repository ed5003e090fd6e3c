/*
 * Keeps the last 32768 bytes in a circular buffer. Bytes come in singly, as back-reference copies,
 * or straight from a StreamManipulator, and CopyOut returns them oldest first. windowEnd is the
 * next write position, and windowFilled counts bytes written but not yet copied out. AppendInput
 * can preload history only while that count is zero.
 */
using System;
using ByteSource = ICSharpCode.SharpZipLib.Zip.Compression.Streams.StreamManipulator;

public sealed class SlidingWindow {
		const int WindowSize = 1 << 15;
		const int WindowMask = WindowSize - 1;
		
		byte[] window = new byte[WindowSize]; //The window is 2^15 bytes
		int windowEnd   = 0;
		int windowFilled = 0;

		public void WriteByte(int abyte) {
			if (windowFilled++ == WindowSize) {
				throw new InvalidOperationException(StringTable.GetString3952());
			}
			window[windowEnd++] = (byte) abyte;
			windowEnd &= WindowMask;
		}
		
	private void SlowRepeat(int repStart, int length, int distance) {
		while (length-- > 0) {
			window[windowEnd++] = window[repStart++];
			windowEnd &= WindowMask;

			repStart &= WindowMask;
		}
	}

	public void CopyMatch(int length, int distance) {
		if ((windowFilled += length) > WindowSize) {
			throw new InvalidOperationException(StringTable.GetString3952());
		}

		// For example, windowEnd 10 and distance 20 give (-10) & 32767 = 32758, a start near the
		// buffer's end.
		int repStart = (windowEnd - distance) & WindowMask;
		int border = WindowSize - length;
        // The fast path needs neither the source nor the destination range to cross the buffer's
        // end. Otherwise SlowRepeat wraps both indices byte by byte.
        if ((repStart <= border) && (windowEnd < border)) {
			if (length <= distance) {
				System.Array.Copy(window, repStart, window, windowEnd, length);
				windowEnd += length;
			} else {
				// Overlapping ranges are copied one byte at a time so that freshly written bytes
				// are repeated: distance 1 and length 4 repeat the last byte four times.
				while (length-- > 0) {
					window[windowEnd++] = window[repStart++];
				}
			}
		} else {
			SlowRepeat(repStart, length, distance);
		}
	}
	
	public int ReadInput(ByteSource input, int length) {
		length = Math.Min(Math.Min(length, WindowSize - windowFilled), input.AvailableBytes);
		int copied;

		if (windowEnd + length <= WindowSize) {
			copied = input.CopyBytes(window, windowEnd, length);
		} else {
			// We have to copy in two parts (one part to end of window,
			// another part to start of window)
			copied = input.CopyBytes(window, windowEnd, WindowSize - windowEnd);
			// The second part is read only if the first filled to the end. For example, windowEnd
			// 32760 and length 20 give 8 bytes and then 12, ending at windowEnd 12.
			if (copied == WindowSize - windowEnd) {
				int more = input.CopyBytes(window, 0, length - copied);
				copied += more;
			}
		}

		windowEnd = (windowEnd + copied) & WindowMask;
		windowFilled += copied;
		return copied;
	}

	public void AppendInput(byte[] dictionary, int offset, int length) {
		if ((dictionary == null) ){
			throw new ArgumentNullException(StringTable.GetString3953());
		}

		if (windowFilled > 0){ throw new InvalidOperationException(); }
		
		// Only the last 32768 dictionary bytes are kept. windowFilled stays zero, so they serve as
		// history and CopyOut never returns them.
		if (length > WindowSize) {
			offset += length - WindowSize;
			length = WindowSize;
		}
		Array.Copy(dictionary, offset, window, 0, length);
		windowEnd = length & WindowMask;
	}

	public int GetFreeSpace() {
		return WindowSize - windowFilled;
	}

	public int GetAvailableBytes() {
		return windowFilled;
	}

	public int CopyOut(byte[] output, int offset, int len){
		int copyEnd = windowEnd;
		if (len > windowFilled) {
			len = windowFilled;
		} else {
			copyEnd = (windowEnd - windowFilled + len) & WindowMask;
		}

		int copied = len;
		// copyEnd is the index just past the last byte to copy. A positive tailLen means the range
		// wraps: windowEnd 5, windowFilled 10 and len 10 copy the last 5 array bytes, then bytes 0
		// to 4.
		int tailLen = len - copyEnd;
		if (tailLen > 0) {
			Array.Copy(window, WindowSize - tailLen, output, offset, tailLen);
			offset += tailLen;
			len = copyEnd;
		}
		Array.Copy(window, copyEnd - len, output, offset, len);
		windowFilled -= copied;
		if (windowFilled < 0) { throw new InvalidOperationException(); }
		return copied;
	}

	public void Reset() {
		windowFilled = windowEnd = 0;
	}
}
