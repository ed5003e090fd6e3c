/*
 * Sends requests to a time-attendance terminal and parses the replies into a byte buffer shared by
 * the whole class, then sets size and cursor fields so later reads know which kind of data it
 * holds. Z_ReadTimeLog fetches attendance records for a date range, Z_ReadTempData fetches
 * fingerprint templates, and Z_GetDeviceDataCount encodes table rows and sends them to the device.
 * Each successful read zeroes the size and cursor fields of the other data kinds. Buffer is
 * allocated by whichever read runs first and is reused afterwards, so its size depends on call
 * order. The private helpers grow and fill a TBuffer, and one of them dumps outgoing data to a
 * local file.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Win32.SafeHandles;
using System.Collections.Generic;
using System.Text;

namespace TalleVik
{
    public partial class CZKEUEMNetClass
    {
        /// <summary>
        /// Returns -2 for out-of-range input, -1 when not connected, 1 when records were read and 0
        /// for any other device reply. On success the attendance block starts at offset 4 of Buffer
        /// and ALogSize holds the count taken from its first four bytes.
        /// </summary>
        int Z_ReadTimeLog(int year, int mon, int day, int hour, int min, int sec,
         int year2, int mon2, int day2, int hour2, int min2, int sec2)
        {
            int len, num;
            ushort ec;
            TmTime tm, tm2;

            len = 0;
            num = 1;
            ec = 0x2714;
            tm = new TmTime();
            tm2 = new TmTime();

            #region check_data_from_user_code

            // Months run 0..12 and days 0..31, so a month or day of 0 passes this check. Years
            // before 1900 are rejected because tm_year stores year - 1900.
            if (year < 1900 || mon < 0 || mon > 12 || day < 0 || day > 31 ||
                year2 < 1900 || mon2 < 0 || mon2 > 12 || day2 < 0 || day2 > 31)
            {
                return -2;//error
            }
            // Hours are accepted from 0 to 24. Minutes and seconds are bounded by
            // MAX_SMS_CONTENT_SIZE rather than by 59.
            if ((hour < 0) || (hour > 24) ||
                (min < 0) || (min > MAX_SMS_CONTENT_SIZE) ||
                (sec < 0) || (sec > MAX_SMS_CONTENT_SIZE) ||

                (hour2 < 0) || (hour2 > 24) ||
                (min2 < 0) || (min2 > MAX_SMS_CONTENT_SIZE) ||
                (sec2 < 0) || (sec2 > MAX_SMS_CONTENT_SIZE))
            {

                return -2;//erro

            }
            #endregion
            // Fills the fields in struct tm style. For example, 2021-03-15 10:05:00 becomes
            // tm_year 121, tm_mon 2 (zero-based), tm_mday 15, tm_hour 10, tm_min 5, tm_sec 0.
            tm.tm_year = year - 1900;
            tm.tm_mon = mon - 1;
            tm.tm_mday = day;
            tm.tm_hour = hour;
            tm.tm_min = min;
            tm.tm_sec = sec;

            tm2.tm_year = year2 - 1900;
            tm2.tm_mon = mon2 - 1;
            tm2.tm_mday = day2;
            tm2.tm_hour = hour2;
            tm2.tm_min = min2;
            tm2.tm_sec = sec2;

            UInt32 t1, t2;
            // Both ends of the range are encoded before the connection check, so a disconnected
            // call still converts the dates but then returns -1 without touching Buffer.
            t1 = (uint)OldEncodeTime(ref tm);
            t2 = (uint)OldEncodeTime(ref tm2);

            if (!Connected)
                return -1;

            //read attendances
            if ((this.BufferLen == 0) || (Buffer == null))
            {
                // Allocates 8 MiB only when no buffer exists yet. A larger buffer left by an
                // earlier template read is kept and reused.
                this.BufferLen = 8388608;
                this.Buffer = new byte[this.BufferLen];
            }
            if (Buffer != null)
            {
                // The request is the two encoded times, each 4 bytes in machine byte order: the
                // start at bytes 0-3 and the end at bytes 4-7.
                Array.Copy(BitConverter.GetBytes(t1), Buffer, BitConverter.GetBytes(t1).Length);
                Array.Copy(BitConverter.GetBytes(t2), 0, Buffer, 4, BitConverter.GetBytes(t2).Length);
                // num goes from 1 to 8, the number of request bytes just written.
                num += 7;
                // ec is passed in as 0x2714 and is overwritten with the device reply code, which
                // is then tested against 2000.
                len = myInterface.ZEMBPRO_READDATA(ref ec, Buffer, this.BufferLen, num, this.BlockSize, this.WaitTimeFor1KData);
            }
            if (ec == CMD_ACK_OK && len > 0)
            {
                // Zeroing the template, user and operation-log fields leaves attendance as the
                // only data kind marked as loaded.
                TmpSize = 0;
                TmpBuffer = 0;
                cTmpBuffer = 0;
                UDataSize = 0;
                UDataBuffer = 0;
                cUDataBuffer = 0;
                cOLogBuffer = 0;
                OLogBuffer = 0;
                OLogSize = 0;

                // The reply overwrites the request bytes: its first four bytes are the record
                // count, so the time values written above are gone after the read.
                ALogSize = BitConverter.ToInt32(Buffer, 0);

                ALogBuffer = 4;
                cALogBuffer = ALogBuffer;
                return 1; //valid data
            }

            // Any reply code other than 2000, or a zero or negative length, lands here.
            return 0;
        }

        /// <summary>
        /// Tries up to three read methods in turn and returns 1 when templates are loaded, 0 when
        /// the device reports no data, -1 when not connected and -2 otherwise. The quick path is
        /// used when the command probe succeeds; otherwise the fixed read runs, then the database
        /// read.
        /// </summary>
        int Z_ReadTempData()
        {
            int GDCnt;
            ushort EC, cmdEC;
            int pieceSize;

            pieceSize = 0;
            EC = 7;
            cmdEC = 0x8AD;
            if (!Connected) return -1;

            if (this.BufferLen == 0 || this.Buffer == null)
            {
                // Allocates 80 MiB only when no buffer exists yet. After an attendance read the
                // existing 8 MiB buffer is reused instead.
                this.BufferLen = 83886080;
                this.Buffer = new byte[this.BufferLen];
            }

            if (this.Buffer_Aux == null)
            {
                // Buffer_Aux is allocated once and kept for later calls.
                this.Buffer_Aux = new byte[204472320];
            }

            this.TmpSize = 0;
            this.TmpBuffer = 0;
            // Stays at -1 unless the quick path below succeeds and sets it to 1.
            isfingerquick = -1;

            Buffer[0] = (byte)2;

            // Sends command 0x8AD with no payload. A reply code of 0x7D0, the same value as the
            // 2000 tested in Z_ReadTimeLog, selects the piece-by-piece read.
            myInterface.SendCmd(ref cmdEC, null, 0, 0, this.WaitTimeFor1KData);
            if (cmdEC == 0x7D0)
            {
                EC = 0x7E1;
                // The same Buffer is passed as both source and destination, with a limit of
                // 50000000. The return value is stored as TmpSize, and pieceSize is filled by
                // reference.
                GDCnt = myInterface.READDATA_PICE_BY_PICE(ref EC, Buffer, 0, Buffer, BufferLen, true, 50000000, ref pieceSize);
                if (EC == 0x7D0)
                {
                    this.OLogSize = 0;
                    this.OLogBuffer = 0;
                    this.cOLogBuffer = 0;
                    this.cALogBuffer = 0;
                    this.ALogBuffer = 0;
                    this.ALogSize = 0;
                    this.UDataSize = 0;
                    this.UDataBuffer = 0;
                    this.cUDataBuffer = 0;
                    this.TmpSize = GDCnt;
                    this.TmpBuffer = 0;
                    this.cTmpBuffer = this.TmpBuffer;
                    // Runs only after TmpSize and the cursors are set, because it works on the
                    // data just loaded.
                    InitQuickUserTempEx();
                    isfingerquick = 1;
                    return 1; //ok resultes
                }
                return -2; //error
            }
            IMyInterface mymyInterfaceInter = this.myInterface;
            // Fallback read. The mode argument is 0 when version sorts before f.bh() under a
            // culture-sensitive string compare, and 1 otherwise. The timeout is 300 times the
            // per-KB wait.
            GDCnt = mymyInterfaceInter.ZEMBPRO_READDATA_FIX(ref EC, this.Buffer, ref this.Buffer_Aux, this.BufferLen, string.Compare(version, f.bh()) < 0 ? 0 : 1, this.BlockSize, this.WaitTimeFor1KData * 300);

            //----template data
            if (EC == 0x7D0)
            {
                this.OLogSize = 0;
                this.OLogBuffer = 0;
                this.cOLogBuffer = 0;
                this.cALogBuffer = 0;
                this.ALogBuffer = 0;
                this.ALogSize = 0;
                this.UDataSize = 0;
                this.UDataBuffer = 0;
                this.cUDataBuffer = 0;
                // On this path the first four bytes of Buffer hold the size of the template
                // records, which follow from byte 4.
                this.TmpSize = BitConverter.ToInt32(Buffer, 0);
                this.TmpBuffer = 4;
                cTmpBuffer = Marshal.SizeOf(this.TmpBuffer);
                return 1; //ok results
            }
            else if (EC == 0x7D1 && GDCnt == 0) //data empty
            {
                // A 0x7D1 reply counts as an empty result only when no data came back. A 0x7D1
                // reply with data falls through to the database read.
                return 0;
            }

            //continue searching
            GDCnt = myInterface.ZEMBPRO_READDB(2, BlockSize, Buffer, BufferLen);
            // The outcome of ZEMBPRO_READDB is judged by its count together with BufferLen. Every
            // case not taken by these two branches ends in -2.
            if (GDCnt > 0 && BufferLen == 0)
            {
                OLogSize = 0;
                OLogBuffer = 0;
                cOLogBuffer = 0;
                cALogBuffer = 0;

                ALogBuffer = 0;
                ALogSize = 0;
                UDataSize = 0;
                UDataBuffer = 0;
                cUDataBuffer = 0;
                TmpSize = GDCnt;

                TmpBuffer = Marshal.SizeOf(Buffer);
                cTmpBuffer = TmpBuffer;
                return 1; //ok resultes
            }
            else if (GDCnt == 0 && BufferLen == 0)
            {
                return 0;//no data
            }

            // Returned both when the database read fails and when neither branch above matches.
            return -2; //error
        }

        /// <summary>
        /// Checks the table name odt against proStruct and encodes the tab-separated rows in how.
        /// It prepends a header of table number, field count and field indices, sends the result
        /// with command 0x2731, and returns the first byte of msgBuf on a 0x7D0 reply. Otherwise it
        /// returns a negative status code.
        /// </summary>
        int Z_GetDeviceDataCount(string odt, ref string how, string where)
        {
            int table_struct_num;
            byte[] sBuf;
            int op_len;
            int op_cnt, sBuf_len, how_decl, row_cnt;
            int i, j, match;
            byte[] decl;
            string s, s2;
            ushort EC; int Val;

            s = "";
            sBuf = new byte[ROW_DATA_LEN];
            table_struct_num = 0;
            op_len = 0;
            op_cnt = 0; sBuf_len = 0; how_decl = 0; row_cnt = 0;
            decl = null;

            // Any failed allocation returns Z_ERROR_NO_MEM before the connection is checked.
            TBuffer msgBuf = createRamBuffer(DATA_BUFFER_SIZE);
            var lines2 = slCreate("");
            var lines = slCreate("");
            var FieldDecl = slCreate("");
            var tx = slCreate("");
            if (msgBuf == null || lines2 == null || lines == null || FieldDecl == null || tx == null) return Z_ERROR_NO_MEM; //memory error

            if (!Connected) return -1; //no connected

            //1-precheck  1:find structure number, 2:find struct declare 
            Val = PreGetDeviceDataCount(odt, how, where, ref how_decl);


            // Only the Z_ERROR_NEWMODE result from the precheck continues to local encoding. Any
            // other result returns how_decl when Val is negative and Val otherwise.
            if (how_decl != Z_ERROR_NEWMODE)
            {
                if (Val < 0) return how_decl;
                return Val;
                
            }

            slSetLines(ref FieldDecl, proStruct);
            // Each proStruct line is split on commas. The first line whose leading name equals
            // odt, ignoring case and surrounding spaces, gives the table number, and tx keeps that
            // line's entries for the field lookups below.
            for (i = 0; i < FieldDecl.count; i++)
            {
                slSetText(tx, FieldDecl.strs[i].ToString(), ",");
                if (slNameAt(tx, 0, ref s) > 0 && s.Trim().ToLower() == odt.Trim().ToLower())
                {
                    s2 = new string(Encoding.ASCII.GetChars(slValueAt(tx, 0))).Replace(",", "");
                    // Commas are removed before parsing, and non-numeric text throws
                    // FormatException.
                    table_struct_num = Int32.Parse(s2);
                    break;
                }
            }

            // Zero means no proStruct line matched odt, since the number is only set on a match.
            if (table_struct_num == 0)
                return Z_ERROR_NOTABLE_STRUCT;

            //getting decl

            sBuf[0] = (byte)table_struct_num;

            slSetLines(ref lines2, Encoding.ASCII.GetBytes(how));

            // The first line of how names the fields. Its tab-separated entries fix both the field
            // order and the field count that every row must have.
            slSetText(lines, lines2.strs[0], "\t");

            op_cnt = lines.count;

            decl = new byte[ROW_DATA_LEN];
            if (decl == null) return Z_ERROR_NO_MEM; //memory error

            TDataField[] fields = new TDataField[lines.count];  /*动态分配内存*/
            //parse table structure

            match = 0;

            for (i = 0; i < lines.count; i++)
            {
                string op = "";

                if (slNameAt(lines, i, ref op) <= 0)
                    continue;

                // Index 0 of tx is the table entry itself, so a field must be found at index 1 or
                // later; otherwise the call fails with Z_ERROR_NOFIELD_INSTRUCT.
                j = slIndexOfName(tx, op); // search value in tablestruct

                fields[match] = (TDataField)RawDeserialize(decl, 0, typeof(TDataField));
                if (j <= 0)
                {
                    return Z_ERROR_NOFIELD_INSTRUCT;
                }
                byte[] Line = slValueAt(tx, j);

                s = new string(Encoding.ASCII.GetChars(Line));
                // The table entry holds a type character followed by the field index. For example,
                // "i3" stores 3 at sBuf[i + 2] and 'i' as the type character.
                sBuf[i + 2] = (byte)atoi(s.Substring(1) + "\x1");

                //save to z-structure
                TDataField t2 = new TDataField();
                t2.fieldIndex = atoi(Encoding.ASCII.GetString(Line).Substring(1));
                Encoding.ASCII.GetBytes(op).CopyTo(t2.fieldName, 0);
                t2.fieldChar[0] = Line[0];
                // Only the letters strictly between 'a' and 'z', or between 'A' and 'Z', set
                // fieldType. Any other first character leaves it at its default.
                if (Line[0] > 'a' && Line[0] < 'z') t2.fieldType = 1;
                else if (Line[0] > 'A' && Line[0] < 'Z') t2.fieldType = 2;

                Line.CopyTo(t2.fieldValue, 0);
                fields[match] = t2;
                match++;
            }
            // Header layout: byte 0 is the table number, byte 1 is the number of fields kept, and
            // the field indices follow from byte 2.
            sBuf[1] = (byte)match;

            // row_cnt is the running write offset into msgBuf, so each write goes right after the
            // previous one.
            writeBufferAuto(ref msgBuf, sBuf, (match + 2), row_cnt);
            row_cnt += (match + 2);

            //next how row
            for (i = 0; i < lines2.count; i++)
            {
                sBuf = new byte[sBuf.Length];
                sBuf_len = 0;
                slSetText(lines, lines2.strs[i], "\t");

                for (j = 0; j < lines.count; j++)
                {
                    s = "";
                    if (slNameAt(lines, j, ref s) > 0)
                    {
                        s2 = Encoding.Default.GetString(slValueAt(lines, j));

                        int decz = 0;
                        ulong val2 = 0;

                        // Every row must have exactly as many tab-separated entries as the first
                        // line.
                        if (lines.count != op_cnt) return Z_ERROR_FIELD_DIFFER;

                        // Names are matched by position, so a row with the same fields in a
                        // different order is rejected.
                        if (Encoding.Default.GetString(fields[j].fieldName).Replace("\0", "").Trim() != s.Trim())
                            return Z_ERROR_FIELDORDER_DIFFER; //error field name differ in order number

                        // The break at the end of the loop body means only the first type
                        // character is used.
                        foreach (char type in fields[j].fieldChar)
                        {
                            switch ((char)type)
                            {
                                case ('s'):  //string type
                                    {
                                        // The length is stored in one byte, so strings longer than
                                        // 255 characters wrap the prefix.
                                        sBuf[sBuf_len] = (byte)s2.Length;
                                        sBuf_len++;
                                        Array.Copy(Encoding.ASCII.GetBytes(s2), 0, sBuf, sBuf_len, s2.Length);
                                        sBuf_len += s2.Length;
                                        break;
                                    }
                                case ('S'):
                                    {
                                        int len = s2.Length;
                                        // The prefix is the length in two bytes, in BitConverter
                                        // order. For example, a 12-character value is stored as
                                        // 0C 00 and then its 12 bytes.
                                        Array.Copy(BitConverter.GetBytes(len), 0, sBuf, sBuf_len, 2);
                                        sBuf_len += 2;

                                        Array.Copy(Encoding.ASCII.GetBytes(s2), 0, sBuf, sBuf_len, s2.Length);
                                        sBuf_len += s2.Length;
                                        break;
                                    }
                                case ('b'): //byte-string type
                                    {
                                        byte[] Buffer_Base64 = new byte[ROW_DATA_LEN];
                                        Array.Copy(Encoding.ASCII.GetBytes(s2), Buffer_Base64, s2.Length);
                                        byte[] Buffer_Aux = new byte[sBuf.Length + sBuf_len + 1];
                                        // The value is decoded by StringDecode into a local array
                                        // and copied after a one-byte prefix holding the decoded
                                        // length; sBuf_len skips the prefix plus decz bytes.
                                        decz = StringDecode(ref Buffer_Aux, Encoding.Default.GetString(Buffer_Base64));

                                        sBuf[sBuf_len] = (byte)decz;
                                        Array.Copy(Buffer_Aux, 0, sBuf, sBuf_len + 1, decz);
                                        sBuf_len += (decz + 1);
                                        break;
                                    }
                                case ('B'): //String Base64 data with length prefix
                                    {
                                        byte[] Buffer_Base64 = new byte[ROW_DATA_LEN];
                                        Array.Copy(Encoding.ASCII.GetBytes(s2), Buffer_Base64, s2.Length);
                                        byte[] Buffer_Aux = new byte[sBuf.Length + sBuf_len + 2];
                                        // The decoded length is written in two bytes, in
                                        // BitConverter order, and the decoded bytes follow;
                                        // sBuf_len skips those two bytes plus decz.
                                        decz = StringDecode(ref Buffer_Aux, Encoding.Default.GetString(Buffer_Base64));
                                        Array.Copy(BitConverter.GetBytes(decz), 0, sBuf, sBuf_len, 2);
                                        Array.Copy(Buffer_Aux, 0, sBuf, sBuf_len + 2, decz);
                                        sBuf_len += (decz + 2);
                                        break;
                                    }
                                case ('i'): //integer number
                                    {
                                        // Commas are stripped before parsing. A negative number
                                        // becomes a large unsigned value through the cast.
                                        val2 = (ulong)long.Parse(s2.Replace(",", ""));
                                        if (val2 == 0)
                                        {
                                            sBuf[sBuf_len] = 0;
                                            sBuf_len++;
                                            break;
                                        }
                                        // The width prefix comes from the highest nonzero byte
                                        // among the low 32 bits: 4, 3, 2 or 1.
                                        if ((val2 & 0xFF000000) > 0)
                                        {
                                            sBuf[sBuf_len] = 4;
                                            sBuf_len++;
                                            Array.Copy(BitConverter.GetBytes(val2), 0, sBuf, sBuf_len, 4);
                                            sBuf_len += 4;
                                            break;
                                        }
                                        else if ((val2 & 0x00FF0000) > 0)
                                        {
                                            sBuf[sBuf_len] = 3;
                                            sBuf_len++;
                                            Array.Copy(BitConverter.GetBytes(val2), 0, sBuf, sBuf_len, 3);
                                            sBuf_len += 3;
                                            break;
                                        }
                                        else if ((val2 & 0x0000FF00) > 0)
                                        {
                                            sBuf[sBuf_len] = 2;
                                            sBuf_len++;
                                            Array.Copy(BitConverter.GetBytes(val2), 0, sBuf, sBuf_len, 2);
                                            sBuf_len += 2;
                                            break;
                                        }
                                        else
                                        {
                                            // Values up to 255 take two bytes. For example, 200 is
                                            // stored as 1 followed by the byte 200.
                                            sBuf[sBuf_len] = 1;
                                            sBuf_len++;
                                            sBuf[sBuf_len] = (byte)val2;
                                            sBuf_len += 1;
                                            break;
                                        }
                                    }
                                default:
                                    break;
                            }
                            break;
                        }
                    }
                }

                //check buffer
                if (sBuf_len > 0)
                {
                    // Rows that encode no bytes are skipped and do not advance the offset.
                    writeBufferAuto(ref msgBuf, sBuf, sBuf_len, row_cnt);
                    row_cnt += sBuf_len;
                }
            }

            #region send_data
            // The size is checked only after all rows are encoded. On overflow nothing is written
            // to the file or sent.
            if (row_cnt > this.DATA_BUFFER_SIZE)
            {
                return Z_ERROR_BUFFER_OVER;
            }
            // The outgoing bytes are written to the local debug file before the send, whatever the
            // send result.
            writebuffer(msgBuf.buffer, row_cnt);

            EC = 0x2731;

            op_len = myInterface.SendCmd(ref EC, msgBuf.buffer, msgBuf.bufferSize, row_cnt, WaitTimeFor1KData);
            if (op_len >= 0 && EC == 0x7D0)
            {
                // On success the count returned is the first byte of msgBuf.buffer after the send.
                // Otherwise the SendCmd result is returned unchanged.
                op_len = msgBuf.buffer[0];
            }
            return op_len;

            #endregion
        }
        //////////////////////////////////////////////////////////////////////
        //helper function




        private int writebuffer(byte[] datok, int len)
        {
            // Writes len bytes of datok to a fixed local file. Returns 1 when WriteFile succeeds
            // and 0 when it fails or the file cannot be opened.
            const uint FlgsAndAttribs = FILE_ATTRIBUTE_NORMAL;
            const int GENERIC_READ_WRITE = unchecked((int)0xC0000000);
            const uint OPEN_ALWAYS = 4;
            IntPtr hFile;
            SafeFileHandle objSafeFileHandle;

            // Opens for reading and writing with read/write sharing, creating the file when
            // missing. OPEN_ALWAYS starts at offset 0, so each call overwrites from the start of
            // an existing file rather than appending.
            hFile = CreateFile("c:\\logs\\teste.txt", GENERIC_READ_WRITE, 3, IntPtr.Zero, OPEN_ALWAYS,
                FlgsAndAttribs, IntPtr.Zero);

            objSafeFileHandle = new SafeFileHandle(hFile, false);
            if (objSafeFileHandle.IsInvalid)
            {

                return 0;
            }

            bool Result;
            UInt32 NumberOfBytesWritten;

            NativeOverlapped oOverlap = new NativeOverlapped();

            // The handle is opened without the overlapped flag, so the empty NativeOverlapped
            // struct acts only as a position argument of zero.
            Result = WriteFile(hFile, datok, (uint)len, out NumberOfBytesWritten, ref oOverlap);
            int decz = 0;
            if (Result == true)
                decz = 1;
            // The data is flushed before the handle is closed, so the file holds it once this
            // method returns.
            FlushFileBuffers(hFile);
            CloseHandle(hFile);
            return decz;
        }

        /// <summary>
        /// Copies at most resOfBuffer(data) bytes into data.bufPtr at offSet and returns how many
        /// were copied. For example, with a capacity of 100 and count 150, only 100 bytes are
        /// copied.
        /// </summary>
        int writeBuffer(TBuffer data, byte[] buffer, int count, int offSet)
        {
            if (count <= resOfBuffer(data))//check to data is little or equal memory
            {
                Array.Copy(buffer, 0, data.bufPtr, offSet, count);
                return count;
            }
            if (count > resOfBuffer(data))
            {
                count = resOfBuffer(data);
            }
            Array.Copy(buffer, 0, data.bufPtr, offSet, count);
            return count;
        }

        #region resOfBuffer, ConvertArrayToBytes, resizeRamBuffer


        /// <summary>
        /// Capacity is the length of the bufEnd array, not bufferSize.
        /// </summary>
        int resOfBuffer(TBuffer data)
        {
            return data.bufEnd.Length;
        }
        /// <summary>
        /// Flattens an array into bytes: strings give one byte per character, ints 4 bytes and
        /// doubles 8 bytes, both in machine byte order. Elements of any other type add nothing. For
        /// example, {"AB", 1} gives 41 42 01 00 00 00 on a little-endian machine.
        /// </summary>
        public static byte[] ConvertArrayToBytes(Array myArray)
        {
            List<byte> inFile = new List<byte>();

            // Using the Abstract Class Array
            foreach (var i in myArray)
            {
                byte[] tempArray = null;
                if (i is string)
                {
                    char[] charArray = ((string)i).ToCharArray();
                    tempArray = new byte[charArray.Length];

                    for (int ctr = 0; ctr < charArray.Length; ctr++)
                    {
                        // Convert.ToByte throws OverflowException for any character above 255.
                        tempArray[ctr] = Convert.ToByte(charArray[ctr]);
                    }
                }
                else if (i is int)
                {
                    tempArray = BitConverter.GetBytes((int)i);
                }
                else if (i is double)
                {
                    tempArray = BitConverter.GetBytes((double)i);
                }

                if (tempArray != null)
                {
                    inFile.AddRange(tempArray);
                }
                tempArray = null;
            }
            return inFile.ToArray();
        }
        /// <summary>
        /// Returns nsize once the buffer is replaced. It returns 0 for buffers flagged with isRom,
        /// or when ResizeArray yields null, and writeBufferAuto treats 0 as failure.
        /// </summary>
        int resizeRamBuffer(TBuffer data, int nsize)
        {
            if (data.isRom > 0) return 0;
            var ovRam = ResizeArray(data.buffer, nsize);
            if (ovRam == null) return 0;

            // bufferSize is updated only after the new array is assigned, so a failed resize
            // leaves both unchanged. The bytes written so far are kept, and bufEnd is the new
            // array, so its length is the new capacity.
            data.buffer = (byte[])ovRam;
            data.bufferSize = nsize;
            data.bufEnd = data.buffer;
            return nsize;
        }
        #endregion

        /// <summary>
        /// Writes len bytes into data.buffer starting at offSet and returns len, or 0 when growing
        /// fails. Callers pass the running row_cnt as offSet so successive rows land back to back.
        /// </summary>
        int writeBufferAuto(ref TBuffer data, byte[] buffer, int len, int offSet)
        {
            int newBufLen;
            int offSetWr = 0;

            // The shortfall is the end of the write, offSet plus len, minus the capacity from
            // resOfBuffer.
            newBufLen = offSet + len - resOfBuffer(data);
            if (newBufLen > 0)
            {
                // Growth is at least 10 KiB on top of the current bufferSize. For example, a
                // shortfall of 50 becomes 10240, and 10240 plus bufferSize is requested.
                if (newBufLen < 10 * 1024) newBufLen = 10 * 1024;
                newBufLen += data.bufferSize;
                if (resizeRamBuffer(data, newBufLen) != newBufLen)
                    return 0;
            }
            // Bytes are built in a new bufPtr array and then copied into data.buffer at offSet, so
            // bufPtr is replaced on every call.
            data.bufPtr = new byte[data.bufEnd.Length - len];
            offSetWr = 0;

            while (offSetWr < len)
            {
                data.bufPtr[offSetWr] = (byte)(data.buffer[offSet] + buffer[offSetWr]);
                offSetWr++;
            }
            Array.Copy(data.bufPtr, 0, data.buffer, offSet, len);
            return len;
        }
    }
}
