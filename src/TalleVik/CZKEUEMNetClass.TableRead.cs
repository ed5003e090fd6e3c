/*
 * Requests table rows from a connected device and turns the binary reply into comma-separated
 * text. Z_GetDeviceData looks the table up in the structure text proStruct and builds a request
 * from three parts: the table id with the chosen field indexes, an extra filter block, and a
 * condition block. It sends the request with command 0x2712 through myInterface, and on an
 * acknowledged reply passes the received bytes to BufferToProtocol. BufferToProtocol reads the
 * same structure text and matches the reply's table id and field indexes to field names and type
 * codes. It then rewrites buf as a header line of names followed by one CRLF-terminated line per
 * record. atoi is the digit parser both methods use to take field indexes out of structure values
 * that begin with a type letter.
 */
using System;

namespace TalleVik
{
    public partial class CZKEUEMNetClass
    {
        #region Methods
        /// <summary>
        /// Decodes a reply laid out as: byte 0 the table id, byte 1 the field count n, bytes 2 to
        /// n+1 the field indexes, then records holding those fields in that order. byt is the
        /// structure text, and bufSize is the number of valid bytes in buf. On success buf is
        /// replaced by the text and the number of records is returned. A length that runs past the
        /// unread data returns Z_ERROR_DATA_ERROR and leaves buf as it was.
        /// </summary>
        private int BufferToProtocol(byte[] byt, ref byte[] buf, int bufSize)
        {
            TStrList strList;
            TStrList nameList;
            char[] bufferany;
            byte[] strTablePrefix;
            byte[] strTable;
            byte[] strField;
            byte[] strAddBuf;
            byte[] bufferIn;

            string tmpStr;

            int nFor;
            int nTableCnt;
            int i_tmp;
            int j_tmp;
            int size;
            long val;

            bool isTable;
            int transCount;

            long valLong;
            int paramLen;
            TBuffer drb;


            int totalsize;

            nTableCnt = 0;
            nFor = 0;
            size = 0;
            i_tmp = 0;
            j_tmp = 0;
            valLong = 0;
            paramLen = 0;

            // Appended to the last column of every line; the trailing '\0' is stripped each time,
            // so each line ends in exactly \r\n.
            bufferany = new char[3] { '\r', '\n', '\0' };

            strTablePrefix = new byte[TABLE_STRUCTURE_DATA_LEN];
            strField = new byte[ROW_DATA_LEN];

            strTable = null;
            strField = null;
            bufferIn = null;
            tmpStr = "";

            isTable = false;
            transCount = 0;

            int delpos = 0;

            // strList holds the structure text split into lines. nameList holds the items of one
            // line, and after the table search it keeps the matched table's line, which the field
            // lookup below depends on.
            strList = slCreate("");
            nameList = slCreate("");
            // All output text is gathered here, with totalsize as the running write offset; the
            // final totalsize bytes are copied back into buf.
            drb = createRamBuffer(DATA_BUFFER_SIZE);
            totalsize = 0;
            // A failed helper allocation returns Z_ERROR_NO_MEM before any input is read.
            if (((drb == null) || (strList == null)) || (nameList == null))
            {
                return Z_ERROR_NO_MEM;
            }

            tmpStr = "";
            strTable = new byte[ROW_DATA_LEN];
            if (strTable == null)
            {
                return Z_ERROR_NO_MEM;
            }
            strField = new byte[ROW_DATA_LEN];
            if (strField == null)
            {
                return Z_ERROR_NO_MEM;
            }
            strTablePrefix = new byte[TABLE_STRUCTURE_DATA_LEN];

            // Each structure line is split into items. Item 0 names the table, and its value,
            // parsed as a decimal byte, is the table id compared with buf[0]. A value that is not
            // a number from 0 to 255 makes byte.Parse throw. The loop breaks on the first match so
            // that nameList keeps that line's items.
            slSetLines(ref strList, byt);
            for (i_tmp = 0; i_tmp < strList.count; i_tmp++)
            {

                slSetText(nameList, strList.strs[i_tmp], ",");
                if (slNameAt(nameList, 0, ref tmpStr) > 0)
                {
                    strAddBuf = slValueAt(nameList, 0);
                    if (byte.Parse(System.Text.Encoding.ASCII.GetString(strAddBuf)) == buf[0])
                    {
                        if (tmpStr.StartsWith("transaction"))
                        {
                            transCount++;
                        }
                        isTable = true;
                        break;
                    }
                }
            }

            // No structure line carries the reply's table id.
            if (!isTable)
            {
                return Z_ERROR_DATA_TABLEID_ERROR;
            }

            //Numbers of fields. 
            nTableCnt = buf[1];
            // buf[1] is a byte and can't be negative, so this only rejects a field count of zero.
            if (nTableCnt <= 0)
            {
                return Z_ERROR_DATA_FIELD_COUNT_ERROR;
            }
            // The index list must fit inside the valid bytes; for example, with bufSize 10 at most
            // 8 field indexes are allowed.
            if ((bufSize > buf.Length) || (nTableCnt > bufSize - 2))
            {
                return Z_ERROR_DATA_ERROR;
            }


            // node[k] receives the structure entry for the k-th index in the reply, so node
            // follows reply order, not structure order.
            TDataField[] node = new TDataField[nTableCnt];
            for (i_tmp = 0; i_tmp < nTableCnt; i_tmp++)
            {
                int FieldIndex = buf[2 + i_tmp];
                // The search starts at item 1 because item 0 is the table entry itself.
                for (j_tmp = 1; j_tmp < nameList.count; j_tmp++)
                {
                    if (slNameAt(nameList, j_tmp, ref tmpStr) > 0)
                    {
                        size = 0;
                        strAddBuf = new byte[256];

                        byte[] fieldVal = slValueAt(nameList, j_tmp);
                        // Commas are removed and "\x1" is appended because atoi never reads the
                        // last character. A value such as "i3" becomes "i3\x1" and gives 3, with
                        // the letter skipped as a non-digit.
                        int fieldIndex = atoi(System.Text.Encoding.ASCII.GetString(fieldVal).Replace(",", "") + "\x1");
                        if (fieldIndex == FieldIndex)
                        {
                            TDataField temp = new TDataField();
                            TDataField tmpNode = temp;
                            tmpNode.fieldIndex = atoi(System.Text.Encoding.ASCII.GetString(fieldVal) + "\x1");
                            tmpNode.fieldName = System.Text.Encoding.Default.GetBytes(tmpStr);
                            // The value's first character is the type code that chooses the
                            // decoder in the record loop. fieldType is 1 for a lowercase letter
                            // and 2 for an uppercase one, but the comparisons are strict, so 'a',
                            // 'z', 'A' and 'Z' leave it at its default.
                            tmpNode.fieldChar[0] = fieldVal[0];
                            if (fieldVal[0] > 'a' && fieldVal[0] < 'z')
                            {
                                tmpNode.fieldType = 1;
                            }
                            else if (fieldVal[0] > 'A' && fieldVal[0] < 'Z')
                            {
                                tmpNode.fieldType = 2;
                            }
                            tmpNode.fieldValue = fieldVal;
                            // nFor counts matched indexes. An index with no entry in the line adds
                            // nothing here, and the count check after the loop catches the
                            // shortfall.
                            node[nFor] = tmpNode;

                            nFor++;
                            // Get delete fieldCount
                            if (transCount > 0)
                            {
                                if (System.Text.Encoding.Default.GetString(tmpNode.fieldName).StartsWith("del"))
                                {
                                    transCount++;
                                }
                            }
                            // The header line lists field names separated by commas, with the last
                            // name followed by \r\n instead of a comma.
                            if (i_tmp == nTableCnt - 1)
                            {
                                tmpStr = System.Text.Encoding.ASCII.GetString(tmpNode.fieldName) + System.Text.Encoding.ASCII.GetString(System.Text.Encoding.ASCII.GetBytes(bufferany)).Replace("\0", "");
                                tmpStr = tmpStr.Replace("\0", "");
                                strField = System.Text.Encoding.ASCII.GetBytes(tmpStr);
                                size = strField.Length;
                            }
                            else
                            {
                                tmpStr = System.Text.Encoding.ASCII.GetString(tmpNode.fieldName) + ",";
                                strField = System.Text.Encoding.ASCII.GetBytes(tmpStr);
                                size = strField.Length;
                            }
                            writeBuffer(drb, strField, size, totalsize);
                            totalsize += size;
                            break;
                        }
                    }
                }
            }



            //Judge the info of field whether enough
            if (nTableCnt != nFor)
            {
                return Z_ERROR_DATA_FIELD_COUNT_VARIANCE;
            }
            //Extract Data

            bufferIn = new byte[buf.Length - nFor - 2];
            Array.Copy(buf, nFor + 2, bufferIn, 0, bufferIn.Length);
            bufSize -= nFor + 2;

            // nFor is reused as the record count returned at the end.
            nFor = 0;
            // Each pass decodes one record field by field. bufferIn is shifted after every field,
            // so the next field always starts at bufferIn[0].
            while (bufSize > 0)
            {
                if (bufferIn != null)
                {
                    for (i_tmp = 0; i_tmp < nTableCnt; i_tmp++)
                    {
                        delpos = 0;
                        size = 0;
                        // Fresh zeroed buffers for each field. A type code with no case leaves
                        // strTable all zeros, so that column is written empty and no input bytes
                        // are consumed.
                        strTable = new byte[TABLE_STRUCTURE_DATA_LEN];
                        strField = new byte[ROW_DATA_LEN];
                        strAddBuf = new byte[ROW_DATA_LEN];
                        switch ((char)node[i_tmp].fieldChar[0])
                        {
                            case 'i':
                                {
                                    val = 0;
                                    // Layout is one length byte and then that many value bytes. A
                                    // length of 1 is read as an unsigned byte. Any other length is
                                    // read by ToInt32 in machine byte order; atmp is length+2
                                    // long, so a 2- or 3-byte value is zero-filled to four bytes.
                                    // On a little-endian machine, 02 2C 01 gives 300, which is
                                    // printed as "300".
                                    valLong = bufferIn[0];
                                    // This bound keeps the value bytes inside the unread data; the
                                    // length byte itself accounts for the -1.
                                    if ((valLong > bufSize - 1) || (valLong < 0))
                                    {
                                        return Z_ERROR_DATA_ERROR;
                                    }

                                    byte[] atmp = new byte[valLong + 2];

                                    Array.Copy(bufferIn, 1, atmp, 0, valLong);
                                    if (valLong == 1)
                                    {
                                        val = atmp[0];
                                    }
                                    else
                                    {
                                        val = BitConverter.ToInt32(atmp, 0);
                                    }

                                    bufSize -= (int)valLong + 1;
                                    // The cast to uint prints a negative ToInt32 result as its
                                    // unsigned decimal value.
                                    strTable = System.Text.Encoding.ASCII.GetBytes(((uint)val).ToString());
                                    delpos += (int)valLong + 1;
                                    break;
                                }
                            case 's':
                                {
                                    // Layout is one length byte, then the text bytes, copied raw
                                    // into the zeroed strTable.
                                    valLong = bufferIn[0];
                                    paramLen = (int)valLong;
                                    int bsfbfbd = bufSize;
                                    if ((paramLen > bsfbfbd - 1) || (valLong < 0))
                                    {
                                        return Z_ERROR_DATA_ERROR;
                                    }
                                    Array.Copy(bufferIn, 1, strTable, 0, paramLen);
                                    bufSize -= paramLen + 1;
                                    delpos += paramLen + 1;
                                    break;
                                }
                            case 'S':
                                {
                                    // Layout is a two-byte length in machine byte order, then the
                                    // text. For example, 05 00 on a little-endian machine gives
                                    // paramLen 5, and the field consumes 7 bytes.
                                    if (bufSize < 2)
                                    {
                                        return Z_ERROR_DATA_ERROR;
                                    }

                                    // Only the low two bytes of the four-byte array are filled, so
                                    // ToInt32 yields a length from 0 to 65535.
                                    byte[] tt12 = new byte[4];
                                    Array.Copy(bufferIn, tt12, 2);
                                    paramLen = BitConverter.ToInt32(tt12, 0);
                                    if (paramLen > bufSize - 2 || paramLen < 0)
                                    {
                                        return Z_ERROR_DATA_ERROR;
                                    }
                                    Array.Copy(bufferIn, 2, strTable, 0, paramLen);
                                    bufSize -= paramLen + 2;
                                    delpos += paramLen + 2;
                                    break;
                                }
                            case 'B':
                                {
                                    // Same two-byte length as 'S'. When the high byte is zero, the
                                    // low byte alone is used, which on a little-endian machine
                                    // equals what ToInt32 would return.
                                    if (bufSize < 2)
                                    {
                                        return Z_ERROR_DATA_ERROR;
                                    }

                                    byte[] tmp = new byte[4];
                                    Array.Copy(bufferIn, tmp, 2);
                                    if (tmp[0] == 0 && tmp[1] == 0)
                                    {
                                        paramLen = 0;
                                    }
                                    else if (tmp[1] == 0)
                                    {
                                        paramLen = tmp[0];
                                    }
                                    else
                                    {
                                        paramLen = BitConverter.ToInt32(tmp, 0);
                                    }

                                    if ((paramLen > bufSize - 2) || (paramLen < 0))
                                    {
                                        return Z_ERROR_DATA_ERROR;
                                    }
                                    Array.Copy(bufferIn, 2, strField, 0, paramLen);
                                    // For these four field names, the raw bytes go through
                                    // StringEncode into strTable. Any other binary field is copied
                                    // to the output unchanged.
                                    if (System.Text.Encoding.Default.GetString(node[i_tmp].fieldName) == "Tmp" || System.Text.Encoding.Default.GetString(node[i_tmp].fieldName) == "Fv" || System.Text.Encoding.Default.GetString(node[i_tmp].fieldName) == "Face" || System.Text.Encoding.Default.GetString(node[i_tmp].fieldName) == "Template")
                                    {
                                        StringEncode(ref strTable, System.Text.Encoding.Default.GetString(strField), paramLen);
                                    }
                                    else
                                    {
                                        strTable = strField;
                                    }
                                    bufSize -= (paramLen + 2);
                                    delpos += paramLen + 2;
                                    break;
                                }
                            case 'b':
                                {
                                    // 'b' is the one-length-byte form of 'B', with the same
                                    // handling by field name.
                                    paramLen = bufferIn[0];
                                    if ((paramLen > bufSize - 1) || (paramLen < 0))
                                    {
                                        return Z_ERROR_DATA_ERROR;
                                    }
                                    Array.Copy(bufferIn, 1, strField, 0, paramLen);
                                    if (System.Text.Encoding.Default.GetString(node[i_tmp].fieldName) == "Tmp" || System.Text.Encoding.Default.GetString(node[i_tmp].fieldName) == "Fv" || System.Text.Encoding.Default.GetString(node[i_tmp].fieldName) == "Face" || System.Text.Encoding.Default.GetString(node[i_tmp].fieldName) == "Template")
                                    {
                                        StringEncode(ref strTable, System.Text.Encoding.Default.GetString(strField), paramLen);
                                    }
                                    else
                                    {
                                        strTable = strField;
                                    }
                                    bufSize -= (paramLen + 1);
                                    delpos += paramLen + 1;
                                    break;
                                }
                            case 'L':
                            case 'l':
                                {
                                    // Layout is one length byte, then value bytes read as a signed
                                    // 64-bit integer in machine byte order. atmp is at least eight
                                    // bytes, so shorter values are zero-extended. A length over 8
                                    // passes the bound check, but only its first eight bytes
                                    // affect val.
                                    valLong = bufferIn[0];
                                    val = 0;
                                    if ((valLong > bufSize - 1) || (valLong < 0))
                                    {
                                        return Z_ERROR_DATA_ERROR;
                                    }
                                    byte[] atmp = new byte[Math.Max(valLong, 8)];
                                    Array.Copy(bufferIn, 1, atmp, 0, (int)valLong);
                                    val = BitConverter.ToInt64(atmp, 0);
                                    bufSize -= (int)valLong + 1;
                                    strTable = System.Text.Encoding.ASCII.GetBytes(val.ToString());
                                    delpos += (int)valLong + 1;
                                    break;
                                }
                            default:
                                {
                                    break;
                                }
                        }

                        #region MyRegion

                        // The last column keeps any commas and ends with \r\n. Every other column
                        // has '\0' and commas removed, so a value can't add a column, and then
                        // gets a trailing comma.
                        if (i_tmp == nTableCnt - 1)
                        {
                            tmpStr = System.Text.Encoding.ASCII.GetString(strTable) + System.Text.Encoding.ASCII.GetString(System.Text.Encoding.ASCII.GetBytes(bufferany)).Replace("\0", "");
                            tmpStr = tmpStr.Replace("\0", "");

                            strField = System.Text.Encoding.ASCII.GetBytes(tmpStr);
                            size = strField.Length;
                        }
                        else
                        {
                            tmpStr = System.Text.Encoding.ASCII.GetString(strTable).Replace("\0", "").Replace(",", "") + ",";
                            strField = System.Text.Encoding.ASCII.GetBytes(tmpStr);
                            size = strField.Length;
                        }
                        // Each column is written at totalsize, which then advances by the column's
                        // byte count.
                        writeBuffer(drb, strField, size, totalsize);
                        totalsize += size;

                        // While data remains, the delpos bytes this field consumed are dropped
                        // from the front of bufferIn. When none remains, the field loop ends, even
                        // in the middle of a record.
                        if (bufSize > 0)
                        {
                            byte[] buff = new byte[bufferIn.Length - delpos];
                            Array.Copy(bufferIn, delpos, buff, 0, buff.Length);
                            bufferIn = buff;
                        }
                        else
                        {
                            break;
                        }

                        #endregion
                    }
                }
                else
                {
                    break;
                }
                // Raised once per pass, so a record cut short at the end of the data still counts.
                nFor++;
            }

            // buf becomes a new array of exactly the text length. bufSize is not passed back, so
            // callers use the returned count and buf.Length.
            bufSize = totalsize;
            buf = new byte[bufSize];
            Array.Copy(drb.buffer, buf, bufSize);
            return nFor;
        }
        /// <summary>
        /// Sums the decimal digits of str, skipping every other character instead of stopping at
        /// it, and never reads the last character, which is why callers append "\x1". A leading '-'
        /// negates the result. For example, "-1a2\x1" gives -12. An empty string throws at dst[0].
        /// </summary>
        public static int atoi(string str)
        {
            int tmp;
            int num;
            int i;
            int s;
            int flag = 1;
            num = 0;
            tmp = 0;
            i = 0;
            s = str.Length - 1;
            char[] dst = str.ToCharArray();
            if (dst[0] == '-')
            {
                flag = -1;
                i = 1;
            }
            // i < s stops one short of the final character.
            while (i < s)
            {
                if (dst[i] < '0')
                {
                    i++;
                    continue;
                }
                if (dst[i] > '9')
                {
                    i++;
                    continue;
                }
                // Subtracting 48, the code of '0', turns the digit character into its value.
                tmp = dst[i] - 48;
                num = num * 10 + tmp;
                i++;
            }
            return num * flag;
        }

        /// <summary>
        /// Builds a read request, sends it, and leaves the decoded text in buffer. filter is "*"
        /// for every field, or tab-separated field names. optionsex and options are tab-separated
        /// item lists encoded into the extra filter block and the condition block. Returns -1 when
        /// not connected, -2 when the device does not acknowledge, an error code for bad input, or
        /// BufferToProtocol's record count.
        /// </summary>
        private int Z_GetDeviceData(ref byte[] buffer, int bufferlen, string tablename, string filter, string options, string optionsex)
        {
            byte[] strField;
            int tablePrefix;
            byte[] strTablePrefix;
            string tmpStr, tmpStr1;
            int dataLen, bufLen, bufRealLen, i_tmp, ret, ret1, k, filteroption;
            int curLength;
            ushort command = new ushort();
            TBuffer drb;
            TStrList slTablePrefix;
            TStrList slFields = null;
            TStrList items = null;



            drb = createRamBuffer(DATA_BUFFER_SIZE);
            strTablePrefix = new byte[ROW_DATA_LEN];
            tmpStr = "";
            tmpStr1 = "";
            dataLen = 0;
            filteroption = 0;
            bufLen = 0;
            bufRealLen = 0;
            curLength = 0;
            i_tmp = 0;
            ret = 0;
            ret1 = 0;
            k = 0;
            strField = null;
            slTablePrefix = slCreate("");
            slFields = slCreate("");
            items = slCreate("");
            command = 0;

            // The connection check comes first. buffer and a non-blank filter are then required,
            // and both of those failures report Z_ERROR_NO_MEM.
            if (!Connected) { return -1; }
            if ((buffer == null) || ((filter == null) || (filter.Trim() == "")))
            {
                return Z_ERROR_NO_MEM;
            }
            if (drb == null)
            {
                return Z_ERROR_NO_MEM;
            }
            // The caller's array is replaced by a new one of bufferlen bytes before anything else
            // is done with it.
            buffer = new byte[bufferlen];

            // The rest of the method runs only when PreGetDeviceData sets ret1 to Z_ERROR_NEWMODE.
            // Otherwise ret is returned, or ret1 when ret is negative.
            ret = PreGetDeviceData(buffer, bufferlen, tablename, filter, options, optionsex, ref ret1);

            if (ret1 != Z_ERROR_NEWMODE)
            {
                if (ret < 0)
                    return ret1;
                else
                    return ret;
            }
            tablePrefix = 0;
            // One pass over proStruct finds two lines: the table's line, matched
            // case-insensitively on item 0, and the line whose item 0 is "fileopt". items and
            // slFields are re-filled only until their line is found, so afterwards they hold those
            // lines. The loop stops once both values are non-zero. Without a fileopt line,
            // filteroption stays 0.
            slSetLines(ref slTablePrefix, proStruct);
            for (k = 0; k < slTablePrefix.count; k++)
            {
                if (tablePrefix == 0)
                {
                    slSetText(items, slTablePrefix.strs[k], ",");
                    if (slNameAt(items, 0, ref tmpStr) > 0)
                    {
                        if (tmpStr.Trim().ToLower() == tablename.Trim().ToLower())
                        {
                            string s = new string(System.Text.Encoding.ASCII.GetChars(slValueAt(items, 0))).Replace(",", "");
                            // Commas are removed before int.Parse; a value that is not numeric
                            // throws.
                            tablePrefix = int.Parse(s);
                        }
                    }
                }

                if (filteroption == 0)
                {
                    slSetText(slFields, slTablePrefix.strs[k], ",");
                    if (slNameAt(slFields, 0, ref tmpStr) > 0)
                    {
                        if (tmpStr.Trim() == "fileopt")
                        {
                            // The fileopt value is parsed without removing commas, so it must be a
                            // plain number.
                            filteroption = int.Parse(new string(System.Text.Encoding.ASCII.GetChars(slValueAt(slFields, 0))));
                        }
                    }
                }

                if (tablePrefix != 0 && filteroption != 0)
                {
                    break;
                }
            }

            if (tablePrefix == 0)      // Invalid
            {
                return Z_ERROR_NOTABLE_STRUCT;
            }
            // Only the low byte of the table id goes into the request.
            strTablePrefix[0] = (byte)tablePrefix;

            // Field-list block: byte 0 is the table id, byte 1 the count, then one field-index
            // byte per field. With "*", every item after the table entry is requested in structure
            // order. The count byte is items.count - 1, while bufRealLen counts the items that
            // have a name.
            if (filter == "*")
            {
                strTablePrefix[1] = (byte)(items.count - 1);
                for (int i = 1; i < items.count; i++)
                {
                    tmpStr1 = "";
                    TStrList tempItem = items;
                    int pos = i;
                    if (slNameAt(tempItem, pos, ref tmpStr1) > 0)
                    {
                        byte[] go = slValueAt(items, i);
                        string s1 = new string(System.Text.Encoding.ASCII.GetChars(go));
                        // Only the low byte of each field index is sent.
                        strTablePrefix[i + 1] = (byte)atoi(s1 + "\x1");
                        bufRealLen++;
                    }
                }
            }
            else
            {
                // Otherwise filter names fields separated by tabs, and the first blank name ends
                // the list. k > 0 excludes the table entry at item 0, and any name not found is
                // skipped. The count byte is therefore the number of names that matched.
                TStrList tmpItems = slCreate("=");
                slSetText(tmpItems, filter, "\t");
                bufRealLen = 0;
                for (i_tmp = 0; i_tmp < tmpItems.count; ++i_tmp)
                {
                    tmpStr1 = "";
                    slNameAt(tmpItems, i_tmp, ref tmpStr1);
                    if (tmpStr1.Trim() == "")
                        break;
                    k = slIndexOfName(items, tmpStr1);
                    if (k > 0)
                    {
                        byte[] TempSetItem = slValueAt(items, k);
                        tmpStr1 = new string(System.Text.Encoding.ASCII.GetChars(TempSetItem));
                        strTablePrefix[bufRealLen + 2] = (byte)atoi(tmpStr1 + "\x1");
                        bufRealLen++;
                    }
                }
                strTablePrefix[1] = (byte)bufRealLen;
                tmpItems = null;
            }

            // bufLen is the write offset into drb and grows after each block.
            writeBufferAuto(ref drb, strTablePrefix, bufRealLen + 2, bufLen);
            bufLen += bufRealLen + 2;

            // strTablePrefix is re-zeroed here and reused as scratch space for each later block.
            strTablePrefix = new byte[strTablePrefix.Length];

            // Extra filter block: a blank optionsex writes a single 0 byte, and "NewRecord" writes
            // 01 01. Any other text is encoded only when the structure has a fileopt line;
            // otherwise it is rejected.
            if (optionsex.Trim() == "")
            {
                strTablePrefix[0] = 0;
                writeBufferAuto(ref drb, strTablePrefix, 1, bufLen);
                bufLen += 1;
            }
            else if (optionsex.Trim() == "NewRecord")
            {
                strTablePrefix[0] = 1;
                strTablePrefix[1] = 0x1;
                writeBufferAuto(ref drb, strTablePrefix, 2, bufLen);
                bufLen += 2;
            }
            else if (filteroption != 0)
            {
                int chk = 0;
                int itemsValBufSize = 0;
                byte[] itemsValBuf = new byte[512];
                TStrList itemsEx = slCreate("=");
                // Each item must name a field of the fileopt line. That entry's first character is
                // the type code and its digits give the field index. Each item is encoded as
                // index+1, a length and the value, and all are gathered in itemsValBuf. An unknown
                // name, a missing type, or a type with no encoder sets chk and ends the loop.
                slSetText(itemsEx, optionsex, "\t");
                if (itemsEx.count > 0)
                {
                    for (i_tmp = 0; i_tmp < itemsEx.count; i_tmp++)
                    {
                        string itemsVal = "";
                        int j = 0;

                        byte[] typeBuf = null;
                        int BufSize = 0;
                        int itemsValSize;
                        ulong chk1;
                        itemsValSize = 0;
                        chk1 = 0;
                        tmpStr1 = "";

                        slNameAt(itemsEx, i_tmp, ref tmpStr1);
                        if (tmpStr1 != null)
                        {
                            itemsVal = System.Text.Encoding.Default.GetString(slValueAt(itemsEx, i_tmp));
                            j = slIndexOfName(slFields, tmpStr1);
                            if ((j > 0) && (itemsVal != null))
                            {
                                typeBuf = slValueAt(slFields, j);
                                if (typeBuf == null)
                                {
                                    chk = 1;
                                    break;
                                }
                                BufSize = 0;
                                itemsValSize = 0;
                                chk1 = 0;

                                strTablePrefix = new byte[strTablePrefix.Length];

                                switch ((char)typeBuf[0])
                                {
                                    case 'i':
                                        chk1 = (ulong)long.Parse(itemsVal);
                                        // The value is stored in the fewest leading bytes of
                                        // BitConverter.GetBytes that reach its highest non-zero
                                        // byte, from one to four. For example, 300 is 0x12C with
                                        // bits 8-15 set, giving [index+1, 2, 0x2C, 0x01] on a
                                        // little-endian machine and BufSize 4. Bits above 31 are
                                        // not sent.
                                        if ((chk1 & (ulong)(((long)0xff) << 24)) != 0L)
                                        {
                                            strTablePrefix[0] = (byte)(atoi(System.Text.Encoding.ASCII.GetString(typeBuf) + "\x1") + 1);
                                            strTablePrefix[1] = (byte)4;
                                            Array.Copy(BitConverter.GetBytes(chk1), 0, strTablePrefix, 2, 4);
                                            BufSize = 6;
                                        }
                                        else if ((chk1 & (ulong)(((long)0xff) << 16)) != 0L)
                                        {
                                            strTablePrefix[0] = (byte)(atoi(System.Text.Encoding.ASCII.GetString(typeBuf) + "\x1") + 1);
                                            strTablePrefix[1] = (byte)3;
                                            Array.Copy(BitConverter.GetBytes(chk1), 0, strTablePrefix, 2, 3);
                                            BufSize = 5;
                                        }
                                        else if ((chk1 & (ulong)(((long)0xff) << 8)) != 0L)
                                        {
                                            strTablePrefix[0] = (byte)(atoi(System.Text.Encoding.ASCII.GetString(typeBuf) + "\x1") + 1);
                                            strTablePrefix[1] = (byte)2;
                                            Array.Copy(BitConverter.GetBytes(chk1), 0, strTablePrefix, 2, 2);
                                            BufSize = 4;
                                        }
                                        else
                                        {
                                            strTablePrefix[0] = (byte)(atoi(System.Text.Encoding.ASCII.GetString(typeBuf) + "\x1") + 1);
                                            strTablePrefix[1] = (byte)1;
                                            strTablePrefix[2] = (byte)chk1;
                                            BufSize = 3;
                                        }
                                        break;
                                    // 's' has a one-byte length, while 'S' and 'B' take the low
                                    // two bytes of the length. Lengths count the characters of
                                    // itemsVal, and ASCII encoding writes one byte per character,
                                    // so the counts match the copied bytes.
                                    case 's':
                                        strTablePrefix[0] = (byte)(atoi(System.Text.Encoding.ASCII.GetString(typeBuf) + "\x1") + 1);
                                        strTablePrefix[1] = (byte)itemsVal.Length;
                                        Array.Copy(System.Text.Encoding.ASCII.GetBytes(itemsVal.ToString()), 0, strTablePrefix, 2, itemsVal.Length);
                                        BufSize = itemsVal.Length + 2;
                                        break;
                                    case 'S':
                                        strTablePrefix[0] = (byte)(atoi(System.Text.Encoding.ASCII.GetString(typeBuf) + "\x1") + 1);
                                        itemsValSize = itemsVal.Length;
                                        Array.Copy(BitConverter.GetBytes(itemsValSize), 0, strTablePrefix, 1, 2);
                                        Array.Copy(System.Text.Encoding.ASCII.GetBytes(itemsVal.ToString()), 0, strTablePrefix, 3, itemsValSize);
                                        BufSize = itemsVal.Length + 3;
                                        break;
                                    case 'B':
                                        strTablePrefix[0] = (byte)(atoi(System.Text.Encoding.ASCII.GetString(typeBuf) + "\x1") + 1);
                                        itemsValSize = itemsVal.Length;
                                        Array.Copy(BitConverter.GetBytes(itemsValSize), 0, strTablePrefix, 1, 2);
                                        Array.Copy(System.Text.Encoding.ASCII.GetBytes(itemsVal.ToString()), 0, strTablePrefix, 3, itemsValSize);
                                        BufSize = itemsVal.Length + 3;
                                        break;
                                    case 'b':
                                        {
                                            break;
                                        }
                                    default:
                                        {
                                            break;
                                        }
                                }
                                // 'b' and unknown types leave BufSize at 0, which rejects the
                                // whole optionsex string.
                                if (BufSize <= 0)
                                {
                                    chk = 1;
                                    break;
                                }
                                // Entries are packed back to back, with itemsValBufSize as the
                                // offset of the next one.
                                Array.Copy(strTablePrefix, 0, itemsValBuf, itemsValBufSize, BufSize);
                                itemsValBufSize += BufSize;
                            }
                            else
                            {
                                chk = 1;
                                break;
                            }
                        }
                        else
                        {
                            chk = 1;
                            break;
                        }
                    }
                }
                else
                {
                    chk = 1;
                }
                slFree(itemsEx);
                // The block length is sent as a single byte, so more than 255 bytes of entries is
                // rejected.
                if ((1 == chk) || (itemsValBufSize > 255))
                {
                    return Z_ERROR_INVALID_OPTIONS;
                }

                // The low byte of the int is the length, and the entries follow it.
                writeBufferAuto(ref drb, System.BitConverter.GetBytes(itemsValBufSize), 1, bufLen);
                bufLen += 1;
                writeBufferAuto(ref drb, itemsValBuf, itemsValBufSize, bufLen);
                bufLen += itemsValBufSize;
            }
            else
            {
                return Z_ERROR_INVALID_OPTIONS;
            }

            // Condition block: a single zero byte when options is blank. Otherwise it holds a
            // count byte, one field-index byte per condition, and then each condition value with
            // its own length prefix, in the same order.
            if (options.Trim() == "")
            {
                strTablePrefix[0] = 0;
                // bufLen takes in this last byte after the branches, from drb.bufPtr.
                writeBufferAuto(ref drb, strTablePrefix, 1, bufLen);
            }
            else
            {
                TStrList items1;
                TDataField tmpField;
                items1 = slCreate("=");
                // Each item must name a field in the table's line. An unknown name frees items1
                // and returns Z_ERROR_NOFIELD_INSTRUCT. Items without a name are skipped and are
                // not counted.
                slSetText(items1, options, "\t");
                strField = new byte[ROW_DATA_LEN];

                if (strField == null)
                {
                    return Z_ERROR_NO_MEM;
                }
                strField = new byte[ROW_DATA_LEN];
                TDataField[] items1Node = new TDataField[items1.count];
                bufRealLen = 0;
                for (k = 0; k < items1.count; ++k)
                {
                    tmpStr = "";
                    if (slNameAt(items1, k, ref tmpStr) > 0)
                    {
                        byte[] items1Val = slValueAt(items1, k);
                        i_tmp = slIndexOfName(items, tmpStr);
                        // The slot is first filled from a zeroed strField by RawDeserialize, then
                        // replaced by the built field when the name is found.
                        items1Node[bufRealLen] = (TDataField)RawDeserialize(strField, 0, typeof(TDataField));
                        if (i_tmp > 0)
                        {
                            byte[] items2Val = slValueAt(items, i_tmp);
                            tmpField = new TDataField();
                            // As in BufferToProtocol, the entry's first character is the type code
                            // and atoi of the entry gives the field index.
                            tmpField.fieldIndex = atoi(System.Text.Encoding.ASCII.GetString(items2Val) + "\x1");
                            Array.Copy(System.Text.Encoding.ASCII.GetBytes(tmpStr), tmpField.fieldName, tmpStr.Length);
                            tmpField.fieldChar[0] = items2Val[0];
                            if (items2Val[0] > 'a' && items2Val[0] < 'z')
                            {
                                tmpField.fieldType = 1;
                            }
                            else if (items2Val[0] > 'A' && items2Val[0] < 'Z')
                            {
                                tmpField.fieldType = 2;
                            }
                            Array.Copy(items1Val, tmpField.fieldValue, items1Val.Length);
                            items1Node[bufRealLen] = tmpField;
                            ++bufRealLen;
                        }
                        else
                        {
                            slFree(items1);
                            return Z_ERROR_NOFIELD_INSTRUCT;
                        }
                    }
                }
                slFree(items1);
                strTablePrefix = new byte[strTablePrefix.Length];
                // Count byte, followed by one slot per condition starting at offset 1.
                strTablePrefix[0] = (byte)bufRealLen;
                for (i_tmp = 0; i_tmp < bufRealLen; i_tmp++)
                {
                    // Each copy puts the index's low byte at slot i_tmp+1 and copies as many bytes
                    // as the index has decimal digits. Any extra bytes are overwritten by the next
                    // copy, or, after the last slot, fall outside the bufRealLen + 1 bytes that
                    // are written.
                    Array.Copy(BitConverter.GetBytes(items1Node[i_tmp].fieldIndex), 0, strTablePrefix, i_tmp + 1, items1Node[i_tmp].fieldIndex.ToString().Length);
                }
                writeBufferAuto(ref drb, strTablePrefix, bufRealLen + 1, bufLen);
                bufLen += bufRealLen + 1;
                i_tmp = 0;
                for (i_tmp = 0; i_tmp < bufRealLen; ++i_tmp)
                {
                    int fieldSize = 0;
                    int valueLen = 0;
                    ulong chk = 0;
                    strTablePrefix = new byte[strTablePrefix.Length];
                    // Condition values are encoded by type. 'i' and 'I' get a length byte and 1 to
                    // 4 value bytes chosen as in the filter block. 's' gets a length byte and the
                    // text with '\0' removed. 'S' and 'B' get a two-byte length and the whole
                    // fieldValue array. 'b' and unknown types write nothing and leave fieldSize at
                    // 0.
                    switch ((char)items1Node[i_tmp].fieldChar[0])
                    {
                        case 'I':
                        case 'i':
                            {
                                // Example: "70000" is 0x11170 with bits 16-23 set, so it is
                                // written as 03 70 11 01 on a little-endian machine, with
                                // fieldSize 4.
                                chk = (ulong)long.Parse(System.Text.Encoding.Default.GetString(items1Node[i_tmp].fieldValue));
                                if ((chk & ((ulong)0xff << 24)) != 0L)
                                {
                                    strTablePrefix[0] = 4;
                                    Array.Copy(BitConverter.GetBytes(chk), 0, strTablePrefix, 1, 4);
                                    fieldSize = 5;
                                }
                                else if ((chk & ((ulong)0xff << 16)) != 0L)
                                {
                                    strTablePrefix[0] = 3;
                                    Array.Copy(BitConverter.GetBytes(chk), 0, strTablePrefix, 1, 3);
                                    fieldSize = 4;
                                }
                                else if ((chk & ((ulong)0xff << 8)) != 0L)
                                {
                                    strTablePrefix[0] = 2;
                                    Array.Copy(BitConverter.GetBytes(chk), 0, strTablePrefix, 1, 2);
                                    fieldSize = 3;
                                }
                                else
                                {
                                    strTablePrefix[0] = 1;
                                    strTablePrefix[1] = (byte)chk;
                                    fieldSize = 2;
                                }
                                break;
                            }
                        case 's':
                            {
                                strTablePrefix[0] = (byte)(System.Text.Encoding.Default.GetString(items1Node[i_tmp].fieldValue).Replace("\0", "").Length);
                                TDataField[] tmpSetItemsVal = items1Node;
                                int tmpSetItemsValSize = i_tmp;
                                Array.Copy(tmpSetItemsVal[tmpSetItemsValSize].fieldValue, 0, strTablePrefix, 1, strTablePrefix[0]);
                                fieldSize = strTablePrefix[0] + 1;
                                break;
                            }
                        case 'S':
                            {
                                {
                                    // The length covers the whole fieldValue array, not just the
                                    // text copied into it.
                                    valueLen = items1Node[i_tmp].fieldValue.Length;
                                    Array.Copy(BitConverter.GetBytes(valueLen), strTablePrefix, 2);
                                    Array.Copy(items1Node[i_tmp].fieldValue, 0, strTablePrefix, 2, valueLen);
                                    fieldSize = items1Node[i_tmp].fieldValue.Length + 2;
                                    break;
                                }
                            }
                        case 'B':
                            {
                                valueLen = items1Node[i_tmp].fieldValue.Length;
                                Array.Copy(BitConverter.GetBytes(valueLen), strTablePrefix, 2);
                                Array.Copy(items1Node[i_tmp].fieldValue, 0, strTablePrefix, 2, valueLen);
                                fieldSize = items1Node[i_tmp].fieldValue.Length + 2;
                                break;
                            }
                        case 'b':
                            {
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }
                    // A fieldSize of 0 writes nothing and leaves bufLen unchanged.
                    writeBufferAuto(ref drb, strTablePrefix, fieldSize, bufLen);
                    bufLen += fieldSize;
                }
            }
            bufLen += drb.bufEnd.Length - drb.bufPtr.Length;
            // buffer is enlarged to drb.bufferSize when needed, because the same array is passed
            // to ZEMBPRO_READDATA with drb.bufferSize as its size.
            if (drb.bufferSize > buffer.Length)
            {
                buffer = new byte[drb.bufferSize];
            }
            Array.Copy(drb.buffer, buffer, bufLen);
            curLength = bufLen;
            command = 0x2712;
            writebuffer(drb.buffer, bufLen);
            // The request is the first curLength bytes of buffer, and command is passed by ref.
            // dataLen is the reply length, and the reply is then decoded from the same buffer.
            // command must come back as CMD_ACK_OK.
            dataLen = myInterface.ZEMBPRO_READDATA(ref command, buffer, drb.bufferSize, curLength, BlockSize, MAX_SMS_CONTENT_SIZE * WaitTimeFor1KData);
            if (command != CMD_ACK_OK)
            {
                return -2;
            }
            // A negative dataLen skips decoding and returns ret as set by PreGetDeviceData.
            if (dataLen >= 0)
            {
                ret = BufferToProtocol(proStruct, ref buffer, dataLen);
            }
            return ret;
        }
        #endregion
    }
}
