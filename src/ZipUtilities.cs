/*
 * Static helpers for an unsigned right shift on signed numbers, for block reads from streams and
 * text readers, and for UTF-8 conversion.
 */
using System.IO;
using System.Text;

internal sealed class ZipUtilities
{
	internal static int ShiftBits(int number, int bits)
	{
		if (number >= 0)
		{
			return number >> bits;
		}
		// Adding 2 << ~bits clears the sign bits the arithmetic shift copied in. For example, -8
		// >> 1 is -4, and adding 2 << 30, which wraps to int.MinValue, gives 0x7FFFFFFC.
		return (number >> bits) + (2 << ~bits);
	}

	internal static int ShiftBits(int number, long bits)
	{
		return ShiftBits(number, (int)bits);
	}

	internal static long ShiftBits(long number, int bits)
	{
		if (number >= 0)
		{
			return number >> (bits & 63);
		}
		return (number >> bits) + (2L << ~bits);
	}

	internal static long ShiftBits(long number, long bits)
	{
		return ShiftBits(number, (int)bits);
	}

	internal static int ReadBlock(Stream source, byte[] target, int start, int count)
	{
		if (target.Length == 0)
		{
			return 0;
		}
		if (count == 0)
		{
			return 0;
		}
		return source.Read(target, start, count);
	}

	internal static int ReadTextBlock(TextReader source, byte[] target, int start, int count)
	{
		if (target.Length == 0)
		{
			return 0;
		}
		char[] chars = new char[target.Length];
		// The reader reports its end as -1, and each char is cut to its low byte.
		int read = source.Read(chars, start, count);
		if (read == 0)
		{
			return -1;
		}
		for (int index = start; index < start + read; index++)
		{
			target[index] = (byte)chars[index];
		}
		return read;
	}

	internal static byte[] EncodeUtf8(string text)
	{
		return Encoding.UTF8.GetBytes(text);
	}

	internal static char[] DecodeUtf8(byte[] data)
	{
		return Encoding.UTF8.GetChars(data);
	}
}
