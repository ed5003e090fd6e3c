/*
 * Converts fixed-layout binary records to and from typed fields. These are a 72-byte user record,
 * a card-event record, a hex-payload block, a 332-byte time and message record, and a 60-byte card
 * and PIN record. The user and time records go through NativeConverter marshalling of PackedHeader
 * and TSmsNew, while the other records are copied byte by byte at fixed offsets. Text is converted
 * with Encoding.Default, so decoded strings keep the zero padding of their fields as '\0'
 * characters.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using TalleVik;

internal sealed class RecordCodec3
{
    public const int TotalSize = 160;
    public const int NameLength = 8;
    public const int ValueLength = 24;

    /// <summary>
    /// Header fields come from the marshalled struct, but the strings and password are read at
    /// fixed offsets, so those offsets must match PackedHeader's layout. The buffer needs at least
    /// 72 bytes, because the last field spans offsets 48 to 71.
    /// </summary>
    public void DecodeRecord(byte[] buffer, out int UserID, out int Privilege, out string EnrollNumber, out string Name, out int Password, out int Enabled, out string strCardNo, out string AccGroup)
    {
        byte[] byEnroll = new byte[8];
        byte[] byName = new byte[24];
        byte[] byTemp = new byte[8];
        byte[] byAccGroup = new byte[24];
        PackedHeader uInfo = (PackedHeader)NativeConverter.BytesToStruct(buffer, typeof(PackedHeader));
        UserID = uInfo.Version;
        Privilege = uInfo.Kind;
        Array.Copy(buffer, 3, byEnroll, 0, 8);
        EnrollNumber = System.Text.Encoding.Default.GetString(byEnroll);
        Array.Copy(buffer, 11, byName, 0, 24);
        Name = System.Text.Encoding.Default.GetString(byName);
        // The little-endian int that EncodeRecord wrote: bytes 01 02 00 00 give 1 + 2*256 = 513.
        // Values with the top bit set come back negative.
        Password = BitConverter.ToInt32(buffer, 35);
        Enabled = uInfo.Mode;
        Array.Copy(buffer, 40, byTemp, 0, 8);
        strCardNo = System.Text.Encoding.Default.GetString(byTemp);
        Array.Copy(buffer, 48, byAccGroup, 0, 24);
        AccGroup = System.Text.Encoding.Default.GetString(byAccGroup);
    }

    /// <summary>
    /// Each text argument but the card number must encode to at least as many bytes as its field
    /// (8, 24, 24), otherwise Array.Copy throws.
    /// </summary>
    public void EncodeRecord(out byte[] buffer, int UserID, int Privilege, string EnrollNumber, string Name, int Password, int Enabled, string strCardNo, string AccGroup)
    {
        // StructToBytes must yield at least 72 bytes for the final copy.
        buffer = new byte[72];
        PackedHeader uInfo = new PackedHeader();
        // The casts keep only the low bits, so a UserID of 70000 is stored as 4464 and a Privilege
        // of 300 as 44.
        uInfo.Version = (ushort)UserID;
        uInfo.Kind = (byte)Privilege;
        byte[] tmp = Encoding.Default.GetBytes(EnrollNumber);
        Array.Copy(tmp, uInfo.Prefix, 8);
        tmp = Encoding.Default.GetBytes(Name);
        Array.Copy(tmp, uInfo.Payload, 24);
        byte[] tmp1 = BitConverter.GetBytes(Password);
        Array.Copy(tmp1, uInfo.Checksum, 4);
        uInfo.Mode = (byte)Enabled;

        // Up to 8 card-number bytes are stored, the 8 that DecodeRecord reads; longer input is
        // truncated to 8.
        byte[] bySysCardNum = Encoding.Default.GetBytes(strCardNo);
        Array.Copy(bySysCardNum, uInfo.Indices, Math.Min(bySysCardNum.Length, 8));

        byte[] byTemp = Encoding.Default.GetBytes(AccGroup);
        Array.Copy(byTemp, uInfo.Tail, 24);
        Array.Copy(NativeConverter.StructToBytes(uInfo), buffer, 72);
    }

    /// <summary>
    /// recordinfolen must be at least 16, and data must hold recordinfolen - 10 bytes. The user id
    /// is little-endian in bytes 2 and 3, so 0x10 and 0x01 give 272. The remaining bytes from
    /// offset 6 become uppercase hex with no dashes, so 0A 1B gives "0A1B".
    /// </summary>
    public void ExtractPayload(byte[] data, int recordinfolen, out int xintUserID, out int SN, out int Flag, out string CardNo)
    {
        byte[] tmp = new byte[recordinfolen - 16];
        xintUserID = data[2] + data[3] * 256;
        SN = data[4];
        Flag = data[5];
        Array.Copy(data, 6, tmp, 0, recordinfolen - 16);
        CardNo = BitConverter.ToString(tmp).Replace("-", "");
    }

    /// <summary>
    /// dwLen serves as both the buffer size and the stored Width. The first 6 bytes are the
    /// PayloadRecord header, and the decoded hex bytes follow from offset 6.
    /// </summary>
    public void HexToBytes(out byte[] buffer, int dwLen, int dwReserved, int wAct, int flag, string strDataContent)
    {
        buffer = new byte[dwLen];
        PayloadRecord sNameType = new PayloadRecord();
        sNameType.Width = (ushort)dwLen;
        sNameType.Height = (ushort)dwReserved;
        sNameType.Format = (byte)wAct;
        sNameType.Level = (byte)flag;
        Array.Copy(NativeConverter.StructToBytes(sNameType), buffer, 6);

        strDataContent = strDataContent.Replace(" ", "");
        // Each pair of hex digits becomes one byte, and a pair that doesn't parse becomes 0. With
        // an odd digit count, the last Substring(cnt, 2) runs past the end and throws.
        byte[] names = new byte[strDataContent.Length / 2];
        for (int cnt = 0; cnt < strDataContent.Length; cnt += 2)
        {
            bool isByte = Byte.TryParse(strDataContent.Substring(cnt, 2), NumberStyles.HexNumber, null, out names[cnt / 2]);
            if (!isByte)
            {
                names[cnt / 2] = 0;
            }
        }
        string name = System.Text.Encoding.Default.GetString(names);
        byte[] nameBytes = System.Text.Encoding.Default.GetBytes(name);
        // name.Length is a character count, which equals the re-encoded byte count only when each
        // character maps to one byte. dwLen must leave room for that many bytes after the header.
        Array.Copy(nameBytes, 0, buffer, 6, name.Length);
    }

    /// <summary>
    /// StartTime counts seconds from 2000 in a calendar where every month has 31 days. For example,
    /// 86461 gives second 1 and minute 1 (1441 / 60), hour 0, day 2 and month 1, which is
    /// 2000-01-02 00:01:01.
    /// </summary>
    public void DecodeTimestamp(byte[] buffer, out int TZid, out int sYear, out int eYear, out int SDOW, out string sdate, out string Name)
    {
        Byte[] bytName = new Byte[321];
        TSmsNew uTime = (TSmsNew)NativeConverter.BytesToStruct(buffer, typeof(TSmsNew));
        TZid = uTime.Tag;
        sYear = uTime.ID;
        eYear = uTime.ValidMinutes;
        SDOW = uTime.reserved;
        int uTimeTmp = (int)uTime.StartTime;
        int uSecond = uTimeTmp % 60;
        uTimeTmp = uTimeTmp / 60;
        int uMinute = uTimeTmp % 60;
        uTimeTmp = uTimeTmp / 60;
        int uHour = uTimeTmp % 24;//24小时
        uTimeTmp = uTimeTmp / 24;
        int uDay = uTimeTmp % 31 + 1;//31天
        uTimeTmp = uTimeTmp / 31;
        int uMonth = uTimeTmp % 12 + 1;
        uTimeTmp = uTimeTmp / 12;
        int uYear = uTimeTmp + 2000;
        DateTime s;
        // The 31-day months let the packed value name dates such as February 30. The DateTime
        // constructor throws on those, so a fixed fallback date is used and a message is shown.
        try
        {
            s = new DateTime(uYear, uMonth, uDay, uHour, uMinute, uSecond);//年月日时分秒
        }
        catch (Exception e)
        {
            s = new DateTime(1970, 1, 1, 1, 1, 1);
            MessageDialog.imd(StringTable.GetString7(), e.ToString(), StringTable.GetString7());
        }
        // The result uses the current culture's date format.
        sdate = s.ToString();
        // The message text is the 321 bytes from offset 11, so the buffer needs 332 bytes, the
        // size that EncodeTimestamp allocates.
        Array.Copy(buffer, 11, bytName, 0, 321);
        Name = Encoding.Default.GetString(bytName);
    }

    /// <summary>
    /// Only the last two digits of the year are kept, so 2105 encodes the same as 2005. A name
    /// longer than the Content field throws.
    /// </summary>
    public void EncodeTimestamp(out byte[] buffer, int TZid, int sYear, int eYear, int SDOW, string Time, string Name)
    {
        buffer = new byte[332];
        TSmsNew uTime = new TSmsNew();
        uTime.Tag = (byte)TZid;
        uTime.ID = (ushort)sYear;
        uTime.ValidMinutes = (ushort)eYear;
        uTime.reserved = (ushort)SDOW;
        DateTime sDatetime = Convert.ToDateTime(Time);
        //年月日时分秒
        int uTimeTmp = (sDatetime.Year % 100 * 12 * 31 + (sDatetime.Month - 1) * 31 + sDatetime.Day - 1) * 24 * 60 * 60 + (sDatetime.Hour * 60 + sDatetime.Minute) * 60 + sDatetime.Second;
        uTime.StartTime = (uint)uTimeTmp;
        byte[] bufferT = Encoding.Default.GetBytes(Name);
        Array.Copy(bufferT, uTime.Content, bufferT.Length);
        byte[] tmp = NativeConverter.StructToBytes(uTime);
        // The marshalled size of TSmsNew must not exceed the 332-byte buffer.
        Array.Copy(tmp, buffer, Marshal.SizeOf((object)uTime));
    }

    /// <summary>
    /// Bytes 12 to 28 and 53 to 59 are skipped, mirroring EncodeNames, which leaves them zero.
    /// </summary>
    public void DecodeNames(byte[] buffer, out int Uid, out string CardNo, out string PIN2)
    {
        byte[] tmp = new byte[4];
        Array.Copy(buffer, 0, tmp, 0, 4);
        Uid = BitConverter.ToInt32(tmp, 0);
        byte[] tmp1 = new byte[8];
        Array.Copy(buffer, 4, tmp1, 0, 8);
        CardNo = Encoding.Default.GetString(tmp1);
        byte[] tmp2 = new byte[24];
        Array.Copy(buffer, 29, tmp2, 0, 24);
        PIN2 = Encoding.Default.GetString(tmp2);
    }

    /// <summary>
    /// CardNo must encode to at least 8 bytes and PIN2 to at least 24, otherwise Array.Copy throws.
    /// Only the first 8 and 24 bytes are kept.
    /// </summary>
    public void EncodeNames(out byte[] buffer, int Uid, string CardNo, string PIN2)
    {
        buffer = new byte[60];
        byte[] tmp = BitConverter.GetBytes(Uid);
        Array.Copy(tmp, 0, buffer, 0, 4);
        byte[] tmp1 = Encoding.Default.GetBytes(CardNo);
        Array.Copy(tmp1, 0, buffer, 4, 8);
        byte[] tmp2 = Encoding.Default.GetBytes(PIN2);
        Array.Copy(tmp2, 0, buffer, 29, 24);
    }
}
