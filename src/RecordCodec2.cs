/*
 * Converts device data between raw bytes and field values in matching pairs: a Parse method reads
 * a byte array and its Build or Format partner writes one. Fixed-size layouts (28, 608, 72 and 4
 * bytes) go through NativeConverter struct marshalling plus direct byte offsets, and the two
 * methods of a pair must agree on those offsets. The text forms are tab-separated lines ending in
 * CR LF, encoded with Encoding.Default. The class keeps no state between calls.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;

internal sealed class RecordCodec2
{
    public const int MinuteSeconds = 60;

    public void ParseEntry(byte[] data, out int FVersionInfo, out int FBelong, out string fFirmverTime, out string FProductName, out int FLockCount, out int FUserCount, out int FRecordCount, out int FAttackCount)
    {
        byte[] tag = new byte[5];
        byte[] serial = new byte[8];
        DeviceRecord record = (DeviceRecord)NativeConverter.BytesToStruct(data, typeof(DeviceRecord));
        FVersionInfo = record.Id;
        FBelong = record.Kind;
        // Bytes 3 to 7 and 8 to 15 are decoded directly from the array. Zero padding bytes stay in
        // the strings as NUL characters.
        Array.Copy(data, 3, tag, 0, 5);
        fFirmverTime = Encoding.Default.GetString(tag);
        Array.Copy(data, 8, serial, 0, 8);
        FProductName = Encoding.Default.GetString(serial);
        // Bytes 16 through 19 are read as the little-endian int that BuildEntry wrote. Example:
        // bytes 01 02 00 00 give 1 + 2*256 = 513. A fourth byte of 128 or more gives a negative
        // value.
        FLockCount = BitConverter.ToInt32(data, 16);
        FUserCount = record.Mode;
        FRecordCount = record.Count;
        // Convert.ToInt32 widens the struct's Length field to an int.
        FAttackCount = Convert.ToInt32(record.Length);
    }

    public void BuildEntry(out byte[] SENDDATA, int FVersionInfo, int FBelong, string fFirmverTime, string FProductName, int FLockCount, int FUserCount, int FRecordCount, int FAttackCount)
    {
        SENDDATA = new byte[28];
        DeviceRecord record = new DeviceRecord();
        // The casts keep only the low bits. For example, 70000 becomes 70000 - 65536 = 4464 as a
        // ushort, and 300 becomes 44 as a byte.
        record.Id = (ushort)FVersionInfo;
        record.Kind = (byte)FBelong;
        byte[] bytes = Encoding.Default.GetBytes(fFirmverTime);
        // The encoded text must be at least 5 bytes (and 8 bytes for the serial below), or
        // Array.Copy throws. Any longer text is cut off.
        Array.Copy(bytes, record.Tag, 5);
        byte[] buffer = Encoding.Default.GetBytes(FProductName);
        Array.Copy(buffer, record.Serial, 8);
        byte[] buffer2 = BitConverter.GetBytes(FLockCount);
        // Only four bytes of the little-endian int are written here, and ParseEntry reads four
        // bytes at offset 16 back.
        Array.Copy(buffer2, record.Hash, 4);
        record.Mode = (byte)FUserCount;
        record.Count = (ushort)FRecordCount;
        record.Length = (ushort)FAttackCount;
        Array.Copy(NativeConverter.StructToBytes(record), 0, SENDDATA, 0, 28);
    }

    public void ParseRecordHash(byte[] data, out int width, out int height, out int format, out int level, out string hexBody)
    {
        byte[] body = new byte[602];
        PayloadRecord record = (PayloadRecord)NativeConverter.BytesToStruct(data, typeof(PayloadRecord));
        width = record.Width;
        height = record.Height;
        format = record.Format;
        level = record.Level;
        // The 602 bytes after the 6-byte header become uppercase hex with the dashes removed, 1204
        // characters in all. Bytes 0A FF give "0AFF".
        Array.Copy(data, 6, body, 0, 602);
        hexBody = BitConverter.ToString(body).Replace("-", "");
    }

    public void BuildRecordHash(out byte[] data, int width, int height, int format, int level, string hexBody)
    {
        data = new byte[608];
        PayloadRecord record = new PayloadRecord();
        record.Width = (ushort)width;
        record.Height = (ushort)height;
        record.Format = (byte)format;
        record.Level = (byte)level;
        // Spaces are removed so that "0A FF" and "0AFF" give the same bytes. The remaining text
        // must have an even length, because Substring(i, 2) throws on a lone last character.
        hexBody = hexBody.Replace(" ", "");
        byte[] raw = new byte[hexBody.Length / 2];
        for (int i = 0; i < hexBody.Length; i += 2)
        {
            // A pair that isn't hex, such as "0G", becomes 0 and doesn't stop the loop.
            if (!byte.TryParse(hexBody.Substring(i, 2), NumberStyles.HexNumber, null, out raw[i / 2]))
            {
                raw[i / 2] = 0;
            }
        }
        // The decoded bytes must fit in record.Body, or Array.Copy throws.
        Array.Copy(raw, record.Body, raw.Length);
        Array.Copy(NativeConverter.StructToBytes(record), data, 608);
    }

    public void ParseTabLine(byte[] data, int length, out string fName, out string fPas, out string fPro, out string fWorkNo, out string fkeyCard, out string fPasMj)
    {
        // start holds the index of the last separator found, so each later field begins at start +
        // 1 and is i - start - 1 bytes long. For "ab\tcd\t", the tab at 2 gives fName "ab", and
        // the tab at 5 gives GetString(data, 3, 2) = "cd".
        int start = 0;
        int i;
        fName = "";
        fPas = "";
        fPro = "";
        fWorkNo = "";
        fkeyCard = "";
        fPasMj = "";
        // Only the first length bytes are scanned. A field whose closing tab, or CR for the last
        // field, isn't found keeps its empty default.
        for (i = start; i < length; i++)
        {
            if (data[i] == 9)
            {
                fName = Encoding.Default.GetString(data, 0, i);
                start = i;
                break;
            }
        }
        for (i = start + 1; i < length; i++)
        {
            if (data[i] == 9)
            {
                fPas = Encoding.Default.GetString(data, start + 1, i - start - 1);
                start = i;
                break;
            }
        }
        for (i = start + 1; i < length; i++)
        {
            if (data[i] == 9)
            {
                fPro = Encoding.Default.GetString(data, start + 1, i - start - 1);
                start = i;
                break;
            }
        }
        for (i = start + 1; i < length; i++)
        {
            if (data[i] == 9)
            {
                fWorkNo = Encoding.Default.GetString(data, start + 1, i - start - 1);
                start = i;
                break;
            }
        }
        for (i = start + 1; i < length; i++)
        {
            if (data[i] == 9)
            {
                fkeyCard = Encoding.Default.GetString(data, start + 1, i - start - 1);
                start = i;
                break;
            }
        }
        for (i = start + 1; i < length; i++)
        {
            if (data[i] == 13)
            {
                fPasMj = Encoding.Default.GetString(data, start + 1, i - start - 1);
                return;
            }
        }
    }

    public void FormatTabLine(out byte[] SENDDATA, out int ln_SENDDATA, string fName, string fPas, string fPro, string fWorkNo, string fkeyCard, string fPasMj)
    {
        // Writes the six fields in the order ParseTabLine reads them, separated by tabs and ended
        // by CR LF, so that ParseTabLine's CR check ends the last field. A null field is written
        // as an empty string.
        string[] textArray = new string[12];
        textArray[0] = fName;
        textArray[1] = "\t";
        textArray[2] = fPas;
        textArray[3] = "\t";
        textArray[4] = fPro;
        textArray[5] = "\t";
        textArray[6] = fWorkNo;
        textArray[7] = "\t";
        textArray[8] = fkeyCard;
        textArray[9] = "\t";
        textArray[10] = fPasMj;
        textArray[11] = "\r\n";
        string str = string.Concat(textArray);
        SENDDATA = Encoding.Default.GetBytes(str);
        // This is the byte count, not the character count. It differs from str.Length when
        // the text holds characters that the default code page encodes as more than one byte.
        ln_SENDDATA = SENDDATA.Length;
    }

    public void ParseDateRecord(byte[] data, out string valid, out string code, out string flag, out string value0, out string value1, out string value2, out string value3, out string time)
    {
        // These defaults are what the caller gets if the converter returns null. valid is never
        // changed from "1".
        valid = "1";
        code = "";
        flag = "0";
        value0 = "0";
        value1 = "0";
        value2 = "0";
        value3 = "0";
        time = "";
        CounterRecord record = (CounterRecord)NativeConverter.BytesToStruct(data, typeof(CounterRecord));
        if (record == null)
        {
            return;
        }
        flag = record.Flag.ToString();
        value0 = record.Values[0].ToString();
        value1 = record.Values[1].ToString();
        value2 = record.Values[2].ToString();
        value3 = record.Values[3].ToString();
        code = record.Code.ToString();
        // When the code is zero and the flag is one of the listed values, value0 stands in for the
        // code. A code still equal to "0" is then blanked.
        if (code.Trim() == "0")
        {
            if (flag == "30" || flag == "6" || flag == "7" || flag == "8" || flag == "9" || flag == "10" || flag == "11" || flag == "12")
            {
                code = value0;
            }
        }
        if (code == "0")
        {
            code = "";
        }
        DateTime stamp = NativeConverter.DecodeDate((int)record.Size, default(DateTime));
        string month = stamp.Month.ToString("00");
        string day = stamp.Day.ToString("00");
        string hour = stamp.Hour.ToString("00");
        string minute = stamp.Minute.ToString("00");
        string second = stamp.Second.ToString("00");
        // The time is built by hand as dd-MM-yyyy HH:mm:ss, so it doesn't depend on culture. For
        // example, 5 March 2021 14:07:09 gives "05-03-2021 14:07:09".
        time = string.Concat(new string[] { day, "-", month, "-", stamp.Year.ToString(), " ", hour, ":", minute, ":", second });
    }

    public void FormatDateRecord(out byte[] SENDDATA, out int ln_SENDDATA, string valid, string code, string flag, string value0, string value1, string value2, string value3, string time)
    {
        // Writes the arguments in the order ParseDateRecord returns them: tab-separated and ended
        // by CR LF.
        string[] textArray = new string[16];
        textArray[0] = valid;
        textArray[1] = "\t";
        textArray[2] = code;
        textArray[3] = "\t";
        textArray[4] = flag;
        textArray[5] = "\t";
        textArray[6] = value0;
        textArray[7] = "\t";
        textArray[8] = value1;
        textArray[9] = "\t";
        textArray[10] = value2;
        textArray[11] = "\t";
        textArray[12] = value3;
        textArray[13] = "\t";
        textArray[14] = time;
        textArray[15] = "\r\n";
        string str = string.Concat(textArray);
        SENDDATA = Encoding.Default.GetBytes(str);
        ln_SENDDATA = SENDDATA.Length;
    }

    public void ParseTimestamp(byte[] data, out int status, out int group, out int index, out int revision, out string dateText, out string label)
    {
        byte[] labelBytes = new byte[61];
        StatusRecord record = (StatusRecord)NativeConverter.BytesToStruct(data, typeof(StatusRecord));
        status = record.Status;
        group = record.Group;
        index = record.Index;
        revision = record.Revision;
        int value = (int)record.Stamp;
        // Stamp is unpacked as mixed-radix digits: seconds, minutes, hours, 31-day months,
        // 12-month years, and then years after 2000. For example, 100 gives second 40 and minute 1
        // with all other digits 0, which is 2000-01-01 00:01:40.
        int second = value % 60;
        value /= 60;
        int minute = value % 60;
        value /= 60;
        int hour = value % 24;
        value /= 24;
        int day = value % 31 + 1;
        value /= 31;
        int month = value % 12 + 1;
        value /= 12;
        int year = value + 2000;
        DateTime time;
        try
        {
            // Every month is counted as 31 days, so a stored day such as 31 February makes
            // DateTime throw. The catch then uses 1970-01-01 01:01:01 and shows a dialog.
            time = new DateTime(year, month, day, hour, minute, second);
        }
        catch (Exception exception)
        {
            time = new DateTime(1970, 1, 1, 1, 1, 1);
            MessageDialog.imd(StringTable.GetString7(), exception.ToString(), StringTable.GetString7());
        }
        // dateText uses the current culture's format, and FormatTimestamp reads it back with
        // Convert.ToDateTime. A round trip therefore needs the same culture on both sides.
        dateText = time.ToString();
        // The label is the 61 bytes from offset 11 to the end of the 72-byte record. Trailing zero
        // bytes stay in the string as NUL characters.
        Array.Copy(data, 11, labelBytes, 0, 61);
        label = Encoding.Default.GetString(labelBytes);
    }

    public void FormatTimestamp(out byte[] SENDDATA, int status, int group, int index, int revision, string dateText, string label)
    {
        SENDDATA = new byte[72];
        StatusRecord record = new StatusRecord();
        record.Status = (byte)status;
        record.Group = (ushort)group;
        record.Index = (ushort)index;
        record.Revision = (ushort)revision;
        DateTime time = Convert.ToDateTime(dateText);
        // The inverse of ParseTimestamp's unpacking, with the year kept modulo 100. For example,
        // 2023-02-03 04:05:06 gives 23*372 = 8556, plus 31, plus 2 days, which is 8589 days. Then
        // 8589 * 86400 + 14706 = 742104306.
        int num = time.Year % 100 * 12 * 31;
        int num2 = (time.Month - 1) * 31;
        int stamp = (num + num2 + time.Day - 1) * 86400 + (time.Hour * 60 + time.Minute) * 60 + time.Second;
        record.Stamp = (uint)stamp;
        byte[] bytes = Encoding.Default.GetBytes(label);
        // Every encoded byte of the label is copied, so the encoding must not be longer than
        // record.Label.
        Array.Copy(bytes, record.Label, bytes.Length);
        // The number of bytes copied is the struct's marshalled size, which must not exceed the
        // 72-byte buffer.
        Array.Copy(NativeConverter.StructToBytes(record), SENDDATA, Marshal.SizeOf(record));
    }

    public void ParsePair(byte[] data, out int left, out int top)
    {
        PointRecord record = (PointRecord)NativeConverter.BytesToStruct(data, typeof(PointRecord));
        left = record.Left;
        top = record.Top;
    }

    public void FormatPair(out byte[] SENDDATA, int left, int top)
    {
        SENDDATA = new byte[4];
        PointRecord record = new PointRecord();
        // Each coordinate is kept modulo 65536: 65536 becomes 0, and -1 becomes 65535.
        record.Left = (ushort)left;
        record.Top = (ushort)top;
        byte[] bytes = NativeConverter.StructToBytes(record);
        Array.Copy(bytes, SENDDATA, 4);
    }
}
