/*
 * Deletes attendance records on a connected terminal, downloads new attendance records into a
 * shared buffer and hands them out one per call, and looks up a work code's id by its name. Each
 * public method checks Connected, calls a private Z_ helper that fills a request buffer and sends
 * a numbered command through myInterface.SendCmd, and then stores the outcome in m_LastError,
 * where 1 means success and a terminal reply code of 2000 counts as success. DeleteAttlogByTime
 * sends either a direct command or a filtered table delete built by Z_DeleteDeviceData, depending
 * on m_IsUserDeviceDataAPI. ReadNewGLogData has to run first so that ALogBuffer, ALogSize and
 * cALogBuffer point into Buffer; SSR_GetGeneralLogDataEx then reads the record at cALogBuffer and
 * advances the cursor by one record per call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Sockets;
using System.Runtime.InteropServices;


namespace TalleVik
{
    public partial class CZKEUEMNetClass
    {
        /// <summary>
        /// Builds and sends a table-delete request (command 10003). The request starts with a
        /// header: the table id, the number of fields, and one field-index byte per field. It is
        /// followed by one encoded entry per filter line. If PreDeleteDeviceData gives any result
        /// other than Z_ERROR_NEWMODE, that result is returned unchanged. Otherwise the return
        /// value is what SendCmd returns, or -2 when the terminal's reply code is not CMD_ACK_OK.
        /// </summary>
        private int Z_DeleteDeviceData(string tablename, string filter, string options)
        {
            int m_table_id = 0,
                i, j,
                TotalLen,
                j_len;
            string tableKey="";
            int bufferPointer=0;
            int m_length = 0;
            int m_end_len = 0;
            int resultInt = 0;

            int wf2;
            
            // The do/while(false) block runs once, and every path through it ends in a return.
            do
            {
                byte[] buf = new byte[ROW_DATA_LEN];
                TStrList tableList, sList, allTableInProSruct,list1;
                TDataField dataField;
                TDataField[] dataFields;

                TBuffer ramBuffer = createRamBuffer(DATA_BUFFER_SIZE);
                tableList = slCreate("");
                sList = slCreate("");
                allTableInProSruct = slCreate("");
                list1 = slCreate("");
                // If any working buffer or string list could not be created, the method stops with
                // Z_ERROR_NO_MEM before anything is sent.
                if (ramBuffer == null || tableList == null || sList == null
                    || allTableInProSruct == null || list1 == null)
                {
                    return Z_ERROR_NO_MEM;
                }
                if (Connected == false)
                    return -1;

                // PreDeleteDeviceData writes its outcome into resultInt. Only Z_ERROR_NEWMODE lets
                // execution continue to the table-structure encoding below.
                PreDeleteDeviceData(tablename, filter, options, ref resultInt);
                if (resultInt != Z_ERROR_NEWMODE)
                {
                    return resultInt;
                }

                // Each line of proStruct is split on commas into name=value pairs. The first
                // pair's name is compared with tablename, ignoring case and surrounding spaces,
                // and its value is parsed as the table id. After the break, list1 still holds the
                // matched line, and the field lookups below use it.
                slSetLines(ref allTableInProSruct, proStruct);
                
                for (i = 0; i < allTableInProSruct.count; i++)
                {
                    slSetText(list1, allTableInProSruct.strs[i], ",");
                    if (slNameAt(list1, 0, ref tableKey) > 0 && tableKey.Trim().ToLower() == tablename.Trim().ToLower())
                    {
                        string len = Encoding.ASCII.GetString(slValueAt(list1, 0)).Replace(",", "");
                        m_table_id = Int32.Parse(len);
         
                        break;
                    }
                }
                

                // If no line matched, m_table_id stays 0 and the method returns
                // Z_ERROR_NOTABLE_STRUCT. A table whose parsed id is 0 is handled the same way.
                if (m_table_id == 0)
                {
                    return Z_ERROR_NOTABLE_STRUCT;
                }
                // The table id is stored as one byte, so only its low 8 bits reach the terminal.
                buf[0] = (byte)m_table_id;
                // The filter is split into lines. The tab-separated name=value pairs of the first
                // line fix the list of fields, and j_len records how many there are. Every later
                // line is checked against this count and order.
                slSetLines(ref sList, Encoding.Default.GetBytes(filter));
                slSetText(tableList, sList.strs[0], "\t");
                j_len = (int)tableList.count;
                byte[] nbuf = new byte[ROW_DATA_LEN];
                if (nbuf == null)
                {
                    return Z_ERROR_NO_MEM;
                }
                dataFields = new TDataField[tableList.count];
                m_end_len = 0;
                // Each filter field name is looked up among the matched table's pairs. A match
                // must have an index above 0, because index 0 is the table-name pair. If a name is
                // missing, the method returns Z_ERROR_NOFIELD_INSTRUCT.
                for (i = 0; i < tableList.count; i++)
                {
                    string key = "";
                    if (slNameAt(tableList, i, ref key) > 0)
                    {
                        wf2 = slIndexOfName(list1, key);
                        
                        // A zero-filled placeholder fills the slot first; it is replaced once the
                        // field's definition has been read.
                        dataFields[m_end_len] = (TDataField)RawDeserialize(nbuf, 0, typeof(TDataField));
                        if (wf2 > 0)
                        {
                            byte[] value = slValueAt(list1, wf2);
                            
                            string stringTest = new string(Encoding.ASCII.GetChars(value));
                            buf[i + 2] = (byte)atoi(stringTest + 1);

                            dataField = new TDataField();
                            
                            dataField.fieldIndex = atoi(System.Text.Encoding.ASCII.GetString(value)+1);
                            Array.Copy(Encoding.Default.GetBytes(key), dataField.fieldName, key.Length);
                            // The first character of the definition value is the type letter that
                            // the row encoding switches on below.
                            dataField.fieldChar[0] = value[0];
                            
                            // fieldType becomes 1 when the type letter lies strictly between 'a'
                            // and 'z', and 2 when it lies strictly between 'A' and 'Z'. Otherwise
                            // it keeps its default value.
                            if (value[0] > 'a' && value[0] < 'z')
                            {
                                dataField.fieldType = 1;

                            }
                            else if (value[0] > 'A' && value[0] < 'Z')
                            {
                                dataField.fieldType = 2;
                            }

                            Array.Copy(value, dataField.fieldValue, value.Length);
                            dataFields[m_end_len] = dataField;
                            m_end_len++;
                        }
                        else
                        {
                            return Z_ERROR_NOFIELD_INSTRUCT;
                        }
                    }
                }

                //write filed
                buf[1] = (byte)m_end_len;
                // Writes the header at offset 0. With two matched fields it is 4 bytes long: the
                // table id, the count 2, and two field indexes. bufferPointer then moves past the
                // header.
                writeBufferAuto(ref ramBuffer, buf, m_end_len + 2, bufferPointer);
                bufferPointer = bufferPointer + m_end_len + 2;
                //write data
                for (i = 0; i < sList.count; i++)
                {
                    
                    // Each filter line is encoded into a fresh zeroed row buffer, so nothing from
                    // the previous row carries over. The first line is encoded here as a data row
                    // too, even though it already supplied the header.
                    buf = new byte[buf.Length];
                    TotalLen = 0;
                    slSetText(tableList, sList.strs[i], "\t");
                    
                    for (j = 0; j < tableList.count; j++)
                    {
                        string filterDateType = "";
                        if (slNameAt(tableList, j, ref filterDateType) > 0)
                        {
                            byte[] cs = slValueAt(tableList, j);
                            ulong valueSTI = 0;
                            ulong valueLen = 0;

                            // A row with a different number of pairs than the first line gives
                            // Z_ERROR_FIELD_DIFFER. A pair whose name differs from the header
                            // field at the same position gives Z_ERROR_FIELDORDER_DIFFER. In both
                            // cases the method returns before anything is sent.
                            if (tableList.count != j_len)
                            {
                                return Z_ERROR_FIELD_DIFFER;
                            }
                            else if (Encoding.Default.GetString(dataFields[j].fieldName).Replace("\0", "").Trim() != filterDateType.Trim())
                            {
                                return Z_ERROR_FIELDORDER_DIFFER;
                            }
                            // The field's type letter selects the encoding. 'i', 's' and 'b' write
                            // a one-byte length prefix, while 'S' and 'B' reserve two bytes for
                            // it. Any other letter adds nothing to the row.
                            switch ((char)dataFields[j].fieldChar[0])
                            {
                                case 'S':
                                    {
                                        valueLen = (ulong)cs.Length;
                                        Array.Copy(BitConverter.GetBytes(valueLen), 0, buf, TotalLen, 2);
                                        TotalLen += 2;
                                        Array.Copy(cs, 0, buf, TotalLen, cs.Length);
                                        TotalLen += cs.Length;
                                    }
                                    break;
                                case 'B':
                                    {
                                        byte[] valueBuf = new byte[ROW_DATA_LEN];
                                        Array.Copy(cs, valueBuf, cs.Length);
                                        byte[] decodeBuf = new byte[buf.Length + TotalLen + 2];
                                        int decodeLen = StringDecode(ref decodeBuf, Encoding.Default.GetString(valueBuf));
                                        Array.Copy(BitConverter.GetBytes(decodeLen), 0, buf, TotalLen, 2);
                                        Array.Copy(decodeBuf, 0, buf, TotalLen + 2, decodeLen);
                                        TotalLen += decodeLen + 2;
                                    }
                                    break;
                                case 'i':
                                    {
                                        // The text value is parsed as a signed long and then
                                        // treated as unsigned. Zero is encoded as the single byte
                                        // 0.
                                        valueSTI = (ulong)long.Parse(Encoding.Default.GetString(cs));
                                        if (valueSTI == 0)
                                        {
                                            buf[TotalLen] = 0;
                                            TotalLen += 1;
                                        }
                                        else
                                        {
                                            // The length byte is chosen from the highest non-zero
                                            // byte of the low 32 bits. For example, 300 is 0x12C,
                                            // so the 0x0000FF00 test matches and the length is 2.
                                            // For lengths 2 to 4, that many low bytes of the value
                                            // are copied in BitConverter order.
                                            if ((valueSTI & 0xFF000000) > 0)
                                            {
                                                buf[TotalLen] = 4;
                                                TotalLen += 1;
                                                Array.Copy(BitConverter.GetBytes(valueSTI), 0, buf, TotalLen, 4);
                                                TotalLen += 4;

                                            }
                                            else if ((valueSTI & 0x00FF0000) > 0)
                                            {
                                                buf[TotalLen] = 3;
                                                TotalLen += 1;
                                                Array.Copy(BitConverter.GetBytes(valueSTI), 0, buf, TotalLen, 3);
                                                TotalLen += 3;
                                            }
                                            else if ((valueSTI & 0x0000FF00) > 0)
                                            {
                                                buf[TotalLen] = 2;
                                                TotalLen += 1;
                                                Array.Copy(BitConverter.GetBytes(valueSTI), 0, buf, TotalLen, 2);
                                                TotalLen += 2;
                                            }
                                            else
                                            {
                                                // Values up to 255 take two bytes: the length 1,
                                                // then the value itself. For example, 200 becomes
                                                // the bytes 1 and 200.
                                                buf[TotalLen] = 1;
                                                TotalLen += 1;
                                                buf[TotalLen] = (byte)valueSTI;
                                                TotalLen += 1;
                                            }
                                        }
                                    }
                                    break;
                                case 'b':
                                    {
                                        byte[] valueBuf = new byte[ROW_DATA_LEN];
                                        Array.Copy(cs, valueBuf, cs.Length);
                                        byte[] decodeBuf = new byte[buf.Length + TotalLen + 1];
                                        int decodeLen = StringDecode(ref decodeBuf, Encoding.Default.GetString(valueBuf));
                                        // StringDecode fills decodeBuf and returns the decoded
                                        // length. The length is written as one byte at TotalLen,
                                        // the decoded bytes after it, and TotalLen then moves past
                                        // that byte and decodeLen more bytes.
                                        buf[TotalLen] = (byte)decodeLen;
                                        Array.Copy(decodeBuf, 0, buf, TotalLen + 1, decodeLen);
                                        TotalLen += decodeLen + 1;
                                    }
                                    break;
                                case 's':
                                    {
                                        // Raw bytes are written after a one-byte length. Only the
                                        // low 8 bits of cs.Length are stored, while all cs.Length
                                        // bytes are copied.
                                        buf[TotalLen] = (byte)cs.Length;
                                        TotalLen += 1;
                                        Array.Copy(cs, 0, buf, TotalLen, cs.Length);
                                        TotalLen += cs.Length;
                                    }
                                    break;
                            }
                        }
                    }
                    
                    // A line that produced no bytes is not written to the request buffer.
                    if (TotalLen > 0)
                    {
                        writeBufferAuto(ref ramBuffer, buf, TotalLen, bufferPointer);
                        bufferPointer += TotalLen;
                    }
                }

                m_length = bufferPointer;
                // The assembled buffer is passed to writebuffer with the computed length before it
                // is sent.
                writebuffer(ramBuffer.buffer, m_length);
                int readcount = 0;
                ushort ReturnValue = 10003;
                // ReturnValue starts as the command number 10003. The method returns SendCmd's
                // result, or -2 when the reply code left in ReturnValue is not CMD_ACK_OK.
                readcount = myInterface.SendCmd(ref ReturnValue, ramBuffer.buffer, ramBuffer.bufferSize, m_length, WaitTimeFor1KData);
                if (readcount >= 0 && ReturnValue != CMD_ACK_OK)
                    return -2;
                return readcount;
            } while (false);
        }
        /// <summary>
        /// Sends command 10005 to delete attendance records between two times. It returns -1 when
        /// not connected, -2 when a value is out of range or the reply is not 2000, and 1 on
        /// success.
        /// </summary>
        private int Z_DeleteAttlogBetweenTheDate(int year1, int month1, int day1, int hour1, int min1, int sec1,
           int year2, int month2, int day2, int hour2, int min2, int sec2)
        {
            ushort ret = 10005;
            byte[] buf;
            long t1 = 0, t2 = 0;
            buf = new byte[50];
            do
            {
                if (Connected == false) return -1;

                // The checks accept years from 1900, months 0 to 12, days 0 to 31 and hours 0 to
                // 24. Minutes and seconds are only bounded above by MAX_SMS_CONTENT_SIZE.
                if (year1 >= 1900 && month1 >= 0 && month1 <= 12 && day1 >= 0 && day1 <= 31
                    && year2>=1900 && month2 >= 0 && month2 <= 12 && day2 >= 0 && day2 <= 31)
                {
                    if (hour1 >= 0 && hour1 <= 24 && min1 >= 0 && min1 <= MAX_SMS_CONTENT_SIZE && sec1 >= 0 && sec1 <= MAX_SMS_CONTENT_SIZE
                         && hour2 >= 0 && hour2 <= 24 && min2 >= 0 && min2 <= MAX_SMS_CONTENT_SIZE && sec2 >= 0 && sec2 <= MAX_SMS_CONTENT_SIZE)
                    {
                        TmTime tm1 = new TmTime();
                        TmTime tm2 = new TmTime();

                        // The fields follow the C tm convention: years counted from 1900 and
                        // months from 0. For example, March 2023 becomes tm_year 123 and tm_mon 2.
                        tm1.tm_year = year1 - 1900;
                        tm1.tm_mon = month1 - 1;
                        tm1.tm_mday = day1;
                        tm1.tm_hour = hour1;
                        tm1.tm_min = min1;
                        tm1.tm_sec = sec1;
                        t1 = OldEncodeTime(ref tm1);
                        tm2.tm_year = year2 - 1900;
                        tm2.tm_mon = month2 - 1;
                        tm2.tm_mday = day2;
                        tm2.tm_hour = hour2;
                        tm2.tm_min = min2;
                        tm2.tm_sec = sec2;
                        t2 = OldEncodeTime(ref tm2);
                        // t1 is copied from offset 0 and t2 from offset 4, and 8 bytes are sent.
                        // The t2 copy overwrites bytes 4 to 7, so the payload holds t1's first
                        // four bytes followed by t2's first four bytes in BitConverter's machine
                        // byte order.
                        Array.Copy(BitConverter.GetBytes(t1), buf, BitConverter.GetBytes(t1).Length);
                        Array.Copy(BitConverter.GetBytes(t2), 0, buf, 4, BitConverter.GetBytes(t2).Length);
                        // The timeout adds 20000 to WaitTimeForACommand. On return, ret holds the
                        // terminal's reply code.
                        myInterface.SendCmd(ref ret, buf, buf.Length, 8, WaitTimeForACommand + 20000);
                        if (ret == CMD_ACK_OK)
                            return 1;
                        else
                            return -2;

                    }
                }
                return -2;
            } while (false);
        }
        /////////Delete att log by time
        public bool DeleteAttlogByTime(int dwMachineNumber, string sTime)
        {
            int yr, mt, dy, h, min, s;

            if (Connected == false)
            {
                m_LastError = -1;
                return false;
            }

            System.DateTime Start_time=new System.DateTime();
            string t_Time=sTime.Trim();
            if (t_Time!="")
                Start_time = Convert.ToDateTime(sTime);
          
            yr = Start_time.Year;
            mt = Start_time.Month;
            dy = Start_time.Day;
            h = Start_time.Hour;
            min = Start_time.Minute;
            s = Start_time.Second;

            // When m_IsUserDeviceDataAPI is 0 or less, the direct command is used. On that path a
            // blank sTime fails the year check and gives -2.
            if (m_IsUserDeviceDataAPI <= 0)
            {
                m_LastError = Z_DeleteAttlogByTime(yr, mt, dy, h, min, s);

            }
            else
            {


                int m_result = 0;
                string m_options = "";
                TmTime tm;
                System.DateTime tt2;
                tm = new TmTime();
                // Unlike Z_DeleteAttlogBetweenTheDate, these TmTime fields hold plain calendar
                // values with no 1900 or month offset, and they are only used to rebuild a
                // DateTime.
                tm.tm_year = yr;
                tm.tm_mon = mt;
                tm.tm_mday = dy;
                tm.tm_hour = h;
                tm.tm_min = min;
                tm.tm_sec = s;


                tt2 = new System.DateTime(tm.tm_year, tm.tm_mon, tm.tm_mday, tm.tm_hour, tm.tm_min, tm.tm_sec);
                // The filter is a single name=value line for the table's end_time_second field,
                // holding the EncodeTime value of the cutoff.
                m_options = "end_time_second=" + EncodeTime(tt2).ToString();

                m_result = Z_DeleteDeviceData("transaction", m_options, "");

                // Any non-negative result from Z_DeleteDeviceData counts as success; a refusal by
                // the terminal comes back as -2.
                if (m_result >= 0)
                {
                    m_LastError = 1;
                    return true;
                }

                m_LastError = m_result;


            }
            // On the direct path, success means Z_DeleteAttlogByTime returned exactly 1.
            if (m_LastError == 1)
            {
                return true;
            }
            else
            {
                return false;

            }
        }

        /// <summary>
        /// Sends command 10006 with the encoded cutoff time. It returns 1 on reply 2000, -2 on any
        /// other reply or on a value outside the accepted ranges, and -1 when not connected.
        /// </summary>
        private int Z_DeleteAttlogByTime(int year, int month, int day, int hour, int min, int sec)
        {
            ushort ret = 10006;
            long t1 = 0;
            byte[] buf;

            buf = new byte[50];
            do
            {
                if (Connected == false)
                    return -1;
                if (year >= 1900 && month >= 0 && month <= 12 && day >= 0 && day <= 31)
                {
                    if (hour >= 0 && hour <= 24 && min >= 0 && min <= MAX_SMS_CONTENT_SIZE && sec >= 0 && sec <= MAX_SMS_CONTENT_SIZE)
                    {

                        TmTime tm = new TmTime();
                        tm.tm_year = year;
                        tm.tm_mon = month;
                        tm.tm_mday = day;
                        tm.tm_hour = hour;
                        tm.tm_min = min;
                        tm.tm_sec = sec;

                        // Values that pass the range checks but that DateTime does not accept,
                        // such as month 0, day 0 or hour 24, make this constructor throw
                        // ArgumentOutOfRangeException instead of returning -2.
                        DateTime t_ControlDate = new DateTime(tm.tm_year, tm.tm_mon, tm.tm_mday, tm.tm_hour, tm.tm_min, tm.tm_sec);
                        t1 = EncodeTime(t_ControlDate);
                        buf = new byte[50];
                        // Only the first 4 bytes of the 8-byte long reach the terminal, because
                        // the send length is 4.
                        Array.Copy(BitConverter.GetBytes(t1), buf, BitConverter.GetBytes(t1).Length);
                        
                        myInterface.SendCmd(ref ret, buf, buf.Length, 4, WaitTimeForACommand + 20000);
                        if (ret != CMD_ACK_OK)
                            return -2;
                        return 1;
                    }
                }

                return -2;
            } while (false);
        }

        /// <summary>
        /// Returns the next downloaded attendance record through the ref parameters. False covers
        /// three cases: m_LastError 0 when no records are left, -1 when not connected, and -2 when
        /// the log could not be loaded.
        /// </summary>
        public bool SSR_GetGeneralLogDataEx(int dwMachineNumber, ref string dwEnrollNumber, ref int dwVerifyMode, ref int dwInOutMode, ref int dwYear, ref int dwMonth, ref int dwDay, ref int dwHour, ref int dwMinute, ref int dwSecond, ref string dwWorkcode)
        {
            byte[] EnRollNumber;
            byte t_VerifyMode;
            byte t_InOutMode;
            int t_Year;
            int t_Month;
            int t_Day;
            int t_Hour;
            int t_Minute;
            int t_Second;

            do
            {
                // The enroll number buffer is 24 bytes long, so m_PINWidth must be below 24 for
                // the terminator written after the read to fit.
                EnRollNumber = new byte[24];
                byte[] Workcode = new byte[MAX_WORKCODE_LEN_NEW + 1];
                t_VerifyMode = 0;
                t_InOutMode = 0;
                t_Year = 0;
                t_Month = 0;
                t_Day = 0;
                t_Hour = 0;
                t_Minute = 0;
                t_Second = 0;

                if (!Connected)
                {
                    m_LastError = -1;
                    return false;
                }
                // The ref outputs are left unchanged unless the read returns exactly 1.
                m_LastError = Z_SSR_GetLogEx(EnRollNumber, ref t_VerifyMode, ref t_InOutMode, ref t_Year, ref t_Month, ref t_Day, ref t_Hour, ref t_Minute, ref t_Second, ref Workcode);
                if (m_LastError != 1)
                {
                    return false;
                }
                // Writing a terminator at m_PINWidth cuts the enroll number to the configured PIN
                // width. Everything from the first NUL onward is then dropped from the string.
                EnRollNumber[m_PINWidth] = 0;
                dwEnrollNumber = Encoding.Default.GetString(EnRollNumber);
                if (dwEnrollNumber.IndexOf("\0") != -1)
                    dwEnrollNumber = dwEnrollNumber.Remove(dwEnrollNumber.IndexOf("\0"));
                dwVerifyMode = t_VerifyMode;
                dwInOutMode = t_InOutMode;
                dwYear = t_Year;
                dwMonth = t_Month;
                dwDay = t_Day;
                dwHour = t_Hour;
                dwMinute = t_Minute;
                dwSecond = t_Second;
                // The work code text is likewise cut at its first NUL.
                dwWorkcode = Encoding.Default.GetString(Workcode);
                if (dwWorkcode.IndexOf("\0") != -1)
                    dwWorkcode = dwWorkcode.Remove(dwWorkcode.IndexOf("\0"));
                return true;
            } while (false);
        }

        /// <summary>
        /// Reads one SSR_TAttLogEx record at the cursor cALogBuffer and then advances the cursor by
        /// the record's marshalled size. It returns 1 for a record, 0 when no records remain, -1
        /// when not connected and -2 when loading fails.
        /// </summary>
        private int Z_SSR_GetLogEx(byte[] EnNumber, ref byte verified, ref byte status, ref int year, ref int month, ref int day, ref int hour, ref int minute, ref int second, ref byte[] Workcode)
        {


            int OneRecordLen;
            DateTime t_ControlDate = new DateTime();

            SSR_TAttLogEx rec = new SSR_TAttLogEx();

            do
            {
                if (Connected == false)
                    return -1;
                //look up
                if (ALogSize == 0 || Buffer == null)
                {

                    // When nothing has been loaded yet, ReadLog(1) is called to fill Buffer before
                    // the first record is read.
                    if (ReadLog(1) == false)
                        return -2;
                }
                if (ALogSize == 0)
                    return 0;
                // The cursor has reached the end once it is at or beyond ALogBuffer plus ALogSize,
                // and from then on every call returns 0.
                if (cALogBuffer >= ALogBuffer + ALogSize)
                    return 0;


                OneRecordLen = (int)Marshal.SizeOf(rec);
                rec = (SSR_TAttLogEx)RawDeserialize(Buffer, cALogBuffer, typeof(SSR_TAttLogEx));
                cALogBuffer += OneRecordLen;

                // Exactly m_PINWidth bytes of PIN2 are copied; the caller adds the terminator.
                if (EnNumber != null)
                    Array.Copy(rec.PIN2, EnNumber, m_PINWidth);
                verified = rec.verified;
                status = rec.status;
                // time_second is converted back to a calendar date by DecodeTime, and each part is
                // then returned separately.
                t_ControlDate = DecodeTime(rec.time_second, t_ControlDate);
                year = t_ControlDate.Year;
                month = t_ControlDate.Month;
                day = t_ControlDate.Day;
                hour = t_ControlDate.Hour;
                minute = t_ControlDate.Minute;
                second = t_ControlDate.Second;

                // MAX_WORKCODE_LEN_NEW bytes are copied, and the following byte is set to 0. The
                // caller's buffer therefore needs MAX_WORKCODE_LEN_NEW plus one bytes.
                if (Workcode != null)
                    Array.Copy(rec.workcode, Workcode, MAX_WORKCODE_LEN_NEW);
                Workcode[MAX_WORKCODE_LEN_NEW] = 0;

                return 1;
            } while (false);
        }
        /// <summary>
        /// Downloads new attendance records and then sends Z_SaveCurTime. It requires
        /// m_IsNewFirmware to be 1; otherwise m_LastError becomes -100. A successful download
        /// followed by a failed save still returns false, because the save result replaces
        /// m_LastError.
        /// </summary>
        public bool ReadNewGLogData(int dwMachineNumber)
        {
            do
            {
                if (m_IsNewFirmware != 1)
                {
                    m_LastError = -100;
                    break;

                }
                
                if (Connected == false)
                {
                    m_LastError = -1;
                    break;
                }
                m_LastError = Z_ReadNewAttLog();
                if (m_LastError == 1)
                {
                    m_LastError = Z_SaveCurTime();
                    break;

                }
            } while (false);
            return (m_LastError == 1);

        }

        /// <summary>
        /// Fetches new attendance records into Buffer with command 10007 and sets the log region
        /// fields so the record reader walks them from offset 4. It returns 1 on data, 0 when the
        /// terminal answers 2001 with nothing read, and otherwise the raw reply code. For example,
        /// 2000 with no bytes read returns 2000.
        /// </summary>
        private int Z_ReadNewAttLog()
        {
            int vv = 0;
            int readFlag = 1;
            ushort ret = 10007;

            do
            {
                if (Connected == false)
                    return -1;
                if (BufferLen == 0 || Buffer == null)
                {
                    // Buffer is created once at 8388608 bytes (8 MiB) and reused by later
                    // downloads.
                    BufferLen = 8388608;
                    Buffer = new byte[BufferLen];
                }
                if (Buffer != null)
                {
                    Buffer[0] = 0;
                    Buffer[4] = 0;
                    // readFlag goes from 1 to 8 before it is passed to ZEMBPRO_READDATA.
                    readFlag += 7;
                    vv = myInterface.ZEMBPRO_READDATA(ref ret, Buffer, BufferLen, readFlag, BlockSize, WaitTimeFor1KData);
                }
                // This loop body runs at most once, because it always returns.
                while (ret == CMD_ACK_OK && vv > 0)
                {
                    // The temporary, user-data and operation-log region markers are set to zero,
                    // so after this download only the attendance log region is active.
                    TmpSize = 0;
                    TmpBuffer = 0;
                    cTmpBuffer = 0;
                    UDataSize = 0;
                    UDataBuffer = 0;
                    cUDataBuffer = 0;
                    cOLogBuffer = 0;
                    OLogBuffer = 0;
                    OLogSize = 0;

                    ALogSize = BitConverter.ToInt32(Buffer, 0);
                    ALogBuffer = 4;
                    // The read cursor is set back to the start of the log region, so records are
                    // read from the first one again.
                    cALogBuffer = ALogBuffer;
                    return 1;
                }

                if (ret == CMD_ACK_ERROR && vv == 0)
                    return 0;
                return ret;
            } while (false);
        }

        /// <summary>
        /// Sends command 10008 with no payload. It returns 1 on reply 2000, -2 on any other reply,
        /// and -1 when not connected.
        /// </summary>
        private int Z_SaveCurTime()
        {
            ushort ret = 10008;
            do
            {
                if (Connected == false)
                    return -1;
                myInterface.SendCmd(ref ret, null, 0, 0, WaitTimeForACommand);
                if (ret != CMD_ACK_OK)
                    return -2;
                return 1;
            } while (false);
        }

        /////////Get WorkCode ID by Name
        public bool SSR_GetWorkCodeIDByName(int dwMachineNumber, string workcodeName, ref int workcodeID)
        {
            int retValue = 0;
            int id = 0;

            do
            {
                if (!Connected)
                {
                    m_LastError = -1;
                    break;
                }
                if (workcodeName.Length > MAX_WORKCODE_LEN_NEW || string.IsNullOrEmpty(workcodeName.Trim()))
                {
                    m_LastError = 4;
                    break;
                }
                retValue = Z_SSR_GetWorkCodeIDByName(workcodeName, ref id);
                m_LastError = retValue;
                // workcodeID is written even when the lookup fails. In that case it receives id's
                // starting value of 0.
                workcodeID = id;
                if (1 == m_LastError)
                {
                    return true;
                }
            } while (false);

            return false;

        }
        /// <summary>
        /// Sends the name's ASCII bytes with command 10035, and on reply 2000 reads the id from the
        /// first four bytes of the reply. It returns 1 on success, -2 on any other reply and -1
        /// when not connected.
        /// </summary>
        private int Z_SSR_GetWorkCodeIDByName(string workcodeName, ref int workcodeID)
        {
            ushort get_work_id = 10035;
            byte[] buf = new byte[MAX_WORKCODE_LEN_NEW + 1];

            do
            {
                // Encoding.ASCII turns each non-ASCII character into '?', so the byte count equals
                // workcodeName.Length. The zero-filled buffer keeps the trailing byte 0.
                byte[] b2 = Encoding.ASCII.GetBytes(workcodeName);
                Array.Copy(b2, buf, workcodeName.Length);
                if (!Connected)
                    return -1;
                // The buffer size passed is MAX_WORKCODE_LEN_NEW plus one, but only the name's own
                // length is sent. The same buffer receives the reply.
                myInterface.SendCmd(ref get_work_id, buf, MAX_WORKCODE_LEN_NEW + 1, workcodeName.Length, 4000 + WaitTimeForACommand);
                if (get_work_id != CMD_ACK_OK)
                {
                    return -2;
                }
                else
                {
                    // The id is read in BitConverter's machine byte order from the first four
                    // bytes returned.
                    workcodeID = BitConverter.ToInt32(buf, 0);
                    return 1;
                }
            } while (false);
        }
    }
}
