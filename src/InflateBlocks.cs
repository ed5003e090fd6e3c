/// <summary>
/// Decodes a zlib stream as a resumable state machine over a StreamState. Decode reads bytes from
/// state.jwg at index jwh, counting them down in jwi and up in jwj. It steps Mode through the
/// header check, an optional preset-dictionary id, block decoding by the Decoder in Codec, and a
/// four-byte checksum trailer. Every state returns as soon as input runs out, so a later call with
/// more data resumes in the same Mode. SetWindowBits must run first because it builds the Decoder
/// and resets the state. SetDictionary continues after Decode stops for a dictionary, and Sync
/// skips forward to a marker after an error. Mode 13 is failure and 12 is finished.
/// </summary>
internal sealed class InflateBlocks
{
	private const int PresetDictionary = 32;

	private const int Deflated = 8;

	private const int StateMethod = 0;

	private const int StateFlag = 1;

	private const int StateDict4 = 2;

	private const int StateDict3 = 3;

	private const int StateDict2 = 4;

	private const int StateDict1 = 5;

	private const int StateDict0 = 6;

	private const int StateBlocks = 7;

	private const int StateCheck4 = 8;

	private const int StateCheck3 = 9;

	private const int StateCheck2 = 10;

	private const int StateCheck1 = 11;

	private const int StateDone = 12;

	private const int StateBad = 13;

	/// <summary>
	/// The current state. Decode switches on the copy reached through state.jwp, using literal
	/// values 0 to 13.
	/// </summary>
	internal int Mode;

	/// <summary>
	/// The header's first byte, kept so it can be checked together with the second byte.
	/// </summary>
	internal int LastByte;

	/// <summary>
	/// A one-element array that the Decoder fills with the output checksum. State 11 compares it
	/// with the trailer.
	/// </summary>
	internal long[] Checksums;

	/// <summary>
	/// Collects four big-endian bytes, which form either the dictionary id or the trailer.
	/// </summary>
	internal long BitBuffer;

	/// <summary>
	/// Holds the error detail in the failure state. Sync also uses it to store how many marker
	/// bytes have matched so far.
	/// </summary>
	internal int BadBlockCode;

	private bool expectHeader;

	internal int WindowBits;

	internal Decoder Codec;

	/// <summary>
	/// The four-byte pattern Sync searches for, set in the static constructor.
	/// </summary>
	private static byte[] syncMarker;

	internal bool ExpectHeader
	{ 
		 get
		{
			return expectHeader;
		}
		 set
		{
			expectHeader = value;
		}
	}

	internal InflateBlocks()
	{
		Checksums = new long[1];
		expectHeader = true;
	}

	internal InflateBlocks(bool expectRfc1950HeaderBytes)
	{
		Checksums = new long[1];
		expectHeader = true;
		expectHeader = expectRfc1950HeaderBytes;
	}

	internal int Reset(StreamState state)
	{
		if (state == null)
		{
			throw new BufferSizeException(StringTable.GetString2356());
		}
		if (state.jwp == null)
		{
			throw new BufferSizeException(StringTable.GetString2355());
		}
		// Zeroes the input and output totals and clears the message. It then restarts at the
		// header, or goes straight to block decoding when no header is expected.
		state.jwj = (state.jwn = 0L);
		state.jwo = null;
		state.jwp.Mode = (state.jwp.ExpectHeader ? 0 : 7);
		state.jwp.Codec.fff(state, null);
		return 0;
	}

	internal int ReleaseCodec(StreamState state)
	{
		if (Codec != null)
		{
			Codec.fff(state);
		}
		Codec = null;
		return 0;
	}

	internal int SetWindowBits(StreamState state, int windowBits)
	{
		state.jwo = null;
		Codec = null;
		// Only 8 to 15 bits are accepted, and the window is 1 << bits bytes, so 15 gives 32768.
		// The Decoder receives this object only when a header is expected.
		if (windowBits >= 8 && windowBits <= 15)
		{
			WindowBits = windowBits;
			state.jwp.Codec = new Decoder(state, (!state.jwp.ExpectHeader) ? null : this, 1 << (windowBits & 0x1F));
			Reset(state);
			return 0;
		}
		// Bits out of range release the Decoder before the exception is thrown.
		ReleaseCodec(state);
		throw new BufferSizeException(StringTable.GetString2357());
	}

	internal int Decode(StreamState state, int flush)
	{
		if (state == null)
		{
			throw new BufferSizeException(StringTable.GetString2361());
		}
		if (state.jwp == null)
		{
			throw new BufferSizeException(StringTable.GetString2362());
		}
		if (state.jwg == null)
		{
			throw new BufferSizeException(StringTable.StringAt2363());
		}
		// result stays -5 until a byte is consumed. After that it takes the flush-derived value
		// (-5 for flush 4, 0 otherwise), which is returned whenever input runs out.
		flush = ((flush == 4) ? -5 : 0);
		int result = -5;
		while (true)
		{
			switch (state.jwp.Mode)
			{
			case 12:
				return 1;
			case 13:
				throw new BufferSizeException(string.Format(StringTable.GetString2359(), state.jwo));
			case 0:
				if (state.jwi == 0)
				{
					return result;
				}
				result = flush;
				state.jwi--;
				state.jwj++;
				// The low nibble must be 8, and the high nibble plus 8 must not exceed WindowBits.
				// For 0x78, 0x78 & 0xF is 8 and (0x78 >> 4) + 8 is 15.
				if (((state.jwp.LastByte = state.jwg[state.jwh++]) & 0xF) != 8)
				{
					state.jwp.Mode = 13;
					state.jwo = string.Format(StringTable.StringAt2364(), state.jwp.LastByte);
					state.jwp.BadBlockCode = 5;
					continue;
				}
				if ((state.jwp.LastByte >> 4) + 8 > state.jwp.WindowBits)
				{
					state.jwp.Mode = 13;
					state.jwo = string.Format(StringTable.StringAt2365(), (state.jwp.LastByte >> 4) + 8);
					state.jwp.BadBlockCode = 5;
					continue;
				}
				state.jwp.Mode = 1;
				continue;
			case 1:
				if (state.jwi == 0)
				{
					return result;
				}
				result = flush;
				state.jwi--;
				state.jwj++;
				int flags = state.jwg[state.jwh++] & 0xFF;
				// The two header bytes, read as a big-endian number, must be a multiple of 31:
				// 0x78 0x9C gives 30876 = 31 * 996. Bit 0x20 of the second byte leads to the
				// dictionary-id states; otherwise block decoding starts at once.
				if (((state.jwp.LastByte << 8) + flags) % 31 != 0)
				{
					state.jwp.Mode = 13;
					state.jwo = StringTable.StringAt2366();
					state.jwp.BadBlockCode = 5;
				}
				else if ((flags & 0x20) == 0)
				{
					state.jwp.Mode = 7;
				}
				else
				{
					state.jwp.Mode = 2;
				}
				continue;
			case 2:
				if (state.jwi == 0)
				{
					return result;
				}
				result = flush;
				state.jwi--;
				state.jwj++;
				// States 2 to 5 build the dictionary id from four bytes, high byte first. The last
				// state stores the id in jwq and returns 2, leaving Mode at 6 until SetDictionary
				// moves it on.
				state.jwp.BitBuffer = (state.jwg[state.jwh++] & 0xFF) << 24 & 0xFF000000L;
				state.jwp.Mode = 3;
				continue;
			case 3:
				if (state.jwi == 0)
				{
					return result;
				}
				result = flush;
				state.jwi--;
				state.jwj++;
				state.jwp.BitBuffer += (state.jwg[state.jwh++] & 0xFF) << 16 & 0xFF0000L;
				state.jwp.Mode = 4;
				continue;
			case 4:
				if (state.jwi == 0)
				{
					return result;
				}
				result = flush;
				state.jwi--;
				state.jwj++;
				state.jwp.BitBuffer += (state.jwg[state.jwh++] & 0xFF) << 8 & 0xFF00L;
				state.jwp.Mode = 5;
				continue;
			case 5:
				if (state.jwi == 0)
				{
					return result;
				}
				result = flush;
				state.jwi--;
				state.jwj++;
				state.jwp.BitBuffer += state.jwg[state.jwh++] & 0xFFL;
				state.jwq = state.jwp.BitBuffer;
				state.jwp.Mode = 6;
				return 2;
			case 6:
				// Calling Decode while still in Mode 6 means no dictionary was set, so the stream
				// fails.
				state.jwp.Mode = 13;
				state.jwo = StringTable.StringAt2367();
				state.jwp.BadBlockCode = 0;
				return -2;
			case 7:
				// A -3 from the Decoder leads to the failure state, and 0 becomes the flush value.
				// Any result other than 1 is returned so the caller can supply more input.
				result = state.jwp.Codec.fff(state, result);
				if (result == -3)
				{
					state.jwp.Mode = 13;
					state.jwp.BadBlockCode = 0;
					continue;
				}
				if (result == 0)
				{
					result = flush;
				}
				if (result != 1)
				{
					return result;
				}
				result = flush;
				// At the end of the blocks the Decoder is called with Checksums to fill it in.
				// Without a header there is no trailer, so decoding finishes at once.
				state.jwp.Codec.fff(state, state.jwp.Checksums);
				if (!state.jwp.ExpectHeader)
				{
					state.jwp.Mode = 12;
					continue;
				}
				state.jwp.Mode = 8;
				continue;
			case 8:
				if (state.jwi == 0)
				{
					return result;
				}
				result = flush;
				state.jwi--;
				state.jwj++;
				// States 8 to 11 read the trailer the same way as the dictionary id. Only the low
				// 32 bits of the trailer and the checksum are compared.
				state.jwp.BitBuffer = (state.jwg[state.jwh++] & 0xFF) << 24 & -16777216;
				state.jwp.Mode = 9;
				continue;
			case 9:
				if (state.jwi == 0)
				{
					return result;
				}
				result = flush;
				state.jwi--;
				state.jwj++;
				state.jwp.BitBuffer += (state.jwg[state.jwh++] & 0xFF) << 16 & 0xFF0000L;
				state.jwp.Mode = 10;
				continue;
			case 10:
				if (state.jwi == 0)
				{
					return result;
				}
				result = flush;
				state.jwi--;
				state.jwj++;
				state.jwp.BitBuffer += (state.jwg[state.jwh++] & 0xFF) << 8 & 0xFF00L;
				state.jwp.Mode = 11;
				continue;
			case 11:
				if (state.jwi == 0)
				{
					return result;
				}
				result = flush;
				state.jwi--;
				state.jwj++;
				state.jwp.BitBuffer += state.jwg[state.jwh++] & 0xFFL;
				int computed = (int)state.jwp.Checksums[0];
				if (computed != (int)state.jwp.BitBuffer)
				{
					state.jwp.Mode = 13;
					state.jwo = StringTable.GetString2358();
					state.jwp.BadBlockCode = 5;
					continue;
				}
				state.jwp.Mode = 12;
				return 1;
			default:
				throw new BufferSizeException(StringTable.GetString2360());
			}
		}
	}

	internal int SetDictionary(StreamState state, byte[] dictionary)
	{
		int index = 0;
		int length = dictionary.Length;
		// This is only valid while Decode is waiting in Mode 6.
		if (state == null || state.jwp == null || state.jwp.Mode != 6)
		{
			throw new BufferSizeException(StringTable.GetString2360());
		}
		// The dictionary's checksum must equal the id read from the stream; otherwise -3 is
		// returned and Mode is left unchanged.
		long num2 = Checksum.izn(1, dictionary, 0, dictionary.Length);
		if (num2 != state.jwq)
		{
			return -3;
		}
		state.jwq = Checksum.izn(0L, null, 0, 0);
		// A dictionary at least as large as the window keeps only its last window-1 bytes. With
		// WindowBits 8 and a 300-byte dictionary, 255 bytes starting at index 45 are used.
		if (length >= 1 << state.jwp.WindowBits)
		{
			length = (1 << (state.jwp.WindowBits & 0x1F)) - 1;
			index = dictionary.Length - length;
		}
		state.jwp.Codec.fff(dictionary, index, length);
		state.jwp.Mode = 7;
		return 0;
	}

	internal int Sync(StreamState state)
	{
		if (state == null || state.jwp == null)
		{
			return -2;
		}
		// Entering Sync forces the failure state. A first call starts the match count at zero, and
		// a repeated call continues from the saved count.
		if (state.jwp.Mode != 13)
		{
			state.jwp.Mode = 13;
			state.jwp.BadBlockCode = 0;
		}
		int count = state.jwi;
		if (count == 0)
		{
			return -5;
		}
		int index = state.jwh;
		int matched = state.jwp.BadBlockCode;
		// Scans until four marker bytes have matched. A zero byte that does not match sets the
		// count to 4 minus the count, and any other mismatch resets it to zero.
		while (count != 0 && matched < 4)
		{
			if (state.jwg[index] == syncMarker[matched])
			{
				matched++;
			}
			else if (state.jwg[index] != 0)
			{
				matched = 0;
			}
			else
			{
				matched = 4 - matched;
			}
			index++;
			count--;
		}
		// Bytes scanned are consumed even when the marker has not been found yet, and the partial
		// count is kept for the next call.
		state.jwj += index - state.jwh;
		state.jwh = index;
		state.jwi = count;
		state.jwp.BadBlockCode = matched;
		if (matched != 4)
		{
			return -3;
		}
		// The totals are saved around Reset, which would zero them. Decoding then resumes at the
		// block state rather than the header.
		long totalIn = state.jwj;
		long totalOut = state.jwn;
		Reset(state);
		state.jwj = totalIn;
		state.jwn = totalOut;
		state.jwp.Mode = 7;
		return 0;
	}

	internal int Finish(StreamState state)
	{
		// Returns -2 when there is no Decoder; otherwise it passes on the Decoder's result.
		if (state == null || state.jwp == null || state.jwp.Codec == null)
		{
			return -2;
		}
		return state.jwp.Codec.fff();
	}

	static InflateBlocks()
	{
		syncMarker = new byte[4];
		syncMarker[2] = byte.MaxValue;
		syncMarker[3] = byte.MaxValue;
	}
}
