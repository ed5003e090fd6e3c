/*
 * Reads users' fingerprint and face templates from the connected terminal as text lines, and
 * reports how many users, fingerprints or faces it holds. PreGetDeviceData and
 * PreGetDeviceDataCount are the entry points. Both check the connection and read the table
 * structure once, then send each request to a per-kind reader or counter. The readers write a
 * header line into the caller's byte buffer and append one line per template, tracking the write
 * offset themselves. Every reader and counter reports status through the ref parameter h and
 * returns either a record count or -1. base64_decode and the code-page helpers stand apart from
 * that flow.
 */
namespace TalleVik
{
    using System;
    using System.Runtime.InteropServices;
    using System.Text;

    public partial class CZKEUEMNetClass
    {
        /// <summary>
        /// Decodes base64 text by looking up each symbol in map and packing four 6-bit values into
        /// a 24-bit group. A map entry of 0xff aborts with -1, 0xfd skips the symbol, and 0xfe
        /// counts as padding. Decoded bytes are appended to by as characters. The return value is
        /// the number of bytes emitted. The input must contain a NUL character, because that is the
        /// only loop exit.
        /// </summary>
        private int base64_decode(string as_, ref string by)
        {
            int num = 0;
            int num2 = 0;
            int num3 = 0;
            int num6 = 0;
            // Starts at 3 and drops by one per padding symbol, so it sets how many bytes a group
            // yields. Two pads leave 1, so only the top byte of the group is emitted. It is never
            // reset between groups, so padding only works correctly in the final group.
            int num8 = 3;
            while (as_[num] != '\0')
            {
                int num7 = map[as_[num++]];
                if (num7 == 0xff)
                {
                    return -1;
                }
                if (num7 == 0xfd)
                {
                    continue;
                }
                if (num7 == 0xfe)
                {
                    num7 = 0;
                    num8--;
                }
                num3 = (num3 << 6) | num7;
                num2++;
                if (num2 == 4)
                {
                    num6++;
                    by = by + ((char) ((num3 >> 0x10) & 0xff));
                    if (num8 > 1)
                    {
                        num6++;
                        by = by + ((char) ((num3 >> 8) & 0xff));
                    }
                    if (num8 > 2)
                    {
                        num6++;
                        by = by + ((char) (num3 & 0xff));
                    }
                    // Clears both the accumulator and the symbol count so the next group starts
                    // from zero bits.
                    num3 = num2 = 0;
                }
            }
            return num6;
        }

        /// <summary>
        /// Code page 0 makes Encoding.GetEncoding return the system default encoding, and 0xfde9
        /// (65001) selects UTF-8.
        /// </summary>
        public static string MultiByteToWideChar(byte[] input, int codepage)
        {
            return Encoding.GetEncoding(codepage).GetString(input);
        }

        public static byte[] WideCharToMultiByte(string input, int codepage)
        {
            return Encoding.GetEncoding(codepage).GetBytes(input);
        }

        /// <summary>
        /// Decodes the input with the default code page and re-encodes the text as UTF-8.
        /// </summary>
        private int GBKToUTF8(byte[] as_, ref byte[] by)
        {
            StringBuilder builder = null;
            int length = MultiByteToWideChar(as_, 0).Length;
            builder = new StringBuilder(length + 1);
            builder.Append(MultiByteToWideChar(as_, 0));
            byte[] buffer = WideCharToMultiByte(builder.ToString(), 0xfde9);
            by = buffer;
            builder = null;
            return by.Length;
        }

        /// <summary>
        /// Mirror of GBKToUTF8: decodes the input as UTF-8 and re-encodes it with the default code
        /// page.
        /// </summary>
        private int UTF8ToGBK(byte[] as_, ref byte[] by)
        {
            int length = MultiByteToWideChar(as_, 0xfde9).Length;
            StringBuilder builder = new StringBuilder(length + 1);
            builder.Append(MultiByteToWideChar(as_, 0xfde9));
            by = WideCharToMultiByte(builder.ToString(), 0);
            return by.Length;
        }

        /// <summary>
        /// Counts users through device status item 2, with h set to 0 on success or to m_LastError
        /// on failure. PreGetDeviceDataCount passes its fieldValues string here as keyName.
        /// </summary>
        private int PreGetUserCount(string tableName, string keyName, string filter, ref int h)
        {
            int i = 0;
            // Rejects a blank key with h = -100 and returns -1. A key containing "*" is never
            // blank after trimming, so in effect only the blank check applies.
            if ((keyName.Trim() == "") && !keyName.Contains("*"))
            {
                h = -100;
                return -1;
            }
            if (this.Z_GetDeviceStatus(2, ref i))
            {
                h = 0;
            }
            else
            {
                h = this.m_LastError;
            }
            return i;
        }

        /// <summary>
        /// Writes fingerprint templates as comma-separated lines after a header. A blank or bare
        /// "Pin=" filter dumps every user's ten finger slots. Any other filter is read as lines of
        /// tab-separated name=value pairs, from which Pin and No are taken. Returns the number of
        /// template lines written and sets h to 1 on success.
        /// </summary>
        private int PreGetFinger(byte[] data, int deviceDataSize, string tableName, string fieldNames, string fieldValues, string filter, ref int h)
        {
            TStrList list = this.slCreate("");
            TStrList list2 = this.slCreate("");
            int num2 = 0;
            int num5 = 0;
            string text = "Pin,Valid,Duress,Type,MajorVer,MinorVer,Format,No,Index,Tmp\r\n";
            if ((list == null) || (list2 == null))
            {
                h = 0x65;
                return num2;
            }
            // The header must fit before anything else is written. If it does not, h becomes 0x65
            // and nothing is returned as read.
            if ((num5 + text.Length) > deviceDataSize)
            {
                h = 0x65;
                return num2;
            }
            Array.Copy(Encoding.Default.GetBytes(text), 0, data, num5, text.Length);
            num5 += text.Length;
            if ((fieldValues.Trim() == "") || (fieldValues.Trim() == "Pin="))
            {
                // Dump-all mode needs the user and template tables loaded on the device side
                // first. A failure of either call returns zero with m_LastError in h.
                if (!this.Z_ReadUserInfo() || (this.Z_ReadTempData() != 1))
                {
                    h = this.m_LastError;
                    return num2;
                }
                // TFT devices enumerate users with SSR_Z_GetUserInfo. Other devices use
                // Z_GetUserInfo with a different argument list.
                if (this.Is_TFTMachine == 1)
                {
                    int num6 = 0;
                    byte[] buffer = new byte[0x20];
                    byte[] buffer2 = new byte[0x20];
                    int num7 = 0;
                    int num8 = 0;
                    byte[] buffer3 = new byte[0x18];
                    byte[] buffer4 = new byte[0x18];
                    int num9 = 0;
                    int[] numArray = new int[5];
                    while (this.SSR_Z_GetUserInfo(ref num6, buffer, buffer2, ref num7, ref num8, buffer4, buffer3, ref num9, numArray))
                    {
                        // Finger indexes 0 to 9. Empty or failed slots are skipped without
                        // affecting h.
                        for (int i = 0; i < 10; i++)
                        {
                            byte[] buffer5 = new byte[0x800];
                            int size = 0x800;
                            int num10 = 1;
                            if ((this.Z_QueryUserTempEx(num6, i, ref num10, ref buffer5, ref size) != 1) || (size <= 0))
                            {
                                continue;
                            }
                            // Maps the device's template flag to the written column: 3 becomes 1,
                            // 1 becomes 0, and any other value is written unchanged.
                            if (3 == num10)
                            {
                                num10 = 1;
                            }
                            else if (1 == num10)
                            {
                                num10 = 0;
                            }
                            // TFT line layout: pin, Valid 1, the mapped flag, Type 1, ZKFPVersion,
                            // 0, 0, finger index, 0, then the base64 template.
                            string[] textArray1 = new string[] { 
                                num6.ToString(), ",1,", num10.ToString(), ",1,", this.EmKeyOptions.ZKFPVersion.ToString(), ",0,0,", i.ToString(), ",0,", Convert.ToBase64String(buffer5), 
                                "\r\n"
                             };
                            byte[] buffer6 = Encoding.ASCII.GetBytes(string.Concat(textArray1));
                            // In dump-all mode a line that does not fit is silently dropped, and
                            // later, shorter lines may still be written.
                            if ((num5 + buffer6.Length) <= deviceDataSize)
                            {
                                Array.Copy(buffer6, 0, data, num5, buffer6.Length);
                                num5 += buffer6.Length;
                                num2++;
                            }
                        }
                    }
                }
                else
                {
                    int num11 = 0;
                    int num12 = 0;
                    byte[] buffer7 = new byte[0x20];
                    int num13 = 0;
                    int num14 = 0;
                    byte[] buffer8 = new byte[0x18];
                    byte[] buffer9 = new byte[0x18];
                    int num15 = 0;
                    int[] numArray2 = new int[5];
                    while (this.Z_GetUserInfo(ref num11, buffer7, ref num13, ref num14, buffer9, buffer8, ref num12, ref num15, numArray2))
                    {
                        int num16 = num11;
                        // When m_PINWidth is above 5, the pin written and queried is the value
                        // returned in num12 instead of num11.
                        if (this.m_PINWidth > 5)
                        {
                            num16 = num12;
                        }
                        for (int j = 0; j < 10; j++)
                        {
                            byte[] buffer10 = new byte[0x800];
                            byte[] buffer11 = new byte[0xc00];
                            int num17 = 0x800;
                            int num18 = 1;
                            int num19;
                            // Devices whose version string sorts before f.bt() use
                            // Z_QueryUserTemp, which returns no flag. num18 then stays 1 and is
                            // written as 0.
                            if (string.Compare(this.version, f.bt()) < 0)
                            {
                                num19 = this.Z_QueryUserTemp(num16, j, ref buffer10, ref num17);
                            }
                            else
                            {
                                num19 = this.Z_QueryUserTempEx(num16, j, ref num18, ref buffer10, ref num17);
                            }
                            if ((1 == num19) && (0 < num17))
                            {
                                if (3 == num18)
                                {
                                    num18 = 1;
                                }
                                else if (1 == num18)
                                {
                                    num18 = 0;
                                }
                                // Non-TFT line layout: pin, the mapped flag in the Valid column,
                                // Duress 0, Type 1, ZKFPVersion, 0, 0, finger index, 0, then the
                                // base64 template.
                                string[] textArray2 = new string[] { 
                                    num16.ToString(), ",", num18.ToString(), ",0,1,", this.EmKeyOptions.ZKFPVersion.ToString(), ",0,0,", j.ToString(), ",0,", Convert.ToBase64String(buffer10, 0, num17), 
                                    "\r\n"
                                 };
                                byte[] buffer12 = Encoding.ASCII.GetBytes(string.Concat(textArray2));
                                if ((num5 + buffer12.Length) <= deviceDataSize)
                                {
                                    Array.Copy(buffer12, 0, data, num5, buffer12.Length);
                                    num5 += buffer12.Length;
                                    num2++;
                                }
                            }
                        }
                    }
                }
                h = 1;
                return num2;
            }
            // Filtered mode splits fieldValues into one request per line.
            this.slSetLines(ref list, Encoding.ASCII.GetBytes(fieldValues));
            if (list.count <= 0)
            {
                h = 4;
                return num2;
            }
            for (int num3 = 0; num3 < list.count; num3++)
            {
                byte[] bArr = null;
                byte[] bArr2 = null;
                byte[] bArr3 = new byte[0x20000];
                byte[] bArr5 = new byte[0x20000];
                int length = 0x20000;
                byte[] bArr4;
                string text2 = "";
                int num21 = 1;
                // Splits one request line into name=value fields on tabs. An empty line is
                // skipped.
                this.slSetText(list2, list.strs[num3], "\t");
                if (list2.size <= 0)
                {
                    continue;
                }
                for (int num4 = 0; num4 < list2.count; num4++)
                {
                    if (this.slNameAt(list2, num4, ref text2) > 0)
                    {
                        if (text2.Trim() == "Pin")
                        {
                            bArr = this.slValueAt(list2, num4);
                        }
                        else if (text2.Trim() == "No")
                        {
                            bArr2 = this.slValueAt(list2, num4);
                        }
                    }
                }
                // Lines without a Pin value are skipped and do not count as an error.
                if ((bArr == null) || (bArr.Length <= 0))
                {
                    continue;
                }
                // With a No value, only that finger slot is queried. Without one, the else branch
                // walks all ten slots.
                if ((bArr2 != null) && (bArr2.Length > 0))
                {
                    if (this.Is_TFTMachine == 1)
                    {
                        // The Pin and No values are parsed from their text as integers.
                        h = this.Z_QueryUserTempEx(int.Parse(Encoding.Default.GetString(bArr)), int.Parse(Encoding.Default.GetString(bArr2)), ref num21, ref bArr3, ref length);
                    }
                    else if (string.Compare(this.version, VER660) < 0)
                    {
                        h = this.Z_QueryUserTemp(int.Parse(Encoding.Default.GetString(bArr)), int.Parse(Encoding.Default.GetString(bArr2)), ref bArr3, ref length);
                    }
                    else
                    {
                        h = this.Z_QueryUserTempEx(int.Parse(Encoding.Default.GetString(bArr)), int.Parse(Encoding.Default.GetString(bArr2)), ref num21, ref bArr3, ref length);
                    }
                    if ((h == 1) && (0 < length))
                    {
                        if (3 == num21)
                        {
                            num21 = 1;
                        }
                        else if (1 == num21)
                        {
                            num21 = 0;
                        }
                        string[] textArray3 = new string[] { 
                            Encoding.Default.GetString(bArr), ",", num21.ToString(), ",0,1,", this.EmKeyOptions.ZKFPVersion.ToString(), ",0,0,", Encoding.Default.GetString(bArr2), ",0,", Convert.ToBase64String(bArr3, 0, length), 
                            "\r\n"
                         };
                        bArr4 = Encoding.ASCII.GetBytes(string.Concat(textArray3));
                        // In filtered mode an overflow aborts the whole call with h = 0x65 and a
                        // return of 0, even though earlier lines already sit in data.
                        if ((num5 + bArr4.Length) > deviceDataSize)
                        {
                            h = 0x65;
                            return 0;
                        }
                        Array.Copy(bArr4, 0, data, num5, bArr4.Length);
                        num5 += bArr4.Length;
                        num2++;
                    }
                }
                else
                {
                    for (int num16 = 0; num16 < 10; num16++)
                    {
                        // Resets the capacity each pass because the previous query shrinks length
                        // to the template size it returned.
                        length = 0x20000;
                        if (this.Is_TFTMachine == 1)
                        {
                            h = this.Z_QueryUserTempEx(int.Parse(Encoding.Default.GetString(bArr)), num16, ref num21, ref bArr3, ref length);
                        }
                        else if (string.Compare(this.version, VER660) < 0)
                        {
                            h = this.Z_QueryUserTemp(int.Parse(Encoding.Default.GetString(bArr)), num16, ref bArr3, ref length);
                        }
                        else
                        {
                            h = this.Z_QueryUserTempEx(int.Parse(Encoding.Default.GetString(bArr)), num16, ref num21, ref bArr3, ref length);
                        }
                        // A failed slot is skipped. h keeps that failure only until the final
                        // assignment of 1.
                        if (h != 1)
                        {
                            continue;
                        }
                        if (0 < length)
                        {
                            if (3 == num21)
                            {
                                num21 = 1;
                            }
                            else if (1 == num21)
                            {
                                num21 = 0;
                            }
                            string[] textArray4 = new string[] { 
                                Encoding.Default.GetString(bArr), ",", num21.ToString(), ",0,1,", this.EmKeyOptions.ZKFPVersion.ToString(), ",0,0,", num16.ToString(), ",0,", Convert.ToBase64String(bArr3, 0, length), 
                                "\r\n"
                             };
                            bArr4 = Encoding.ASCII.GetBytes(string.Concat(textArray4));
                            if ((num5 + bArr4.Length) > deviceDataSize)
                            {
                                h = 0x65;
                                return 0;
                            }
                            Array.Copy(bArr4, 0, data, num5, bArr4.Length);
                            num5 += bArr4.Length;
                            num2++;
                        }
                    }
                }
            }
            h = 1;
            return num2;
        }

        /// <summary>
        /// Counts fingerprint templates through device status item 3. A non-blank key containing
        /// "/" is rejected with h = -100 and a return of -1.
        /// </summary>
        private int PreGetFingerCount(string tableName, string keyName, string filter, ref int h)
        {
            int errorCode = 0;
            if ((keyName.Trim() != "") && keyName.Contains("/"))
            {
                h = -100;
                return -1;
            }
            if (this.Z_GetDeviceStatus(3, ref errorCode))
            {
                h = 0;
            }
            else
            {
                h = this.m_LastError;
            }
            return errorCode;
        }

        /// <summary>
        /// Writes face templates for the pins named in fieldValues, which must contain "Pin=". Each
        /// request line yields one tab-separated line per face record returned by Z_GetUserFace.
        /// Returns the number of lines written.
        /// </summary>
        private int PreGetFace(byte[] data, int deviceDataSize, string tableName, string fieldNames, string fieldValues, string filter, ref int h)
        {
            TStrList list = this.slCreate("");
            TStrList list2 = this.slCreate("");
            int index = 0;
            int num = 0;
            int num3 = 0;
            int num2 = 0;
            string text = "Pin,Valid,Duress,Type,MajorVer,MinorVer,Format,No,Index,Tmp\r\n";
            if ((list == null) || (list2 == null))
            {
                h = 0x65;
                return index;
            }
            // A missing or blank filter, or one without "Pin=", sets h to -100 and returns -1, so
            // there is no dump-all mode for faces.
            if ((fieldValues.Trim() == "") || !fieldValues.Trim().Contains("Pin="))
            {
                h = -100;
                return -1;
            }
            this.slSetLines(ref list, Encoding.ASCII.GetBytes(fieldValues));
            if (list.count <= 0)
            {
                h = 4;
                return index;
            }
            // The header is written only after the filter parses, so a rejected filter leaves data
            // untouched.
            if ((num2 + text.Length) > deviceDataSize)
            {
                h = 0x65;
                return index;
            }
            Array.Copy(Encoding.Default.GetBytes(text), 0, data, num2, text.Length);
            num2 += text.Length;
            for (num = 0; num < list.count; num++)
            {
                byte[] by = null;
                byte[] by2 = new byte[0x20000];
                byte[] by4 = new byte[0x20000];
                int length = 0x20000;
                byte[] by3;
                string str2 = "";
                this.slSetText(list2, list.strs[num], "\t");
                if (list2.size <= 0)
                {
                    continue;
                }
                for (num3 = 0; num3 < list2.count; num3++)
                {
                    if ((this.slNameAt(list2, num3, ref str2) > 0) && (str2.Trim() == "Pin"))
                    {
                        by = this.slValueAt(list2, num3);
                    }
                }
                if ((by == null) || (by.Length <= 0))
                {
                    continue;
                }
                // Asks for up to 50 face records for this pin. h keeps the call's result, and any
                // result other than 1 skips the pin.
                if ((h = this.Z_GetUserFace(by, 50, ref by2, ref length)) != 1)
                {
                    continue;
                }
                TCommuFaceTmp pTCommuFaceTmp = (TCommuFaceTmp) RawDeserialize(by2, 0, typeof(TCommuFaceTmp));
                // The record count is the returned byte length divided by the struct size. For
                // example, a length of three struct sizes gives lines with indexes 0, 1 and 2. A
                // remainder is ignored.
                int num5 = length / Marshal.SizeOf(pTCommuFaceTmp);
                for (int num4 = 0; num4 < num5; num4++)
                {
                    // The header is comma-separated, but these lines use tabs, with a fixed
                    // "FaceData" second field and ZKFACEVersion as the major version.
                    by3 = Encoding.ASCII.GetBytes(Encoding.Default.GetString(by) + "\tFaceData\t0\t2\t" + this.EmKeyOptions.ZKFACEVersion.ToString() + "\t0\t0\t" + num4.ToString() + "\t0\t" + Convert.ToBase64String(by2, num4 * Marshal.SizeOf(pTCommuFaceTmp) + Marshal.OffsetOf(typeof(TCommuFaceTmp), "Face").ToInt32(), pTCommuFaceTmp.Face.Length) + "\r\n");
                    if ((num2 + by3.Length) > deviceDataSize)
                    {
                        h = 0x65;
                        return 0;
                    }
                    Array.Copy(by3, 0, data, num2, by3.Length);
                    num2 += by3.Length;
                    index++;
                }
            }
            h = 1;
            return index;
        }

        /// <summary>
        /// Counts face templates through device status item 0x15. A key containing "/" is rejected
        /// with h = -100 and a return of -1.
        /// </summary>
        private int PreGetFaceCount(string tableName, string keyName, string filter, ref int h)
        {
            int num2 = 0;
            if ((keyName.Trim() != "") && keyName.Contains("/"))
            {
                h = -100;
                return -1;
            }
            if (this.Z_GetDeviceStatus(0x15, ref num2))
            {
                h = 0;
            }
            else
            {
                h = this.m_LastError;
            }
            return num2;
        }

        /// <summary>
        /// Validates the connection and table name, then routes the request to the user,
        /// fingerprint or face reader. Unrecognized requests get h = -100 and a return of -1.
        /// </summary>
        private int PreGetDeviceData(byte[] data, int deviceDataSize, string tableName, string fieldNames, string fieldValues, string filter, ref int h)
        {
            int num = 0;
            // When not connected, h is -1 and 0 is returned.
            if (!this.Connected)
            {
                h = -1;
                return num;
            }
            if (tableName.Trim() == "")
            {
                h = 4;
                return num;
            }
            // The table structure is read lazily, once, and the cached nReadTableStruct is reused
            // on later calls.
            if (this.nReadTableStruct == this.TABLESTRUCT_UNKNOW)
            {
                this.Z_ReadTableStruct();
            }
            // On pull-structure devices only two requests get through: fingerprint requests with
            // ZKFPVersion below 11 and Type=2 requests with ZKFACEVersion below 8. Everything else
            // returns Z_ERROR_NEWMODE.
            if ((this.nReadTableStruct == this.TABLESTRUCT_PULL) && !(tableName.StartsWith("pers_biotemplate") && fieldValues.Contains("Type=1") && (this.EmKeyOptions.ZKFPVersion < 11)) && !(fieldValues.Contains("Type=2") && (this.EmKeyOptions.ZKFACEVersion < 8)))
            {
                h = this.Z_ERROR_NEWMODE;
                return num;
            }
            if (tableName == "user")
            {
                num = this.PreGetUserInfo(data, deviceDataSize, tableName, fieldNames, fieldValues, filter, ref h);
                return num;
            }
            // Fingerprint dispatch is refused only when "MajorVer=1", "MajorVer=9" and
            // "MajorVer=10" all appear. Because "MajorVer=1" also matches inside "MajorVer=10", a
            // filter holding MajorVer=9 and MajorVer=10 is refused.
            if (tableName.StartsWith("pers_biotemplate") && fieldValues.Contains("Type=1") && (!(fieldValues.Contains("MajorVer=1") && fieldValues.Contains("MajorVer=9")) || !fieldValues.Contains("MajorVer=10")))
            {
                num = this.PreGetFinger(data, deviceDataSize, tableName, fieldNames, fieldValues, filter, ref h);
                return num;
            }
            // Face dispatch is refused only when both the f.df() and f.dj() substrings appear.
            if (tableName.StartsWith("pers_biotemplate") && fieldValues.Contains("Type=2") && (!fieldValues.Contains(f.df()) || !fieldValues.Contains(f.dj())))
            {
                num = this.PreGetFace(data, deviceDataSize, tableName, fieldNames, fieldValues, filter, ref h);
                return num;
            }
            h = -100;
            return -1;
        }

        /// <summary>
        /// Counterpart of PreGetDeviceData for counts. It passes fieldValues to the counters as
        /// their key string.
        /// </summary>
        private int PreGetDeviceDataCount(string tableName, string fieldValues, string filter, ref int h)
        {
            int num = 0;
            if (!this.Connected)
            {
                h = -1;
                return num;
            }
            // Only a null table name is rejected here, while PreGetDeviceData rejects blank names.
            // An empty name falls through to the final -100.
            if (tableName == null)
            {
                h = 4;
                return num;
            }
            if (this.nReadTableStruct == this.TABLESTRUCT_UNKNOW)
            {
                this.Z_ReadTableStruct();
            }
            if ((this.nReadTableStruct == this.TABLESTRUCT_PULL) && !(tableName.StartsWith("pers_biotemplate") && fieldValues.Contains("Type=1") && (this.EmKeyOptions.ZKFPVersion < 11)) && !(fieldValues.Contains("Type=2") && (this.EmKeyOptions.ZKFACEVersion < 8)))
            {
                h = this.Z_ERROR_NEWMODE;
                return num;
            }
            if (tableName == "user")
            {
                num = this.PreGetUserCount(tableName, fieldValues, filter, ref h);
                return num;
            }
            // Fingerprint counting is refused only when all three f.dq(), f.dg() and f.dh()
            // substrings appear.
            if (tableName.StartsWith("pers_biotemplate") && fieldValues.Contains("Type=1") && !(fieldValues.Contains(f.dq()) && fieldValues.Contains(f.dg()) && fieldValues.Contains(f.dh())))
            {
                num = this.PreGetFingerCount(tableName, fieldValues, filter, ref h);
                return num;
            }
            if (tableName.StartsWith("pers_biotemplate") && fieldValues.Contains("Type=2") && (!fieldValues.Contains(f.df()) || !fieldValues.Contains(f.dj())))
            {
                num = this.PreGetFaceCount(tableName, fieldValues, filter, ref h);
                return num;
            }
            h = -100;
            return -1;
        }
    }
}
