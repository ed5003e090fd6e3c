/*
 * Defines fixed-size, byte-packed record layouts and a codec that turns raw byte buffers into
 * field values and back. RecordCodec pairs ParseRecord with BuildRecord for the 72-byte
 * PackedHeader, and ReadHeader with WriteHeader for the 2576-byte RecordBlock, whose body travels
 * as a hex string. ParseDetails turns a DateRecord into display strings and a formatted time.
 * Converting between bytes and objects goes through NativeConverter, while text fields are cut
 * from the buffer at offsets that must match the declared layouts.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

/// <summary>
/// Pack = 1 removes padding, so each field starts right after the previous one: 16 header bytes
/// (2+2+1+1+2+4+4), then 2560 data bytes. That gives 2576 in all, the sizes ReadHeader and
/// WriteHeader rely on.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal sealed class RecordBlock
{
	public ushort TypeCode;

	public ushort SubType;

	public byte Channel;

	public byte Flags;

	public ushort Sequence;

	public uint StartOffset;

	public uint EndOffset;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2560)]
	public byte[] Data;

	public RecordBlock()
	{
		Data = new byte[2560];
	}
}
/// <summary>
/// With no padding DateRecord is 15 bytes: Code at 0, Category at 2, Timestamp at 3 (not 4), and
/// Parts at 7 through 14.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal sealed class DateRecord
{
	public ushort Code;

	public byte Category;

	public uint Timestamp;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public ushort[] Parts;

	public DateRecord()
	{
		Parts = new ushort[4];
	}
}
/// <summary>
/// Offsets are Version 0, Kind 2, Prefix 3, Payload 11, Checksum 35, Mode 39, Indices 40 and Tail
/// 48, for 72 bytes in all. ParseRecord's hard-coded offsets and BuildRecord's 72-byte buffer
/// depend on this order.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal sealed class PackedHeader
{
	public ushort Version;

	public byte Kind;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
	public byte[] Prefix;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
	public byte[] Payload;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public byte[] Checksum;

	public byte Mode;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
	public byte[] Indices;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
	public byte[] Tail;

	/// <summary>
	/// Arrays are allocated at their SizeConst lengths because BuildRecord copies straight into
	/// them.
	/// </summary>
	public PackedHeader()
	{
		Prefix = new byte[8];
		Payload = new byte[24];
		Checksum = new byte[4];
		Indices = new byte[8];
		Tail = new byte[24];
	}
}
internal sealed class RecordCodec
{
	public const int HeaderSize = 160;

	public void ParseRecord(byte[] data, out int version, out int kind, out string prefix, out string payload, out int checksum, out int mode, out string indices, out string tail)
	{
		PackedHeader header = new PackedHeader();
		// Numeric fields come from the marshaled object, while text is cut from data at the layout
		// offsets. Each string keeps all its fixed bytes, so shorter text comes back padded with
		// '\0' characters.
		header = (PackedHeader)NativeConverter.BytesToStruct(data, typeof(PackedHeader));
		version = header.Version;
		kind = header.Kind;
		byte[] prefixBytes = new byte[8];
		Array.Copy(data, 3, prefixBytes, 0, 8);
		prefix = Encoding.Default.GetString(prefixBytes);
		byte[] textBytes = new byte[24];
		Array.Copy(data, 11, textBytes, 0, 24);
		payload = Encoding.Default.GetString(textBytes);
		// This reads bytes 35–38 as the little-endian int that BitConverter wrote. For example,
		// bytes 01 02 00 00 give 0x0201 = 513. If byte 38 is 128 or more, the result is negative.
		checksum = BitConverter.ToInt32(data, 35);
		mode = header.Mode;
		byte[] indexBytes = new byte[8];
		Array.Copy(data, 40, indexBytes, 0, 8);
		indices = Encoding.Default.GetString(indexBytes);
		// textBytes is reused, but all 24 bytes are overwritten, so none of the payload carries
		// into tail.
		Array.Copy(data, 48, textBytes, 0, 24);
		tail = Encoding.Default.GetString(textBytes);
	}

	public void BuildRecord(out byte[] buffer, int version, int kind, string prefix, string payload, int checksum, int mode, string indices, string tail)
	{
		buffer = new byte[72];
		byte[] prefixBytes = new byte[8];
		byte[] payloadBytes = new byte[24];
		byte[] checksumBytes = new byte[4];
		byte[] indexBytes = new byte[8];
		byte[] tailBytes = new byte[24];
		PackedHeader header = new PackedHeader();
		// Casts keep only the low bits; for example, version 70000 is stored as 4464.
		header.Version = (ushort)version;
		header.Kind = (byte)kind;
		// prefix must encode to at least 8 bytes, and payload and tail to at least 24, or
		// Array.Copy throws; any extra bytes are dropped.
		prefixBytes = Encoding.Default.GetBytes(prefix);
		Array.Copy(prefixBytes, header.Prefix, 8);
		payloadBytes = Encoding.Default.GetBytes(payload);
		Array.Copy(payloadBytes, header.Payload, 24);
		checksumBytes = BitConverter.GetBytes(checksum);
		Array.Copy(checksumBytes, header.Checksum, 4);
		header.Mode = (byte)mode;
		indexBytes = Encoding.Default.GetBytes(indices);
		// Up to 8 bytes of the indices are written, the 8 that ParseRecord reads; longer input is
		// truncated to 8.
		Array.Copy(indexBytes, header.Indices, Math.Min(indexBytes.Length, 8));
		tailBytes = Encoding.Default.GetBytes(tail);
		Array.Copy(tailBytes, header.Tail, 24);
		// The packed object is exactly 72 bytes, so it fills the whole buffer.
		Array.Copy(NativeConverter.StructToBytes(header), buffer, 72);
	}

	public void ReadHeader(byte[] data, out int typeCode, out int subType, out int channel, out int flags, out int sequence, out int startOffset, out int endOffset, out string dataHex)
	{
		byte[] blockData = new byte[2560];
		RecordBlock block = new RecordBlock();
		block = (RecordBlock)NativeConverter.BytesToStruct(data, typeof(RecordBlock));
		typeCode = block.TypeCode;
		subType = block.SubType;
		channel = block.Channel;
		flags = block.Flags;
		sequence = block.Sequence;
		startOffset = (int)block.StartOffset;
		endOffset = (int)block.EndOffset;
		// data must hold at least 2576 bytes, since the body starts at offset 16. The hex comes
		// out as uppercase pairs with dashes stripped, e.g. bytes 0A FF give "0AFF", or 5120
		// characters for a full body.
		Array.Copy(data, 16, blockData, 0, 2560);
		dataHex = BitConverter.ToString(blockData).Replace("-", "");
	}

	public void WriteHeader(out byte[] buffer, int typeCode, int subType, int channel, int flags, int sequence, int startOffset, int endOffset, string dataHex)
	{
		buffer = new byte[2576];
		byte[] blockData = new byte[2560];
		RecordBlock block = new RecordBlock();
		block.TypeCode = (ushort)typeCode;
		block.SubType = (ushort)subType;
		block.Channel = (byte)channel;
		block.Flags = (byte)flags;
		block.Sequence = (ushort)sequence;
		block.StartOffset = (uint)startOffset;
		block.EndOffset = (uint)endOffset;
		// Once spaces are removed, the length must be even, or the last Substring call runs past
		// the end and throws. A pair that does not parse becomes 0, so "0A G1 FF" decodes to 0A 00
		// FF.
		dataHex = dataHex.Replace(" ", "");
		if (dataHex.Length <= 0)
		{
			dataHex = "";
		}
		byte[] decoded = new byte[dataHex.Length / 2];
		for (int i = 0; i < dataHex.Length; i += 2)
		{
			string pair = dataHex.Substring(i, 2);
			if (!byte.TryParse(pair, System.Globalization.NumberStyles.HexNumber, null, out decoded[i / 2]))
			{
				decoded[i / 2] = 0;
			}
		}
		blockData = decoded;
		// Up to 2560 decoded bytes fit; more makes Array.Copy throw, and fewer leave the rest of
		// Data as zeros.
		Array.Copy(blockData, block.Data, blockData.Length);
		Array.Copy(NativeConverter.StructToBytes(block), buffer, 2576);
	}

	public void ParseDetails(byte[] data, out string status, out string code, out string category, out string part0, out string part1, out string part2, out string part3, out string time)
	{
		// These defaults are returned unchanged when marshaling yields null; status is "1" on
		// every path.
		status = "1";
		code = "";
		category = "0";
		part0 = "0";
		part1 = "0";
		part2 = "0";
		part3 = "0";
		time = "";
		DateRecord record = new DateRecord();
		record = (DateRecord)NativeConverter.BytesToStruct(data, typeof(DateRecord));
		if (record == null)
		{
			return;
		}
		code = record.Code.ToString();
		byte categoryValue = record.Category;
		category = categoryValue.ToString();
		part0 = record.Parts[0].ToString();
		part1 = record.Parts[1].ToString();
		part2 = record.Parts[2].ToString();
		part3 = record.Parts[3].ToString();
		// When Code is 0 and Category is 6 through 12 or 30, the first part stands in for the
		// code; e.g. Code 0, Category 7, Parts[0] 15 gives "15". This runs before the blanking
		// below, so a substituted 0 also ends up as "".
		if (code.Trim() == "0" && (category == "30" || category == "6" || category == "7" || category == "8" || category == "9" || category == "10" || category == "11" || category == "12"))
		{
			code = part0;
		}
		if (code == "0")
		{
			code = "";
		}
		DateTime dateTime = default(DateTime);
		dateTime = NativeConverter.DecodeDate((int)record.Timestamp, dateTime);
		string month = dateTime.Month.ToString();
		string day = dateTime.Day.ToString();
		string hour = dateTime.Hour.ToString();
		string minute = dateTime.Minute.ToString();
		string second = dateTime.Second.ToString();
		// Month, day, hour, minute and second are each padded to two digits, but the year is not,
		// giving day-month-year hour:minute:second; e.g. day 5, month 3, hour 9 yield "05-03-" and
		// "09:".
		if (month.Length == 1)
		{
			month = "0" + month;
		}
		if (day.Length == 1)
		{
			day = "0" + day;
		}
		if (hour.Length == 1)
		{
			hour = "0" + hour;
		}
		if (minute.Length == 1)
		{
			minute = "0" + minute;
		}
		if (second.Length == 1)
		{
			second = "0" + second;
		}
		time = string.Concat(day, "-", month, "-", dateTime.Year.ToString(), " ", hour, ":", minute, ":", second);
	}
}
/// <summary>
/// DeviceRecord is 28 bytes: Id 0, Kind 2, Tag 3, Serial 8, Hash 16, Mode 21, Count 22, Length 24.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal sealed class DeviceRecord
{
	public ushort Id;

	public byte Kind;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
	public byte[] Tag;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
	public byte[] Serial;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
	public byte[] Hash;

	public byte Mode;

	public ushort Count;

	public uint Length;

	public DeviceRecord()
	{
		Tag = new byte[5];
		Serial = new byte[8];
		Hash = new byte[5];
	}
}
/// <summary>
/// PayloadRecord is 608 bytes: a 6-byte header, then Body from offset 6.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal sealed class PayloadRecord
{
	public ushort Width;

	public ushort Height;

	public byte Format;

	public byte Level;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 602)]
	public byte[] Body;

	public PayloadRecord()
	{
		Body = new byte[602];
	}
}
/// <summary>
/// StatusRecord is 72 bytes: Status 0, Group 1, Index 3, Revision 5, Stamp 7, and Label from 11
/// through 71.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal sealed class StatusRecord
{
	public byte Status;

	public ushort Group;

	public ushort Index;

	public ushort Revision;

	public uint Stamp;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 61)]
	public byte[] Label;

	public StatusRecord()
	{
		Label = new byte[61];
	}
}
/// <summary>
/// PointRecord is 4 bytes, with Left at 0 and Top at 2.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal sealed class PointRecord
{
	public ushort Left;

	public ushort Top;
}
/// <summary>
/// CounterRecord is 16 bytes: Code 0, Flag 2, Option 3, Size 4, and Values from 8 through 15.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal sealed class CounterRecord
{
	public ushort Code;

	public byte Flag;

	public byte Option;

	public uint Size;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public ushort[] Values;

	public CounterRecord()
	{
		Values = new ushort[4];
	}
}
