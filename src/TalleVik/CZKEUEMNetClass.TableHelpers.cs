/*
 * The helpers of the data-table code (the UserPhotos, CompatTable and Table pieces of CZKEUEMNetClass): the string lists, the
 * request buffer, the text form of binary fields, the read of the terminal's table descriptor,
 * and the two compatible-mode pieces that stand in for the table commands, the user-table read
 * and the delete dispatch. A string list holds the text lines of a block (slSetLines) or the
 * items of one line (slSetText) in strs[0 .. count). An item is name, value separator, value;
 * the value separator is the one given to slCreate, '=' by default, and an item without it is a
 * bare name. Z_ReadTableStruct fills proStruct, which the encoders and decoders of the Table pieces
 * read, and decides whether the terminal is driven through the table commands (PULL) or through
 * the emulation over the classic user and template commands (COMPATIABLE).
 */
namespace TalleVik
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    public partial class CZKEUEMNetClass
    {
        /// <summary>
        /// Splits text into lines and returns their number. The text ends at its first NUL byte
        /// or at its end, and is read with Encoding.Default. CR LF, CR and LF each end a line; a
        /// break at the very end adds no empty line, while an empty line between two breaks is
        /// kept, so "a\r\n\r\nb\r\n" gives "a", "" and "b". A null list is created first. size
        /// becomes the number of bytes read.
        /// </summary>
        private int slSetLines(ref TStrList list, byte[] text)
        {
            if (list == null)
            {
                list = slCreate("");
            }
            if (list == null)
            {
                return 0;
            }
            int length = 0;
            string lines = "";
            if (text != null)
            {
                length = Array.IndexOf(text, (byte)0);
                if (length < 0)
                {
                    length = text.Length;
                }
                lines = Encoding.Default.GetString(text, 0, length);
            }
            // Every kind of break becomes LF, so the lines are the LF-separated items.
            slSetText(list, lines.Replace("\r\n", "\n").Replace('\r', '\n'), "\n");
            list.size = length;
            return list.count;
        }

        /// <summary>
        /// Splits one line into items at separator ("\t" or "," in the callers) and returns their
        /// number. The text ends at its first NUL character. A separator at the very end adds no
        /// empty item, while an empty item between two separators is kept, so positions match
        /// the text. An empty separator keeps the whole text as one item. size becomes the text
        /// length, so an empty or null text gives size 0 and no items.
        /// </summary>
        private int slSetText(TStrList list, string text, string separator)
        {
            if (list == null)
            {
                return 0;
            }
            list.count = 0;
            list.allCount = 0;
            list.size = 0;
            if (text == null)
            {
                return 0;
            }
            int end = text.IndexOf('\0');
            if (end >= 0)
            {
                text = text.Substring(0, end);
            }
            list.size = text.Length;
            if (text.Length == 0)
            {
                return 0;
            }
            string[] items;
            if (string.IsNullOrEmpty(separator))
            {
                items = new string[] { text };
            }
            else
            {
                items = text.Split(new string[] { separator }, StringSplitOptions.None);
            }
            int count = items.Length;
            if (count > 1 && items[count - 1].Length == 0)
            {
                count--;
            }
            // The lists start with CAP_SIZE slots; a longer text gets room for all its items.
            if (list.strs == null || list.strs.Length < count)
            {
                list.capability = Math.Max(count, list.capability * 2);
                list.strs = new string[list.capability];
                list.allStrs = new string[list.capability];
            }
            Array.Copy(items, list.strs, count);
            Array.Clear(list.strs, count, list.strs.Length - count);
            if (list.allStrs == null || list.allStrs.Length < count)
            {
                list.allStrs = new string[list.strs.Length];
            }
            Array.Copy(items, list.allStrs, count);
            list.count = count;
            list.allCount = count;
            return count;
        }

        /// <summary>
        /// Puts the name of item index into name: the text before the list's value separator, or
        /// the whole item when it has none (a bare field name such as "PIN2"). Returns the length
        /// of the name, so an empty item gives 0; an index outside the list gives -1 and an empty
        /// name.
        /// </summary>
        private int slNameAt(TStrList list, int index, ref string name)
        {
            name = "";
            if (list == null || list.strs == null || index < 0 || index >= list.count)
            {
                return -1;
            }
            string item = list.strs[index] ?? "";
            string separator = "=";
            int separatorLength = list.valueSeparator == null ? -1 : Array.IndexOf(list.valueSeparator, (byte)0);
            if (list.valueSeparator != null && separatorLength != 0)
            {
                separator = Encoding.Default.GetString(list.valueSeparator, 0, separatorLength < 0 ? list.valueSeparator.Length : separatorLength);
            }
            int at = item.IndexOf(separator, StringComparison.Ordinal);
            name = at < 0 ? item : item.Substring(0, at);
            return name.Length;
        }

        /// <summary>
        /// The value of item index as Encoding.Default bytes: the text after the list's value
        /// separator, so "Pin=12" gives the bytes of "12" and "Pin=" no bytes. An item without a
        /// separator has an empty value. An index outside the list gives null.
        /// </summary>
        private byte[] slValueAt(TStrList list, int index)
        {
            if (list == null || list.strs == null || index < 0 || index >= list.count)
            {
                return null;
            }
            string item = list.strs[index] ?? "";
            string separator = "=";
            int separatorLength = list.valueSeparator == null ? -1 : Array.IndexOf(list.valueSeparator, (byte)0);
            if (list.valueSeparator != null && separatorLength != 0)
            {
                separator = Encoding.Default.GetString(list.valueSeparator, 0, separatorLength < 0 ? list.valueSeparator.Length : separatorLength);
            }
            int at = item.IndexOf(separator, StringComparison.Ordinal);
            if (at < 0)
            {
                return new byte[0];
            }
            return Encoding.Default.GetBytes(item.Substring(at + separator.Length));
        }

        /// <summary>
        /// The index of the first item whose name equals name, both trimmed and compared exactly
        /// (case matters), or -1. On a descriptor line index 0 is the table entry, so the callers
        /// take only an index above 0 as a field.
        /// </summary>
        private int slIndexOfName(TStrList list, string name)
        {
            if (list == null || name == null)
            {
                return -1;
            }
            string wanted = name.Trim();
            for (int i = 0; i < list.count; i++)
            {
                string itemName = "";
                if (slNameAt(list, i, ref itemName) >= 0 && itemName.Trim() == wanted)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// A request buffer of size zeroed bytes, or null when the memory cannot be had. bufPtr
        /// (the write position) and bufEnd (whose length is the capacity, see resOfBuffer) start
        /// out as the buffer itself, so writeBuffer writes straight into buffer;
        /// writeBufferAuto later replaces bufPtr with its own scratch array.
        /// </summary>
        private TBuffer createRamBuffer(int size)
        {
            if (size <= 0)
            {
                return null;
            }
            TBuffer data = new TBuffer();
            try
            {
                data.buffer = new byte[size];
            }
            catch (OutOfMemoryException)
            {
                return null;
            }
            data.bufferSize = size;
            data.bufPtr = data.buffer;
            data.bufEnd = data.buffer;
            data.isRom = 0;
            return data;
        }

        /// <summary>
        /// Decodes the text form of a binary field (Tmp, Fv, Face, Template) into output and
        /// returns the number of bytes, or 0 for empty or undecodable text. The text ends at its
        /// first NUL character and surrounding white space is dropped. DecodeStr does the work,
        /// so it is Base64 when m_BASE64 is set, as EncodeStr writes it, with hex as the fallback.
        /// output is replaced when it is null or shorter than the text plus one byte, the room
        /// Decode64 clears.
        /// </summary>
        private int StringDecode(ref byte[] output, string text)
        {
            if (text == null)
            {
                return 0;
            }
            int end = text.IndexOf('\0');
            if (end >= 0)
            {
                text = text.Substring(0, end);
            }
            text = text.Trim();
            if (text.Length == 0)
            {
                return 0;
            }
            if (output == null || output.Length < text.Length + 1)
            {
                output = new byte[text.Length + 1];
            }
            return DecodeStr(text, output);
        }

        /// <summary>
        /// Encodes the first len bytes of raw into the text form of a binary field: output gets
        /// exactly the ASCII characters (no NUL) and the return value is their number. raw holds
        /// the field bytes as the caller decoded them with Encoding.Default, so they are taken
        /// back with Encoding.Default. EncodeStr writes Base64 when m_BASE64 is set, hex
        /// otherwise.
        /// </summary>
        private int StringEncode(ref byte[] output, string raw, int len)
        {
            byte[] data = Encoding.Default.GetBytes(raw ?? "");
            if (len < 0 || len > data.Length)
            {
                len = data.Length;
            }
            // Base64 needs 4 characters for every 3 bytes and hex 2 per byte plus a closing NUL.
            char[] text = new char[len * 2 + 8];
            int count = EncodeStr(text, data, len);
            output = Encoding.ASCII.GetBytes(text, 0, count);
            return count;
        }

        /// <summary>
        /// Reads the terminal's table descriptor into proStruct and sets nReadTableStruct.
        ///
        /// Request: command 1702, the file read Z_ReadFile sends, as a bulk read
        /// (ZEMBPRO_READDATA), whose data is the file name "tablestruct.txt" and one NUL byte
        /// (16 bytes: 74 61 62 6C 65 73 74 72 75 63 74 2E 74 78 74 00).
        /// Reply: 2000 with the descriptor text as the whole data (at once, or through
        /// PREPARE_DATA and READ_BUFFER), no length prefix, at most 4095 bytes; a longer reply is
        /// cut after its last complete line. A terminal without table commands answers 2001.
        ///
        /// Descriptor: ASCII lines, each ended by CR LF (LF alone is read too), with no spaces.
        /// A line describes one table as comma-separated name=value items:
        ///   table=number,field=Tindex,field=Tindex,...
        /// table is the name the callers use ("user", "transaction", ...; compared without case)
        /// and number its table number, 1 to 255, sent as byte 0 of every table request. Each
        /// field item names a field (compared exactly) and gives its type letter T and its field
        /// index (decimal, 1 to 255) sent in the request headers. Types: i integer (sent as a
        /// width byte 0..4 and that many little-endian bytes; a reply must give 0 as width 1,
        /// since BufferToProtocol cannot read width 0), s text of up to 255 bytes (length
        /// byte), S text (2-byte length), b binary of up to 255 bytes, B binary (2-byte length),
        /// l and L 64-bit integer; Tmp, Fv, Face and Template fields of types b and B travel as
        /// bytes and are Base64 text for the callers. The value of every line's first item must
        /// be a number 0..255. A line "fileopt=1" lets Z_GetDeviceData send an options section;
        /// leave it out. Example (the tables 38 to 47 name in plain text):
        ///   user=1,Pin=i1,PIN2=s2,Name=s3,Password=s4,Pri=i5,CardNo=i6,Group=i7,Timezone1=i8,
        ///     Timezone2=i9,Timezone3=i10,verified=i11,valid=i12,VaildCount=i13,
        ///     StartDatetime=i14,EndDatetime=i15                       (one line)
        ///   pers_biotemplate=2,Pin=i1,Valid=i2,Duress=i3,Type=i4,MajorVer=i5,MinorVer=i6,
        ///     Format=i7,No=i8,Index=i9,Tmp=B10                        (one line)
        ///   transaction=3,PIN2=s1,verified=i2,time_second=i3,status=i4,workcode=i5,
        ///     start_time_second=i6,end_time_second=i7,RecordOffset=i8 (one line)
        ///   workcode=4,WC_Code=s1,WC_Name=s2
        ///   app_func=5,app_name=s1,func_name=s2
        ///   app_permission=6,app_name=s1,permission=i2
        ///   func_permission=7,func_name=s1,permission=i2
        ///   role=8,role_name=s1,status=i2
        ///   funclist=9,funid=i1,funcname=s2,Flag=i3
        ///   keyfunc=10,keyid=i1,key=s2,funcname=s3,flag=i4
        ///   statekey=11,statecode=i1,funcname=s2,statename=s3,autochange=i4,mon=i5,tue=i6,
        ///     wed=i7,thu=i8,fri=i9,sat=i10,sun=i11                    (one line)
        ///   statelist=12,funcname=s1,statetimezonename=s2
        ///   statetimezone=13,statetimezonename=s1,montime=i2,tuetime=i3,wedtime=i4,thutime=i5,
        ///     fritime=i6,sattime=i7,suntime=i8                        (one line)
        ///   comanyface=14,statetimezonename=s1,funcname=s2
        ///
        /// Returns 1 when a descriptor was read (TABLESTRUCT_PULL), 0 when the terminal has none
        /// or sent an empty one (TABLESTRUCT_COMPATIABLE, proStruct cleared), -1 when not
        /// connected and -2 when no reply came; those two leave nReadTableStruct as it was, so
        /// the next table call asks again.
        /// </summary>
        private int Z_ReadTableStruct()
        {
            if (!Connected)
            {
                return -1;
            }
            ushort command = 1702;
            byte[] fileName = Encoding.ASCII.GetBytes("tablestruct.txt");
            byte[] buffer = new byte[TABLE_STRUCTURE_DATA_LEN];
            Array.Copy(fileName, buffer, fileName.Length);
            // One byte of proStruct stays NUL, the end its readers look for.
            int capacity = TABLE_STRUCTURE_DATA_LEN - 1;
            int count = myInterface.ZEMBPRO_READDATA(ref command, buffer, capacity, fileName.Length + 1, BlockSize, 2000 + WaitTimeFor1KData);
            // Without a reply the command keeps the request number.
            if (command == 1702)
            {
                return -2;
            }
            if (proStruct == null || proStruct.Length < TABLE_STRUCTURE_DATA_LEN)
            {
                proStruct = new byte[TABLE_STRUCTURE_DATA_LEN];
            }
            Array.Clear(proStruct, 0, proStruct.Length);
            if (command == CMD_ACK_OK && count > 0)
            {
                count = Math.Min(count, capacity);
                if (count == capacity)
                {
                    int lastBreak = Array.LastIndexOf(buffer, (byte)'\n', count - 1);
                    if (lastBreak >= 0)
                    {
                        count = lastBreak + 1;
                    }
                }
                Array.Copy(buffer, proStruct, count);
                if (Encoding.ASCII.GetString(proStruct, 0, count).Replace("\0", "").Trim() != "")
                {
                    nReadTableStruct = TABLESTRUCT_PULL;
                    return 1;
                }
                Array.Clear(proStruct, 0, proStruct.Length);
            }
            nReadTableStruct = TABLESTRUCT_COMPATIABLE;
            return 0;
        }

        /// <summary>
        /// Writes users as comma-separated text lines after a header line, the user-table
        /// counterpart of PreGetFinger and PreGetFace. The users come from the user read
        /// (Z_ReadUserInfo, command 9), walked with SSR_Z_GetUserInfo on TFT machines and with
        /// Z_GetUserInfo otherwise. The columns are the tab-separated names in fieldNames, in
        /// that order and spelling (compared without case); blank or "*" gives all of them. The
        /// known columns are Pin and PIN2 (both the enroll number), Name, Password, Pri (the
        /// privilege 0 to 4), CardNo, Group and Timezone1 to Timezone3. fieldValues picks users:
        /// one alternative per line, each a tab-separated list of column=value that must all
        /// hold (numbers compared as numbers); an empty value such as "Pin=" matches everyone,
        /// and blank fieldValues takes all users. Commas and line breaks are dropped from the
        /// values. Returns the number of user lines and sets h to 1; h is 4 for a column list
        /// without names, 0x65 when data is full (the lines written so far stay), -100 with a
        /// return of -1 for a column the user read does not hold (such as verified or valid), and
        /// the read's code with a return of -1 when the users cannot be read.
        /// </summary>
        private int PreGetUserInfo(byte[] data, int size, string table, string fieldNames, string fieldValues, string filter, ref int h)
        {
            TStrList lines = slCreate("");
            TStrList items = slCreate("");
            string[] known = new string[] { "Pin", "PIN2", "Name", "Password", "Pri", "CardNo", "Group", "Timezone1", "Timezone2", "Timezone3" };
            List<int> columns = new List<int>();
            List<string> header = new List<string>();
            List<int[]> conditionColumns = new List<int[]>();
            List<string[]> conditionValues = new List<string[]>();
            int written = 0;
            int count = 0;
            if (lines == null || items == null)
            {
                h = 0x65;
                return 0;
            }
            if (data == null)
            {
                h = 4;
                return 0;
            }
            size = Math.Min(size, data.Length);
            if (fieldNames == null || fieldNames.Trim() == "" || fieldNames.Trim() == "*")
            {
                for (int i = 0; i < known.Length; i++)
                {
                    columns.Add(i);
                    header.Add(known[i]);
                }
            }
            else
            {
                slSetText(items, fieldNames, "\t");
                for (int i = 0; i < items.count; i++)
                {
                    string name = "";
                    if (slNameAt(items, i, ref name) <= 0 || name.Trim() == "")
                    {
                        continue;
                    }
                    int column = Array.FindIndex(known, k => string.Compare(k, name.Trim(), StringComparison.OrdinalIgnoreCase) == 0);
                    if (column < 0)
                    {
                        h = -100;
                        return -1;
                    }
                    columns.Add(column);
                    header.Add(name.Trim());
                }
                if (columns.Count == 0)
                {
                    h = 4;
                    return 0;
                }
            }
            if (fieldValues != null && fieldValues.Trim() != "")
            {
                slSetLines(ref lines, Encoding.Default.GetBytes(fieldValues));
                for (int i = 0; i < lines.count; i++)
                {
                    List<int> lineColumns = new List<int>();
                    List<string> lineValues = new List<string>();
                    slSetText(items, lines.strs[i], "\t");
                    if (items.size <= 0)
                    {
                        continue;
                    }
                    for (int j = 0; j < items.count; j++)
                    {
                        string name = "";
                        if (slNameAt(items, j, ref name) <= 0 || name.Trim() == "")
                        {
                            continue;
                        }
                        string value = Encoding.Default.GetString(slValueAt(items, j)).Trim();
                        if (value == "")
                        {
                            continue;
                        }
                        int column = Array.FindIndex(known, k => string.Compare(k, name.Trim(), StringComparison.OrdinalIgnoreCase) == 0);
                        if (column < 0)
                        {
                            h = -100;
                            return -1;
                        }
                        lineColumns.Add(column);
                        lineValues.Add(value);
                    }
                    conditionColumns.Add(lineColumns.ToArray());
                    conditionValues.Add(lineValues.ToArray());
                }
            }
            byte[] text = Encoding.Default.GetBytes(string.Join(",", header.ToArray()) + "\r\n");
            if (text.Length > size)
            {
                h = 0x65;
                return 0;
            }
            Array.Copy(text, 0, data, 0, text.Length);
            written = text.Length;
            // Reading anew also puts the user cursor back on the first record. m_LastError 0
            // means the terminal holds no users: the header alone is the answer.
            if (!Z_ReadUserInfo())
            {
                if (m_LastError == 0)
                {
                    h = 1;
                    return 0;
                }
                h = m_LastError;
                return -1;
            }
            Encoding nameEncoding = m_nLanguage == LanguageVietnamese ? Encoding.Unicode : Encoding.Default;
            string[] values = new string[known.Length];
            while (true)
            {
                int privilege = 0;
                int enabled = 0;
                int group = 0;
                byte[] name = new byte[0x20];
                byte[] password = new byte[0x18];
                byte[] card = new byte[0x18];
                int[] timeZones = new int[5];
                if (Is_TFTMachine == 1)
                {
                    int pin = 0;
                    byte[] pin2 = new byte[0x20];
                    if (!SSR_Z_GetUserInfo(ref pin, pin2, name, ref privilege, ref enabled, password, card, ref group, timeZones))
                    {
                        break;
                    }
                    values[0] = Encoding.Default.GetString(pin2).Split('\0')[0];
                }
                else
                {
                    int pin = 0;
                    // Positive PIN2 and Group ask Z_GetUserInfo to fill them in.
                    int pin2 = 1;
                    group = 1;
                    if (!Z_GetUserInfo(ref pin, name, ref privilege, ref enabled, password, card, ref pin2, ref group, timeZones))
                    {
                        break;
                    }
                    // The enroll number is PIN2 on terminals with long user numbers, as in
                    // GetAllUserID.
                    values[0] = (m_PINWidth > 5 && pin2 != 0 ? pin2 : pin).ToString();
                }
                values[1] = values[0];
                values[2] = nameEncoding.GetString(name).Split('\0')[0];
                values[3] = Encoding.Default.GetString(password).Split('\0')[0];
                values[4] = privilege.ToString();
                values[5] = BitConverter.ToUInt32(card, 0).ToString();
                values[6] = group.ToString();
                // A negative zone means the user has no zones of its own.
                values[7] = Math.Max(timeZones[0], 0).ToString();
                values[8] = Math.Max(timeZones[1], 0).ToString();
                values[9] = Math.Max(timeZones[2], 0).ToString();
                bool match = conditionColumns.Count == 0;
                for (int i = 0; i < conditionColumns.Count && !match; i++)
                {
                    match = true;
                    for (int j = 0; j < conditionColumns[i].Length && match; j++)
                    {
                        string have = values[conditionColumns[i][j]];
                        string want = conditionValues[i][j];
                        long haveNumber;
                        long wantNumber;
                        if (long.TryParse(have, out haveNumber) && long.TryParse(want, out wantNumber))
                        {
                            match = haveNumber == wantNumber;
                        }
                        else
                        {
                            match = have == want;
                        }
                    }
                }
                if (!match)
                {
                    continue;
                }
                string[] row = new string[columns.Count];
                for (int i = 0; i < columns.Count; i++)
                {
                    row[i] = values[columns[i]].Replace(",", "").Replace("\r", "").Replace("\n", "");
                }
                text = Encoding.Default.GetBytes(string.Join(",", row) + "\r\n");
                if (written + text.Length > size)
                {
                    h = 0x65;
                    return count;
                }
                Array.Copy(text, 0, data, written, text.Length);
                written += text.Length;
                count++;
            }
            // The walk ends with m_LastError 0; a negative code is a failed read.
            if (m_LastError < 0)
            {
                h = m_LastError;
                return -1;
            }
            h = 1;
            return count;
        }

        /// <summary>
        /// Counterpart of PreSetDeviceData for deletes, called by Z_DeleteDeviceData. Reads the
        /// table descriptor on first use. On a terminal with table commands (TABLESTRUCT_PULL)
        /// result becomes Z_ERROR_NEWMODE, so the caller sends command 10003 itself, except for
        /// fingerprint rows (pers_biotemplate with Type=1) while ZKFPVersion is below 11 and face
        /// rows (Type=2) while ZKFACEVersion is below 8, the two kinds PreGetDeviceData also
        /// keeps on the classic commands. Otherwise the user table goes to PreDeleteUserInfo,
        /// fingerprint rows to PreDeleteFinger and face rows to PreDeleteFace, and any other
        /// table gives -100. result is -1 when not connected and 4 for a null table or filter.
        /// The return value is result.
        /// </summary>
        private int PreDeleteDeviceData(string table, string filter, string options, ref int result)
        {
            if (!Connected)
            {
                result = -1;
                return result;
            }
            if (table == null || filter == null)
            {
                result = 4;
                return result;
            }
            if (nReadTableStruct == TABLESTRUCT_UNKNOW)
            {
                Z_ReadTableStruct();
            }
            bool finger = table.StartsWith("pers_biotemplate") && filter.Contains("Type=1");
            bool face = table.StartsWith("pers_biotemplate") && filter.Contains("Type=2");
            if (nReadTableStruct == TABLESTRUCT_PULL && !(finger && EmKeyOptions.ZKFPVersion < 11) && !(face && EmKeyOptions.ZKFACEVersion < 8))
            {
                result = Z_ERROR_NEWMODE;
                return result;
            }
            if (table == "user")
            {
                result = PreDeleteUserInfo(table, filter, options);
            }
            else if (finger)
            {
                result = PreDeleteFinger(table, filter, options);
            }
            else if (face)
            {
                result = PreDeleteFace(table, filter, options);
            }
            else
            {
                result = -100;
            }
            return result;
        }
    }
}
