/*
 * Uploads table rows and per-user settings to a connected terminal, and deletes attendance records
 * that fall in a date range, all as members of the partial CZKEUEMNetClass. Z_SetDeviceData finds
 * the table's layout in the proStruct descriptor. It then encodes tab-separated name=value lines
 * into a compact binary stream with a header of field indices, and sends that stream with command
 * 10001. Z_SetDeviceTableData accepts only the extuser and usertime tables: it asks the terminal
 * which batch mode it supports, builds per-user records keyed by PIN or PIN2, announces the table
 * with command 3002, then pushes the data and follows up with commands 110, 1502 and 1013.
 * DeleteAttlogBetweenTheDate parses two date strings and, depending on m_IsUserDeviceDataAPI,
 * either deletes transaction rows through a create_time filter or passes the date parts to
 * Z_DeleteAttlogBetweenTheDate. All three stop early when Connected is false.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace TalleVik
{
    public partial class CZKEUEMNetClass
    {
        /// <summary>
        /// Returns 1 when the terminal answers command 10001 with 2000 and -2 on any other reply.
        /// It returns -1 when not connected, and a Z_ERROR_ code for missing memory, an unknown
        /// table, an unknown field, rows that differ from the first line, or an oversized buffer.
        /// Whatever PreSetDeviceData puts in iresult is returned as is unless it equals
        /// Z_ERROR_NEWMODE, so the binary encoding below runs only in that case.
        /// </summary>
        private int Z_SetDeviceData(string strTableName, string strFields, string strDataValue)
        {
            string ss = "";
            // Header bytes for the upload: byte 0 holds the table value read from the descriptor,
            // byte 1 the field count, and each following byte one field index.
            byte[] buffer = new byte[ROW_DATA_LEN];
            int dataOffset = 0;
            int datalen = 0;
            int dwTableCount = 0;
            int fieldCount = 0;			//count of TDataField in fields;
            int buflen = 0;				//buffer size which will write to device
            TDataField[] field = null;	//fields will write to device
            TBuffer settingBuffer;
            TStrList descriptor;
            TStrList fields;
            TStrList values;
            TStrList lineSL;
            byte[] pField = null;
            ushort nCommand;
            int k;
            int ifield;
            string FieldName;
            int iresult = 0;

            // All five work objects are created before any check, so a failed allocation reports
            // Z_ERROR_NO_MEM even when the terminal is not connected.
            settingBuffer = createRamBuffer(DATA_BUFFER_SIZE);
            descriptor = slCreate("");
            fields = slCreate("");
            values = slCreate("");
            lineSL = slCreate("");
            int offset = 0;
            if (settingBuffer == null || descriptor == null || fields == null || values == null || lineSL == null)
            {
                return Z_ERROR_NO_MEM;
            }
            if (Connected == false)
            {
                return (-1);
            }
            // Must run before the descriptor lookup; any result other than Z_ERROR_NEWMODE ends
            // the method with that result.
            PreSetDeviceData(strTableName, strFields, strDataValue, ref iresult);
            if (iresult != Z_ERROR_NEWMODE)
            {
                return iresult;
            }
            // Each descriptor line is a comma list whose first entry's name is a table name and
            // whose value is a number. The loop breaks on the match, so lineSL keeps that table's
            // entries for the field lookups further down.
            slSetLines(ref descriptor, proStruct);
            for (int i = 0; i < descriptor.count; ++i)
            {
                slSetText(lineSL, descriptor.strs[i], ",");
                // Table names are compared trimmed and in lower case, so "User" and " user" both
                // match "user".
                if (slNameAt(lineSL, 0, ref ss) > 0 && ss.Trim().ToLower() == strTableName.Trim().ToLower())
                {
                    string ta = new string(System.Text.Encoding.ASCII.GetChars(slValueAt(lineSL, 0)));
                    // Commas are stripped before int.Parse, which throws FormatException if the
                    // remaining text is not a number.
                    ta = ta.Replace(",", "");
                    datalen = int.Parse(ta);
                    break;
                }
            }
            // Covers both "no descriptor line matched" and "the matched line's value parsed to 0".
            if (datalen == 0)
            {
                return Z_ERROR_NOTABLE_STRUCT;
            }

            // The cast keeps only the low 8 bits of datalen.
            buffer[0] = (byte)datalen;
            // strFields is split into lines, and the first line, split on tabs, gives the column
            // list; dwTableCount here is the number of columns in that first line.
            slSetLines(ref fields, System.Text.Encoding.ASCII.GetBytes(strFields));
            slSetText(values, fields.strs[0], "\t");
            dwTableCount = values.count;
            pField = new byte[ROW_DATA_LEN];
            if (pField == null)
            {
                return Z_ERROR_NO_MEM;
            }
            // The array is sized for every column; entries without a name are skipped, so
            // fieldCount can end up smaller than values.count.
            field = new TDataField[values.count];
            fieldCount = 0;
            for (int i = 0; i < dwTableCount; ++i)
            {
                string s = "";
                if (slNameAt(values, i, ref s) <= 0)	//must not be
                {
                    continue;
                }
                // Index 0 of lineSL is the table-name entry, so only a positive index counts as a
                // field. A column name not found in the descriptor returns
                // Z_ERROR_NOFIELD_INSTRUCT before anything is sent.
                int index = slIndexOfName(lineSL, s);
                field[fieldCount] = (TDataField)RawDeserialize(pField, 0, typeof(TDataField));
                if (index > 0)
                {
                    byte[] fs = slValueAt(lineSL, index);
                    string s1 = new string(System.Text.Encoding.ASCII.GetChars(fs));
                    // The field's index byte goes after the two fixed header bytes, at position
                    // fieldCount + 2.
                    buffer[fieldCount + 2] = (byte)atoi(s1 + 1);

                    TDataField twoField = new TDataField();
                    twoField.fieldIndex = atoi(System.Text.Encoding.ASCII.GetString(fs) + 1);
                    System.Array.Copy(System.Text.Encoding.ASCII.GetBytes(s), twoField.fieldName, s.Length);
                    // The first character of the descriptor value is the type letter that later
                    // selects the encoding in the row loop ('i', 's', 'S', 'b' or 'B').
                    twoField.fieldChar[0] = fs[0];
                    // A lowercase type letter marks the field ftSetField and an uppercase one
                    // marks it ftDelField.
                    if (fs[0] > 'a' && fs[0] < 'z')
                    {
                        twoField.fieldType = (byte)TFieldType.ftSetField;
                    }
                    else if (fs[0] > 'A' && fs[0] < 'Z')
                    {
                        twoField.fieldType = (byte)TFieldType.ftDelField;
                    }
                    System.Array.Copy(fs, twoField.fieldValue, fs.Length);
                    field[fieldCount] = twoField;
                    fieldCount++;
                }
                else
                {
                    return Z_ERROR_NOFIELD_INSTRUCT;
                }
            }
            // Header length is fieldCount + 2; for example, three fields give a 5-byte header
            // written at offset 0, and the first row then starts at offset 5.
            buffer[1] = (byte)fieldCount;
            writeBufferAuto(ref settingBuffer, buffer, fieldCount + 2, dataOffset);
            offset += fieldCount + 2;
            // Every line of strFields, the first included, is encoded as one row into a fresh
            // ROW_DATA_LEN-sized pBuf, and non-empty rows are appended to settingBuffer in order.
            for (int i = 0; i < fields.count; ++i)
            {
                byte[] pBuf = new byte[buffer.Length];
                buflen = 0;
                slSetText(values, fields.strs[i], "\t");
                for (int j = 0; j < values.count; ++j)
                {
                    FieldName = "";
                    if (slNameAt(values, j, ref FieldName) <= 0)
                    {
                        continue;
                    }
                    string FieldText = System.Text.Encoding.Default.GetString(slValueAt(values, j));
                    ifield = 0;
                    ulong FieldValue = 0;
                    // Each row must split into as many tab entries as the first line did,
                    // otherwise the whole upload fails with Z_ERROR_FIELD_DIFFER.
                    if (values.count != dwTableCount)
                    {
                        return Z_ERROR_FIELD_DIFFER;
                    }
                    // Column j must carry the same name as field j, compared after removing NUL
                    // padding and trimming, so columns have to appear in the same order on every
                    // line.
                    if (System.Text.Encoding.Default.GetString(field[j].fieldName).Replace("\0", "").Trim() != FieldName.Trim())
                    {
                        return Z_ERROR_FIELDORDER_DIFFER;
                    }
                    // Each case writes a type tag or length prefix followed by the value bytes; a
                    // type letter not listed here adds nothing to the row for that column.
                    switch ((char)(field[j].fieldChar[0]))
                    {
                        case 'i':
                            // The text is parsed as a signed long and reinterpreted as ulong. For
                            // -1 all bits are set, so the otInt4 branch below writes FF FF FF FF.
                            FieldValue = (ulong)long.Parse(FieldText);

                            // Zero needs no payload: only the otZero tag byte is written.
                            if (FieldValue == 0)
                            {
                                pBuf[buflen] = (byte)TDataType.otZero;
                                buflen++;
                                break;
                            }
                            // The branches test from the highest byte down and use the smallest
                            // width that holds the value's low 32 bits; only those low bytes are
                            // ever copied.
                            if ((FieldValue & 0xFF000000) > 0)
                            {
                                pBuf[buflen] = (byte)TDataType.otInt4;
                                k = buflen + 1;
                                ifield = 4;

                                // BitConverter gives the bytes in machine order, which is low byte
                                // first on little-endian machines.
                                Array.Copy(System.BitConverter.GetBytes(FieldValue), 0, pBuf, k, ifield);
                                buflen = k + ifield;
                                break;
                            }
                            // For example, 70000 is 0x011170: bits 24-31 are clear but bits 16-23
                            // are not, so the row gets otInt3 followed by 70 11 01.
                            if ((FieldValue & 0xFF0000) > 0)
                            {
                                pBuf[buflen] = (byte)TDataType.otInt3;
                                buflen++;
                                Array.Copy(System.BitConverter.GetBytes(FieldValue), 0, pBuf, buflen, 3);
                                buflen += 3;
                                break;
                            }
                            // For example, 300 is 0x012C and gives otInt2 followed by 2C 01.
                            if ((FieldValue & 0xFF00) > 0)
                            {
                                pBuf[buflen] = (byte)TDataType.otInt2;
                                buflen++;
                                Array.Copy(System.BitConverter.GetBytes(FieldValue), 0, pBuf, buflen, 2);
                                buflen += 2;
                                break;
                            }
                            //otInt1;
                            pBuf[buflen] = (byte)TDataType.otInt1;
                            buflen++;
                            // Values 1 to 255 end here; for example, 5 gives otInt1 followed by
                            // 05.
                            pBuf[buflen] = (byte)FieldValue;
                            buflen++;
                            break;
                        case 's':	//write chars with length prefix
                            // The one-byte prefix is the character count cast to byte, so a
                            // 3-character value such as "Ann" is written as 03 followed by its
                            // three ASCII bytes.
                            pBuf[buflen] = (byte)FieldText.Length;
                            buflen++;
                            //write
                            byte[] ysbt = System.Text.Encoding.ASCII.GetBytes(FieldText.ToString());
                            for (k = 0; k < FieldText.Length; ++k)
                            {
                                pBuf[buflen] = ysbt[k];
                                buflen++;
                            }
                            break;
                        case 'S':  //write chars with a 2-byte length prefix
                            // Uses a two-byte length prefix in BitConverter order instead of the
                            // one-byte prefix of 's'.
                            ushort sslen = (ushort)(FieldText.Length);
                            Array.Copy(System.BitConverter.GetBytes(sslen), 0, pBuf, buflen, 2);
                            buflen += 2;
                            //write
                            byte[] wwt = System.Text.Encoding.ASCII.GetBytes(FieldText);
                            Array.Copy(wwt, 0, pBuf, buflen, FieldText.Length);
                            buflen += FieldText.Length;
                            break;
                        case 'b':	//write hexadecimal data
                            {

                                // The text is first copied into a ROW_DATA_LEN scratch buffer, so
                                // the decode path works on a fixed-size copy.
                                byte[] szTmp1 = new byte[ROW_DATA_LEN];
                                byte[] bytetT2 = Encoding.ASCII.GetBytes(FieldText.ToString());
                                System.Array.Copy(bytetT2, szTmp1, FieldText.Length);
                                int iCount;
                                string Ftmp = System.Text.Encoding.Default.GetString(field[j].fieldName).Replace("\0", "");
                                // Fields named Tmp, Fv, Face or Template are passed through
                                // StringDecode, whose return value is taken as the number of
                                // decoded bytes to copy; any other field is copied as its raw
                                // ASCII text.
                                if (Ftmp == "Tmp" || Ftmp == "Fv" || Ftmp == "Face" || Ftmp == "Template")
                                {
                                    byte[] szDecode = new byte[pBuf.Length + buflen + 1];
                                    iCount = StringDecode(ref szDecode, System.Text.Encoding.Default.GetString(szTmp1));
                                    // The payload starts one byte after buflen, leaving room for
                                    // the length byte that is filled in afterwards.
                                    Array.Copy(szDecode, 0, pBuf, buflen + 1, iCount);
                                }
                                else
                                {
                                    iCount = FieldText.Length;
                                    Array.Copy(szTmp1, 0, pBuf, buflen + 1, iCount);
                                }
                                // The length is written only after the payload because iCount is
                                // known only then; the cast keeps its low 8 bits.
                                pBuf[buflen] = (byte)iCount;
                                buflen += iCount + 1;
                                break;
                            }
                        case 'B':  //write hexadecimal data
                            {
                                int iCount;
                                byte[] szTmpbint = new byte[ROW_DATA_LEN];
                                byte[] bytetT3 = Encoding.ASCII.GetBytes(FieldText.ToString().ToCharArray());
                                System.Array.Copy(bytetT3, szTmpbint, FieldText.Length);
                                string Ftmp = System.Text.Encoding.Default.GetString(field[j].fieldName).Replace("\0", "");
                                if (Ftmp == "Tmp" || Ftmp == "Fv" || Ftmp == "Face" || Ftmp == "Template")
                                {
                                    byte[] szDecode = new byte[pBuf.Length + buflen + 2];
                                    iCount = StringDecode(ref szDecode, System.Text.Encoding.Default.GetString(szTmpbint));
                                    // Same layout as 'b', except that two bytes are reserved for
                                    // the length prefix.
                                    Array.Copy(szDecode, 0, pBuf, buflen + 2, iCount);
                                }
                                else
                                {
                                    iCount = FieldText.Length;
                                    Array.Copy(szTmpbint, 0, pBuf, buflen + 2, iCount);
                                }
                                // The prefix is the low two bytes of iCount, in BitConverter
                                // order.
                                Array.Copy(System.BitConverter.GetBytes(iCount), 0, pBuf, buflen, 2);
                                buflen += iCount + 2;
                                break;
                            }
                    }
                }
                // A row that produced no bytes is not written and does not move offset.
                if (buflen > 0)
                {
                    writeBufferAuto(ref settingBuffer, pBuf, buflen, offset);
                    offset += buflen;
                }
            }
            int size = offset;
            int bufferSize = size;
            // The total size is checked only after every row has been written into settingBuffer;
            // a total above DATA_BUFFER_SIZE returns Z_ERROR_BUFFER_OVER and nothing is sent.
            if (size > DATA_BUFFER_SIZE)
            {
                return Z_ERROR_BUFFER_OVER;
            }
            writebuffer(settingBuffer.buffer, size);
            nCommand = 10001;
            dataOffset = buffer.Length;
            // The timeout is the product of WaitTimeFor1KData, I_FunRS485 and MAX_TASK_NAME_LEN.
            // nCommand is passed by reference and comes back holding the terminal's reply code.
            myInterface.ZEMBPRO_SENDCMDDATA(ref nCommand, settingBuffer.buffer, bufferSize, null, 0, WaitTimeFor1KData * I_FunRS485 * MAX_TASK_NAME_LEN);
            // Only the reply code 2000 counts as success.
            if (CMD_ACK_OK != nCommand)
            {
                return -2;
            }
            return 1;

        }
        //Set relevant table data
        // strTableName:[ In] The table name 
        // strFields:[In] The table fields name
        // strDataValue: [ In] The table data values .it like this:
        // "901 	 1 	 07/05/2006 08:54:53 	 1 	 0 	 0"
        // dwTableCount: [ In] the Table rows
        private int Z_SetDeviceTableData(string strTableName, string strFields, string strDataValue, int dwTableCount)
        {
            // Returns -100 for an unsupported table or a failed line check, -1 when not connected,
            // -2 when a command or the data transfer fails, Z_ERROR_MEMORY for too many rows, 0
            // when there is no data to send, and 1 after the data has been sent.
            int nStatus = 0;
            byte[] pCommandBuff = null;
            ushort nCode;
            int DataSize = 0;
            byte[] pByte = null;
            byte[] readChar = null;
            byte[] test = null;
            int num = 0;
            byte[] mystrs = System.Text.Encoding.Default.GetBytes(strFields);
            // mystrs3 starts at the first "\r\n" in strFields; if there is none, IndexOf returns
            // -1 and Substring throws ArgumentOutOfRangeException.
            byte[] mystrs3 = System.Text.Encoding.Default.GetBytes(strFields.Substring(strFields.IndexOf("\r\n")));
            int currentLinePosition = 0;
            int currentIndex = 0;
            // Both tables hold 10000 entries, matching the row limit checked after each stored
            // row.
            UserVerifyTable[] userverifytable = new UserVerifyTable[10000];
            UserTimeZoneTable[] usertimezonetable = new UserTimeZoneTable[10000];

            byte[] szTmp = new byte[100];

            // The batch-mode query is sent with I_STOPBIT as its command code.
            nCode = (ushort)I_STOPBIT;

            byte[] readchar = null;
            byte[] mystr2 = null;

            // Any other table name returns -100 even before the connection is checked.
            if (strTableName != "extuser" && strTableName != "usertime")
            {
                return -100;
            }

            if (Connected == false)
            {
                return (-1);
            }

            // The query text goes into a 100-byte buffer, and the length passed is one more than
            // the text so its trailing zero is included; the same buffer then receives the reply.
            System.Array.Copy(System.Text.Encoding.Default.GetBytes("IsBatchCommSDK"), szTmp, ("IsBatchCommSDK").Length);
            myInterface.SendCmd(ref nCode, szTmp, 100, ("IsBatchCommSDK").Length + 1, WaitTimeForACommand);
            if (nCode != CMD_ACK_OK)
            {
                return -2;
            }
            int iQuery = 0;
            // A reply starting "IsBatchCommSDK=1" selects mode 1 and "=2" selects mode 2; any
            // other reply leaves iQuery at 0, so no record sizes are set and nothing is sent
            // further down.
            if (System.Text.Encoding.ASCII.GetString(szTmp).StartsWith("IsBatchCommSDK=1"))
                iQuery = 1;
            else if (System.Text.Encoding.ASCII.GetString(szTmp).StartsWith("IsBatchCommSDK=2"))
                iQuery = 2;

            if (iQuery == 1)
            {
                // Only mode 1 needs the user list, and it is read only when UserBuffer is null or
                // UserBufferLen is 0.
                if (UserBuffer == null || UserBufferLen == 0)
                {
                    Z_ReadUserInfo();
                }
            }

            if (strTableName == "extuser") //extuser
            {
                pCommandBuff = new byte[MAXSIZE];
                if (pCommandBuff == null)
                    return (Z_ERROR_MEMORY);


                pByte = System.BitConverter.GetBytes((int)System.BitConverter.ToInt32(pCommandBuff, 0) + 12);

                // Each pass handles one line; a failed marker check returns -100, and mystrs and
                // mystrs3 are reassigned at the end of the pass or when the user lookup returns
                // -1.
                while (mystrs3 != null)
                {


                    currentIndex = 0;
                    test = System.Text.Encoding.ASCII.GetBytes(System.Text.Encoding.ASCII.GetString(mystrs).Substring(System.Text.Encoding.ASCII.GetString(mystrs).IndexOf("="), 1));

                    if (test == null)
                    {
                        pCommandBuff = null;
                        return -100;
                    }


                    currentLinePosition++;
                    readChar = System.Text.Encoding.ASCII.GetBytes(System.Text.Encoding.ASCII.GetString(mystrs).Substring(System.Text.Encoding.ASCII.GetString(mystrs).IndexOf("\t"), 1));

                    if (readChar == null)
                    {
                        pCommandBuff = null;
                        return -100;
                    }
                    if (System.BitConverter.ToInt32(test, 0) >= System.BitConverter.ToInt32(readChar, 0))
                    {
                        pCommandBuff = null;
                        return -100;
                    }

                    while (test != readChar)
                    {
                        // Decimal digits accumulate left to right: each step multiplies by ten and
                        // adds the digit's value, so '1' then '2' give 1 and then 12.
                        currentIndex = (currentIndex * 10) + (int)(test[currentLinePosition] - '0');
                        currentLinePosition++;
                    }
                    // The cast to byte keeps the low 8 bits, so a parsed 300 is stored as 44.
                    userverifytable[num].VerifyStyle = (byte)currentIndex;
                    test = System.BitConverter.GetBytes(System.BitConverter.ToInt32(readChar, 0) + 1);
                    test = System.Text.Encoding.ASCII.GetBytes(System.Text.Encoding.ASCII.GetString(test).Substring(System.Text.Encoding.ASCII.GetString(test).IndexOf("="), 1));
                    if (test == null)
                    {
                        pCommandBuff = null;
                        return -100;
                    }
                    readChar = mystrs3;
                    if (System.BitConverter.ToInt32(readChar, 0) < System.BitConverter.ToInt32(test, 0))
                    {
                        pCommandBuff = null;
                        return -100;
                    }

                    System.Array.Copy(System.BitConverter.GetBytes((System.BitConverter.ToInt32(test, 0) + 1)), userverifytable[num].PIN2, (int)System.BitConverter.ToInt32(readChar, 0) - (int)System.BitConverter.ToInt32(test, 0) - 1);


                    // The last PIN2 byte is forced to zero so the value always ends within
                    // MAX_PIN2_LEN.
                    userverifytable[num].PIN2[MAX_PIN2_LEN - 1] = 0;
                    if (iQuery == 1)
                    {
                        // In mode 1 the PIN2 is turned into a numeric PIN, through SSR_GetPIN1
                        // when Is_TFTMachine is 1 and Z_QueryUserByPIN2 otherwise. A result of -1
                        // skips the row without counting it.
                        if (Is_TFTMachine == 1)
                        {
                            nStatus = SSR_GetPIN1(userverifytable[num].PIN2);
                            if (-1 == nStatus)
                            {
                                mystrs = System.BitConverter.GetBytes((int)(System.BitConverter.ToInt32(mystrs3, 0) + 2));
                                mystrs3 = System.Text.Encoding.Default.GetBytes(System.Text.Encoding.ASCII.GetString(mystrs).Substring(System.Text.Encoding.ASCII.GetString(mystrs).IndexOf("\r\n")));
                                continue;
                            }
                            userverifytable[num].PIN = (ushort)nStatus;
                        }
                        else
                        {
                            nStatus = int.Parse(System.Text.Encoding.ASCII.GetString(userverifytable[num].PIN2).Split('\0')[0]);
                            nStatus = Z_QueryUserByPIN2(nStatus);
                            if (-1 == nStatus)
                            {
                                mystrs = System.BitConverter.GetBytes((int)(System.BitConverter.ToInt32(mystrs3, 0) + 2));
                                mystrs3 = System.Text.Encoding.Default.GetBytes(System.Text.Encoding.ASCII.GetString(mystrs).Substring(System.Text.Encoding.ASCII.GetString(mystrs).IndexOf("\r\n")));
                                continue;
                            }
                            userverifytable[num].PIN = (ushort)nStatus;
                        }
                    }
                    mystrs = System.BitConverter.GetBytes((int)(System.BitConverter.ToInt32(mystrs3, 0) + 2));
                    mystrs3 = System.Text.Encoding.Default.GetBytes(System.Text.Encoding.ASCII.GetString(mystrs).Substring(System.Text.Encoding.ASCII.GetString(mystrs).IndexOf("\r\n")));



                    // A mode 1 record pairs the verify style with the numeric PIN, and a mode 2
                    // record pairs it with the PIN2 bytes.
                    if (iQuery == 1)
                    {
                        System.Array.Copy(System.BitConverter.GetBytes(userverifytable[num].VerifyStyle), pByte, System.Runtime.InteropServices.Marshal.SizeOf((ushort)System.BitConverter.GetBytes(userverifytable[num].VerifyStyle).Length));
                        System.Array.Copy(System.BitConverter.GetBytes(userverifytable[num].PIN), pByte, System.Runtime.InteropServices.Marshal.SizeOf(userverifytable[num].PIN));//pUser->PIN
                    }
                    else if (iQuery == 2)
                    {
                        System.Array.Copy(System.BitConverter.GetBytes(userverifytable[num].VerifyStyle), pByte, System.Runtime.InteropServices.Marshal.SizeOf(userverifytable[num].VerifyStyle));
                        System.Array.Copy(userverifytable[num].PIN2, pByte, MAX_PIN2_LEN);//pUser->PIN2
                    }

                    num++;
                    // num is checked right after being counted, so the 10000th stored row already
                    // fails; at most 9999 rows can be accepted.
                    if (num >= 10000)
                    {
                        pCommandBuff = null;
                        return Z_ERROR_MEMORY;
                    }
                }

                if (iQuery == 1)
                {

                    // Each mode 1 record is a 2-byte PIN plus a 1-byte verify style; for example,
                    // 4 users give 12 bytes.
                    DataSize = num * (Marshal.SizeOf((ushort)1) + Marshal.SizeOf((byte)0));
                    pCommandBuff = System.BitConverter.GetBytes(DataSize);
                }
                else if (iQuery == 2)
                {
                    // Each mode 2 record is MAX_PIN2_LEN bytes of PIN2 plus the 1-byte verify
                    // style.
                    DataSize = num * (MAX_PIN2_LEN + Marshal.SizeOf((byte)0));
                    pCommandBuff = System.BitConverter.GetBytes(DataSize);
                }
            }
            else if (strTableName == "usertime") //usertime
            {
                pCommandBuff = new byte[MAXSIZE];
                if (pCommandBuff == null)
                    return Z_ERROR_MEMORY;

                pByte = System.BitConverter.GetBytes((int)System.BitConverter.ToInt32(pCommandBuff, 0) + 12);
                // Each usertime line yields four tab-separated numbers for TimeZones[0] to
                // TimeZones[3], then a PIN2; currentIndex is reset to zero before each number.
                while (mystrs3 != null)
                {
                    currentIndex = 0;
                    mystr2 = System.Text.ASCIIEncoding.ASCII.GetBytes(System.Text.Encoding.ASCII.GetString(mystrs).Substring(System.Text.Encoding.ASCII.GetString(mystrs).IndexOf("="), 1));

                    if (mystr2 == null)
                    {
                        pCommandBuff = null;
                        return -100;

                    }
                    currentLinePosition++;
                    readchar = System.Text.ASCIIEncoding.ASCII.GetBytes(System.Text.Encoding.ASCII.GetString(mystrs).Substring(System.Text.Encoding.ASCII.GetString(mystrs).IndexOf("\t"), 1));

                    if (readchar == null)
                    {
                        pCommandBuff = null;
                        return -100;

                    }
                    if (System.BitConverter.ToInt32(mystr2, 0) >= System.BitConverter.ToInt32(readchar, 0))
                    {
                        pCommandBuff = null;
                        return -100;
                    }

                    while (mystr2 != readchar)
                    {
                        currentIndex = (currentIndex * 10) + (int)(mystr2[currentLinePosition] - '0');
                        currentLinePosition++;
                    }

                    // The cast to ushort keeps the low 16 bits of the parsed number.
                    usertimezonetable[num].TimeZones[0] = (ushort)currentIndex;
                    currentIndex = 0;
                    mystr2 = System.BitConverter.GetBytes((int)(System.BitConverter.ToInt32(readchar, 0) + 1));
                    mystr2 = System.Text.ASCIIEncoding.ASCII.GetBytes(System.Text.Encoding.ASCII.GetString(mystr2).Substring(System.Text.Encoding.ASCII.GetString(mystr2).IndexOf("="), 1));
                    if (mystr2 == null)
                    {
                        pCommandBuff = null;
                        return -100;

                    }
                    currentLinePosition++;
                    readchar = System.Text.ASCIIEncoding.ASCII.GetBytes(System.Text.Encoding.ASCII.GetString(mystr2).Substring(System.Text.Encoding.ASCII.GetString(mystr2).IndexOf("\t"), 1));
                    if (readchar == null)
                    {
                        pCommandBuff = null;
                        return -100;

                    }
                    if (System.BitConverter.ToInt32(mystr2, 0) >= System.BitConverter.ToInt32(readchar, 0))
                    {
                        pCommandBuff = null;
                        return -100;
                    }

                    while (mystr2 != readchar)
                    {
                        currentIndex = (currentIndex * 10) + (int)(mystr2[currentLinePosition] - '0');
                        currentLinePosition++;
                    }
                    usertimezonetable[num].TimeZones[1] = (ushort)currentIndex;
                    currentIndex = 0;
                    mystr2 = System.BitConverter.GetBytes((int)(System.BitConverter.ToInt32(readchar, 0) + 1));
                    mystr2 = System.Text.ASCIIEncoding.ASCII.GetBytes(System.Text.Encoding.ASCII.GetString(mystr2).Substring(System.Text.Encoding.ASCII.GetString(mystr2).IndexOf("="), 1));
                    if (mystr2 == null)
                    {
                        pCommandBuff = null;
                        return -100;

                    }
                    currentLinePosition++;
                    readchar = System.Text.ASCIIEncoding.ASCII.GetBytes(System.Text.Encoding.ASCII.GetString(mystr2).Substring(System.Text.Encoding.ASCII.GetString(mystr2).IndexOf("\t"), 1));

                    if (readchar == null)
                    {
                        pCommandBuff = null;
                        return -100;

                    }
                    if (System.BitConverter.ToInt32(mystr2, 0) >= System.BitConverter.ToInt32(readchar, 0))
                    {
                        pCommandBuff = null;
                        return -100;
                    }

                    while (mystr2 != readchar)
                    {
                        currentIndex = (currentIndex * 10) + (int)(mystr2[currentLinePosition] - '0');
                        currentLinePosition++;
                    }
                    usertimezonetable[num].TimeZones[2] = (ushort)currentIndex;
                    currentIndex = 0;
                    mystr2 = System.BitConverter.GetBytes((int)(System.BitConverter.ToInt32(readchar, 0) + 1));
                    mystr2 = System.Text.ASCIIEncoding.ASCII.GetBytes(System.Text.Encoding.ASCII.GetString(mystr2).Substring(System.Text.Encoding.ASCII.GetString(mystr2).IndexOf("="), 1));
                    if (mystr2 == null)
                    {
                        pCommandBuff = null;
                        return -100;
                    }

                    currentLinePosition++;
                    readchar = System.Text.ASCIIEncoding.ASCII.GetBytes(System.Text.Encoding.ASCII.GetString(mystr2).Substring(System.Text.Encoding.ASCII.GetString(mystr2).IndexOf("\t"), 1));
                    if (readchar == null)
                    {
                        pCommandBuff = null;
                        return -100;

                    }
                    if (System.BitConverter.ToInt32(mystr2, 0) >= System.BitConverter.ToInt32(readchar, 0))
                    {
                        pCommandBuff = null;
                        return -100;
                    }

                    while (mystr2 != readchar)
                    {
                        currentIndex = (currentIndex * 10) + (int)(mystr2[currentLinePosition] - '0');
                        currentLinePosition++;
                    }

                    usertimezonetable[num].TimeZones[3] = (ushort)currentIndex;
                    currentIndex = 0;
                    mystr2 = System.BitConverter.GetBytes((int)(System.BitConverter.ToInt32(readchar, 0) + 1));
                    mystr2 = System.Text.ASCIIEncoding.ASCII.GetBytes(System.Text.Encoding.ASCII.GetString(mystr2).Substring(System.Text.Encoding.ASCII.GetString(mystr2).IndexOf("="), 1));
                    if (mystr2 == null)
                    {
                        pCommandBuff = null;
                        return -100;

                    }

                    readChar = mystrs3;
                    if (System.BitConverter.ToInt32(readChar, 0) < System.BitConverter.ToInt32(mystr2, 0))
                    {
                        pCommandBuff = null;
                        return -100;
                    }

                    System.Array.Copy(System.BitConverter.GetBytes(System.BitConverter.ToInt32(mystr2, 0) + 1), usertimezonetable[num].PIN2, (int)System.BitConverter.ToInt32(readChar, 0) - (int)System.BitConverter.ToInt32(mystr2, 0) - 1);

                    // Same terminator rule as for extuser: the last PIN2 byte is always zero.
                    usertimezonetable[num].PIN2[MAX_PIN2_LEN - 1] = 0;
                    if (iQuery == 1)
                    {
                        // The PIN lookup and the skip-on-minus-one rule are the same as for
                        // extuser.
                        if (Is_TFTMachine == 1)
                        {
                            nStatus = SSR_GetPIN1(usertimezonetable[num].PIN2);
                            if (-1 == nStatus)
                            {
                                mystrs = System.BitConverter.GetBytes((int)(System.BitConverter.ToInt32(mystrs3, 0) + 2));
                                mystrs3 = System.Text.Encoding.Default.GetBytes(System.Text.Encoding.ASCII.GetString(mystrs).Substring(System.Text.Encoding.ASCII.GetString(mystrs).IndexOf("\r\n")));
                                continue;
                            }
                            usertimezonetable[num].PIN = (ushort)nStatus;
                        }
                        else
                        {
                            nStatus = (int)System.BitConverter.ToInt32(usertimezonetable[num].PIN2, 0);
                            nStatus = Z_QueryUserByPIN2(nStatus);
                            if (-1 == nStatus)
                            {
                                mystrs = System.BitConverter.GetBytes((int)(System.BitConverter.ToInt32(mystrs3, 0) + 2));
                                mystrs3 = System.Text.Encoding.Default.GetBytes(System.Text.Encoding.ASCII.GetString(mystrs).Substring(System.Text.Encoding.ASCII.GetString(mystrs).IndexOf("\r\n")));
                                continue;
                            }
                            usertimezonetable[num].PIN = (ushort)nStatus;
                        }
                    }
                    mystrs = System.BitConverter.GetBytes((int)(System.BitConverter.ToInt32(mystrs3, 0) + 2));
                    mystrs3 = System.Text.Encoding.Default.GetBytes(System.Text.Encoding.ASCII.GetString(mystrs).Substring(System.Text.Encoding.ASCII.GetString(mystrs).IndexOf("\r\n")));

                    // A record is the TimeZones entries followed by the PIN in mode 1, or by the
                    // PIN2 bytes in mode 2.
                    if (iQuery == 1)
                    {
                        System.Array.Copy(usertimezonetable[num].TimeZones, pByte, usertimezonetable[num].TimeZones.Length);//TimeZone
                        System.Array.Copy(System.BitConverter.GetBytes(usertimezonetable[num].PIN), pByte, Marshal.SizeOf(usertimezonetable[num].PIN));//pUser->PIN
                    }
                    else if (iQuery == 2)
                    {
                        System.Array.Copy(usertimezonetable[num].TimeZones, pByte, usertimezonetable[num].TimeZones.Length);//TimeZone
                        System.Array.Copy(usertimezonetable[num].PIN2, pByte, MAX_PIN2_LEN);//pUser->PIN2
                    }
                    num++;
                    if (num >= 10000)
                    {
                        pCommandBuff = null;
                        return Z_ERROR_MEMORY;
                    }


                }

                if (iQuery == 1)
                {

                    // The size per record is two PIN bytes plus TimeZones.Length, read from the
                    // entry at index num.
                    DataSize = num * (Marshal.SizeOf((ushort)1) + (int)usertimezonetable[num].TimeZones.Length);
                    pCommandBuff = System.BitConverter.GetBytes(DataSize);
                }
                else if (iQuery == 2)
                {
                    // The size per record in mode 2 is MAX_PIN2_LEN plus TimeZones.Length.
                    DataSize = num * (MAX_PIN2_LEN + (int)usertimezonetable[num].TimeZones.Length);
                    pCommandBuff = System.BitConverter.GetBytes(DataSize);
                }
            }

            byte[] tableName = System.Text.Encoding.ASCII.GetBytes(strTableName);
            nCode = 3002;
            // Command 3002 carries the table name as ASCII bytes without a terminator and waits
            // 2000 beyond WaitTimeForACommand; any reply other than 2000 returns -2 before the
            // data is sent.
            myInterface.SendCmd(ref nCode, tableName, tableName.Length, tableName.Length, 2000 + WaitTimeForACommand);
            if (nCode != CMD_ACK_OK)
            {
                pCommandBuff = null;
                return -2;
            }
            // Twelve bytes are added to the record data. When DataSize is 0 (no rows stored, or
            // iQuery 0), the method returns 0 after announcing the table, without sending any
            // data.
            int sendLength = DataSize + 12;
            if (sendLength == 12)
            {
                pCommandBuff = null;
                return 0;
            }
            // A failed data transfer returns -2.
            if (myInterface.ZEMBPRO_SENDDATA(pCommandBuff, sendLength, 2500))
            {
                pCommandBuff = new byte[MAXSIZE];
                System.Array.Copy(System.BitConverter.GetBytes(12), pCommandBuff, 4);
                System.Array.Copy(BitConverter.GetBytes(0x00080000), 0, pCommandBuff, 4, BitConverter.GetBytes(0x00080000).Length);
                nCode = 110;
                // Command 110 waits with a very long timeout; only a 2000 reply leads on to
                // commands 1502 and 1013.
                myInterface.SendCmd(ref nCode, pCommandBuff, MAXSIZE, 8, 360000000);
                if (nCode == CMD_ACK_OK)

                {
                    nCode = 1502;
                    myInterface.SendCmd(ref nCode, null, 0, 0, 3000);
                    // Command 1502 is tried a second time if the first reply is not 2000; the
                    // second reply is not checked, and 1013 is sent either way.
                    if (nCode != CMD_ACK_OK)
                    {
                        nCode = 1502;
                        myInterface.SendCmd(ref nCode, null, 0, 0, 3000);
                    }

                    nCode = 1013;
                    myInterface.SendCmd(ref nCode, null, 0, 0, 1000);
                }

            }

            else
            {
                pCommandBuff = null;
                return -2;
            }

            pCommandBuff = null;
            dwTableCount = num;

            // Returns 1 once the data transfer succeeded, whatever commands 110, 1502 and 1013
            // replied.
            return 1;
        }
        //Batch remove records
        //dwMachineNumber: [ in] The device number
        //sTime: [ in] Start time, with the date format ( Datetime. ToString ())
        //eTime: [ in] The end time, date format ( Datetime. ToString ())
        public bool DeleteAttlogBetweenTheDate(Int32 dwMachineNumber, string sTime, string eTime)
        {
            int Year, Month, Day, Hour, Minute, Seconds;
            int EYear, EMonth, EDay, EHour, EMinute, ESeconds;
            int result;

            // The failure code is kept in m_LastError because this method only returns a bool.
            if (Connected == false)
            {
                m_LastError = (-1);
                return (false);
            }
            DateTime t1 = default(DateTime);
            // A blank or whitespace sTime leaves t1 at DateTime's default, 00:00:00 on 1 January
            // of year 1. Convert.ToDateTime parses with the current culture and throws
            // FormatException on text it cannot read.
            if (sTime.Trim() != "")
            {
                t1 = System.Convert.ToDateTime(sTime);
            }
            Year = t1.Year;
            Month = t1.Month;
            Day = t1.Day;
            Hour = t1.Hour;
            Minute = t1.Minute;
            Seconds = t1.Second;
            DateTime t2 = default(DateTime);
            // The end time follows the same rule, so a blank eTime also becomes year 1.
            if (eTime.Trim() != "")
            {
                t2 = System.Convert.ToDateTime(eTime);
            }
            EYear = t2.Year;
            EMonth = t2.Month;
            EDay = t2.Day;
            EHour = t2.Hour;
            EMinute = t2.Minute;
            ESeconds = t2.Second;

            // When m_IsUserDeviceDataAPI is positive, deletion goes through the generic table API;
            // otherwise the twelve date parts go to Z_DeleteAttlogBetweenTheDate.
            if (m_IsUserDeviceDataAPI > 0)
            {
                // The TmTime fields keep months as 1-12 and years in full, just as DateTime gives
                // them, and the DateTime constructors below read them back the same way.
                TmTime time1 = default(TmTime);
                TmTime time2 = default(TmTime);

                time1.tm_year = Year;
                time1.tm_mon = Month;
                time1.tm_mday = Day;
                time1.tm_hour = Hour;
                time1.tm_min = Minute;
                time1.tm_sec = Seconds;

                time2.tm_year = EYear;
                time2.tm_mon = EMonth;
                time2.tm_mday = EDay;
                time2.tm_hour = EHour;

                DateTime dt1 = new DateTime(time1.tm_year, time1.tm_mon, time1.tm_mday, time1.tm_hour, time1.tm_min, time1.tm_sec);
                // The assignments inside the argument list fill time2's minute and second fields
                // and pass the same values to the constructor.
                DateTime dt2 = new DateTime(time2.tm_year = EYear, time2.tm_mon = EMonth, time2.tm_mday = EDay, time2.tm_hour = EHour, time2.tm_min = EMinute, time2.tm_sec = ESeconds);

                // Both bounds go through EncodeTime and use strict comparisons, so records stamped
                // exactly at sTime or eTime are not matched.
                string strDataValue = "[And create_time>'" + EncodeTime(dt1) + "']" + "[And create_time<'" + EncodeTime(dt2) + "']";

                // The filter is applied to the "transaction" table, with an empty third argument.
                result = Z_DeleteDeviceData("transaction", strDataValue, "");
                // Any non-negative result counts as success and is stored as 1; a negative result
                // is kept as the error code.
                if (result >= 0)
                {
                    m_LastError = 1;
                }
                else
                {
                    m_LastError = result;
                }
                return (m_LastError == 1);
            }

            // This path reports success only when the call returns exactly 1; any other value
            // stays in m_LastError.
            m_LastError = Z_DeleteAttlogBetweenTheDate(Year, Month, Day, Hour, Minute, Seconds, EYear, EMonth, EDay, EHour, EMinute, ESeconds);

            return (m_LastError == 1);
        }
    }
}
