/*
 * Decodes realtime event packets from a connected device and raises the matching .NET events; it
 * also loads a firmware file and reads device options. readcallback takes an event kind and a
 * payload length, copies the payload from after an 8-byte header, and chooses field offsets from
 * Is_TFTMachine and m_PINWidth, so changing those fields changes how later packets are read.
 * LoadFirmware reads a text file of header and numbered data records, normalises the file's
 * version string with ConvertMonth before comparing it, and keeps the image only if in_chksum
 * matches the stored checksum. ReadOption sends an option name with retries, and getIntOption
 * turns its text into a number.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace TalleVik
{
    public partial class CZKEUEMNetClass
    {
        /// <summary>
        /// ihand selects the event kind and eventtype carries the payload length. Each kind checks
        /// its own handler and reads fixed offsets from the payload. Kinds with no case are
        /// ignored, and the method returns 0 on every path.
        /// </summary>
        private int readcallback(int ihand, int eventtype, byte[] readbuffer)
        {
            // Stays 0 unless the device reports work-code support and the bytes can be read.
            int workCode = 0;
            // Receives the PIN text for the extended enroll event; 25 bytes bounds how many PIN
            // bytes can be copied into it.
            byte[] pinBuffer = new byte[25];
            // The payload must fit after the 8-byte header. For example, a 48-byte readbuffer
            // allows an eventtype of up to 40, and 41 returns at once.
            if (readbuffer == null || eventtype < 0 || eventtype > readbuffer.Length - 8)
            {
                return 0;
            }
            // Payload offsets below count from 0 at readbuffer[8].
            byte[] data = new byte[eventtype];
            Array.Copy(readbuffer, 8, data, 0, eventtype);

            switch (ihand)
            {
                // Attendance record. TFT machines send a text user id, a 5-character PIN width
                // sends a 2-byte id, and any other width sends a 4-byte id.
                case 1:
                    if (Is_TFTMachine == 1)
                    {
                        if (m_SupportWorkCode > 0)
                        {
                            try
                            {
                                // Reads payload bytes 32..35. A shorter payload makes BitConverter
                                // throw, and the nested catches then leave workCode at 0.
                                workCode = BitConverter.ToInt32(data, 32);
                            }
                            catch
                            {
                                try
                                {
                                    workCode = BitConverter.ToInt32(data, 32);
                                }
                                catch
                                {
                                    workCode = 0;
                                }
                            }
                        }
                        else
                        {
                            workCode = 0;
                        }

                        if (onAttTransactionEx != null)
                        {
                            // The user id is the first 36 bytes as ASCII, cut at the first NUL.
                            // Text that is not a number leaves enrollId at 0, because TryParse
                            // writes 0 on failure.
                            string userId = Encoding.ASCII.GetString(data, 0, 36);
                            if (userId.IndexOf("\0") != -1)
                            {
                                userId = userId.Remove(userId.IndexOf("\0"));
                            }
                            uint enrollId;
                            uint.TryParse(userId, out enrollId);
                            // A status byte above 127 is reported as two zeros. Otherwise it is
                            // split into its top bit and its low seven bits.
                            if (data[25] < 0 || data[25] > 127)
                            {
                                // Bytes 26..31 carry the year, month, day, hour, minute and
                                // second, and 2000 is added to the year byte, so a byte of 24
                                // gives 2024.
                                onAttTransactionEx(this, enrollId, 0, 0, data[24], data[26] + 2000, data[27], data[28], data[29], data[30], data[31], workCode);
                            }
                            else
                            {
                                onAttTransactionEx(this, enrollId, data[25] >> 7 & 1, data[25] & 127, data[24], data[26] + 2000, data[27], data[28], data[29], data[30], data[31], workCode);
                            }
                        }

                        // The job-costing layout needs at least 69 bytes, because its last text
                        // field ends at byte 68.
                        if (data.Length > 68 && onJobCostingTransactionEx != null)
                        {
                            Encoding ascii = Encoding.ASCII;
                            uint jobUserId = 0u;
                            // The same 36-byte user id is parsed again, and an empty id becomes
                            // "0" so it parses as 0.
                            string field = ascii.GetString(data, 0, 36);
                            if (field.IndexOf("\0") != -1)
                            {
                                field = field.Remove(field.IndexOf("\0"));
                            }
                            if (field == "")
                            {
                                field = "0";
                            }
                            uint.TryParse(field, out jobUserId);
                            // Two little-endian ints follow the user id, at bytes 36..39 and
                            // 40..43.
                            int jobNumber2 = BitConverter.ToInt32(data, 36);
                            int jobNumber3 = BitConverter.ToInt32(data, 40);
                            // An 8-character number at byte 44. Empty text becomes "0", but other
                            // text that is not a number makes long.Parse throw out of this
                            // callback.
                            field = ascii.GetString(data, 44, 8);
                            if (field.IndexOf("\0") != -1)
                            {
                                field = field.Remove(field.IndexOf("\0"));
                            }
                            if (field == "")
                            {
                                field = "0";
                            }
                            long jobText1 = long.Parse(field);
                            // A 12-character number at byte 52, read the same way as the previous
                            // field.
                            field = ascii.GetString(data, 52, 12);
                            if (field.IndexOf("\0") != -1)
                            {
                                field = field.Remove(field.IndexOf("\0"));
                            }
                            if (field == "")
                            {
                                field = "0";
                            }
                            long jobText2 = long.Parse(field);
                            // A 5-character number at byte 64, parsed with int.Parse. Non-numeric
                            // text throws here as well.
                            field = ascii.GetString(data, 64, 5);
                            if (field.IndexOf("\0") != -1)
                            {
                                field = field.Remove(field.IndexOf("\0"));
                            }
                            if (field == "")
                            {
                                field = "0";
                            }
                            int jobNumber1 = int.Parse(field);
                            int verifyMethod = 0;
                            // Status values from 10 to 70 give 0 and all others give 1. For
                            // example, 15 gives 0 and 5 gives 1.
                            if (data[25] < 10 || data[25] > 70)
                            {
                                verifyMethod = 1;
                            }
                            onJobCostingTransactionEx(this, jobUserId, verifyMethod, data[25], data[24], data[26] + 2000, data[27], data[28], data[29], data[30], data[31], jobText1.ToString(), jobText2.ToString(), jobNumber1, jobNumber2, jobNumber3);
                        }
                    }
                    else if (m_PINWidth == 5)
                    {
                        if (m_SupportWorkCode > 0)
                        {
                            // Work code at bytes 10..13. Unlike the other layouts there is no
                            // catch here, so a payload shorter than 14 bytes throws.
                            workCode = BitConverter.ToInt32(data, 10);
                        }
                        else
                        {
                            workCode = 0;
                        }

                        // The status byte is split into its high and low nibbles, so 33 (0x21)
                        // gives 2 and 1. A value above 127 is reported as two zeros.
                        if (data[3] < 0 || data[3] > 127)
                        {
                            if (onAttTransactionEx != null)
                            {
                                // The extended event is stamped with the local clock, while the
                                // plain event below uses the packet's bytes 4..9 with 2000 added
                                // to the year.
                                onAttTransactionEx(this, BitConverter.ToUInt16(data, 0), 0, 0, data[2], DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second, workCode);
                            }
                            if (onAttTransaction != null)
                            {
                                onAttTransaction(this, BitConverter.ToUInt16(data, 0), 0, 0, data[2], data[4] + 2000, data[5], data[6], data[7], data[8], data[9]);
                            }
                        }
                        else
                        {
                            if (onAttTransactionEx != null)
                            {
                                onAttTransactionEx(this, BitConverter.ToUInt16(data, 0), data[3] >> 4, data[3] & 15, data[2], DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second, workCode);
                            }
                            if (onAttTransaction != null)
                            {
                                onAttTransaction(this, BitConverter.ToUInt16(data, 0), data[3] >> 4, data[3] & 15, data[2], data[4] + 2000, data[5], data[6], data[7], data[8], data[9]);
                            }
                        }
                    }
                    else
                    {
                        if (m_SupportWorkCode > 0)
                        {
                            try
                            {
                                // Four-byte-id layout: the work code is read at bytes 12..15, then
                                // at 32..35 if that read throws, and finally falls back to 0.
                                workCode = BitConverter.ToInt32(data, 12);
                            }
                            catch
                            {
                                try
                                {
                                    workCode = BitConverter.ToInt32(data, 32);
                                }
                                catch
                                {
                                    workCode = 0;
                                }
                            }
                        }
                        else
                        {
                            workCode = 0;
                        }

                        // Status sits at byte 5 and uses the same nibble split as the 2-byte-id
                        // layout. The packet time is at bytes 6..11.
                        if (data[5] < 0 || data[5] > 127)
                        {
                            if (onAttTransactionEx != null)
                            {
                                onAttTransactionEx(this, BitConverter.ToUInt32(data, 0), 0, 0, data[4], DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second, workCode);
                            }
                            if (onAttTransaction != null)
                            {
                                onAttTransaction(this, BitConverter.ToUInt32(data, 0), 0, 0, data[4], data[6] + 2000, data[7], data[8], data[9], data[10], data[11]);
                            }
                        }
                        else
                        {
                            if (onAttTransactionEx != null)
                            {
                                onAttTransactionEx(this, BitConverter.ToUInt32(data, 0), data[5] >> 4, data[5] & 15, data[4], DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second, workCode);
                            }
                            if (onAttTransaction != null)
                            {
                                onAttTransaction(this, BitConverter.ToUInt32(data, 0), data[5] >> 4, data[5] & 15, data[4], data[6] + 2000, data[7], data[8], data[9], data[10], data[11]);
                            }
                        }
                    }
                    break;

                // Raised with no payload fields.
                case 2:
                    if (onFinger != null)
                    {
                        onFinger(this);
                    }
                    break;

                case 4:
                    // New-user layout: the id is at byte 0, privilege at byte 2, a 5-byte password
                    // at bytes 3..7 and an 8-byte card number at bytes 8..15. Bytes in the larger
                    // arrays that are not copied stay zero.
                    if (onNewUser != null)
                    {
                        byte[] password = new byte[10];
                        byte[] cardNumber = new byte[9];
                        byte[] privilege = new byte[1];
                        Array.Copy(data, 2, privilege, 0, 1);
                        Array.Copy(data, 3, password, 0, 5);
                        Array.Copy(data, 8, cardNumber, 0, 8);
                        // The PIN width decides whether the id is read as 2 or 4 bytes.
                        if (m_PINWidth == 5)
                        {
                            onNewUser(this, BitConverter.ToUInt16(data, 0), cardNumber, password, privilege);
                        }
                        else
                        {
                            onNewUser(this, BitConverter.ToUInt32(data, 0), cardNumber, password, privilege);
                        }
                    }
                    break;

                case 8:
                    if (onEnrollFinger != null)
                    {
                        // Passed to the handlers as the template argument. Only in the 5-width
                        // case does it receive anything: the 4 bytes of the length read from the
                        // packet.
                        byte[] template = new byte[1024];
                        int templateLength = 0;
                        if (m_PINWidth <= 9)
                        {
                            if (m_PINWidth == 5)
                            {
                                // A 2-byte payload in the 5-width layout raises no plain enroll
                                // event.
                                if (eventtype != 2)
                                {
                                    // Reads a 16-bit length from bytes 1..2 and stores its bytes
                                    // at the start of template.
                                    templateLength = BitConverter.ToInt16(data, 1);
                                    Array.Copy(BitConverter.GetBytes(templateLength), 0, template, 0, BitConverter.GetBytes(templateLength).Length);
                                    if (onEnrollFinger != null)
                                    {
                                        onEnrollFinger(this, BitConverter.ToUInt16(data, 2), data[6], BitConverter.ToUInt16(data, 0), templateLength, template);
                                    }
                                }
                            }
                            else if (m_PINWidth == 9 && onEnrollFinger != null)
                            {
                                onEnrollFinger(this, BitConverter.ToUInt16(data, 1), data[8], BitConverter.ToUInt16(data, 0), data[1], template);
                            }

                            if (Is_TFTMachine == 1 && onEnrollFingerEx != null)
                            {
                                // The PIN is copied from byte 4, m_PINWidth bytes long, decoded
                                // with the system code page, and has its NULs removed.
                                Array.Copy(data, 4, pinBuffer, 0, m_PINWidth);
                                string enrollNumber = Encoding.Default.GetString(pinBuffer).Replace("\0", "");
                                onEnrollFingerEx(this, enrollNumber, data[6], BitConverter.ToUInt16(data, 0), data[1], template);
                            }
                        }
                        else if (Is_TFTMachine == 1 && onEnrollFingerEx != null)
                        {
                            Array.Copy(data, 4, pinBuffer, 0, m_PINWidth);
                            string enrollNumber = Encoding.Default.GetString(pinBuffer).Replace("\0", "");
                            // With PINs wider than 9, the byte after the PIN (index m_PINWidth +
                            // 4) is passed where the narrower layouts pass byte 6.
                            onEnrollFingerEx(this, enrollNumber, data[m_PINWidth + 4], BitConverter.ToUInt16(data, 0), data[1], template);
                        }

                        // Set after every enroll packet that has a handler attached, whatever the
                        // branch above.
                        m_NeedRefresh = true;
                    }
                    break;

                case 16:
                    if (onKeyPress != null)
                    {
                        onKeyPress(this, new _IZKEMEvents_OnKeyPressEvent(data[0]));
                    }
                    break;

                case 128:
                    if (onVerify != null)
                    {
                        int userId = 0;
                        int matchedUserId = 0;
                        // The id is a little-endian int at bytes 0..3. The second argument repeats
                        // it only when it is positive, so -1 is reported as (-1, 0).
                        userId = BitConverter.ToInt32(data, 0);
                        if (userId > 0)
                        {
                            matchedUserId = userId;
                        }
                        onVerify(this, userId, matchedUserId);
                    }
                    break;

                case 256:
                    if (onFingerFeature != null)
                    {
                        onFingerFeature(this, new _IZKEMEvents_OnFingerFeatureEvent(data[0]));
                    }
                    break;

                case 512:
                    // Both door and alarm handlers must be attached; if either is missing, the
                    // packet is dropped.
                    if (onDoor != null && onAlarm != null)
                    {
                        // A 4-byte payload: code 53 goes to the door event, and every other code
                        // goes to the alarm event with zero extra fields.
                        if (eventtype == 4)
                        {
                            if (data[0] == 55)
                            {
                                onAlarm(this, new _IZKEMEvents_OnAlarmEvent(data[0], 0u, 0));
                            }
                            else if (data[0] == 53)
                            {
                                onDoor(this, new _IZKEMEvents_OnDoorEvent(data[0]));
                            }
                            else if (data[0] == 58)
                            {
                                onAlarm(this, new _IZKEMEvents_OnAlarmEvent(data[0], 0u, 0));
                            }
                            else if (data[0] == 59)
                            {
                                onAlarm(this, new _IZKEMEvents_OnAlarmEvent(data[0], 0u, 0));
                            }
                            else
                            {
                                onAlarm(this, new _IZKEMEvents_OnAlarmEvent(data[0], 0u, 0));
                            }
                        }
                        else if (eventtype == 8)
                        {
                            // An 8-byte payload: code 54 raises a door event carrying the int at
                            // bytes 4..7, and every other code raises an alarm.
                            if (data[0] == 54)
                            {
                                onDoor(this, new _IZKEMEvents_OnDoorEvent(BitConverter.ToInt32(data, 4)));
                            }
                            else if (data[0] == 58)
                            {
                                onAlarm(this, new _IZKEMEvents_OnAlarmEvent(data[0], 0u, 0));
                            }
                            else if (data[0] == 59)
                            {
                                onAlarm(this, new _IZKEMEvents_OnAlarmEvent(data[0], 0u, 0));
                            }
                            else
                            {
                                onAlarm(this, new _IZKEMEvents_OnAlarmEvent(data[0], 0u, 0));
                            }
                        }
                        else if ((eventtype == 12 || eventtype == 16) && (ushort)BitConverter.ToInt16(data, 0) == 65535)
                        {
                            onAlarm(this, new _IZKEMEvents_OnAlarmEvent(BitConverter.ToInt16(data, 1) & 65535, BitConverter.ToUInt32(data, 1) >> 16, BitConverter.ToInt32(data, 2)));
                        }
                    }
                    break;

                case 600:
                    // Layout: a 2-byte id followed by eventtype - 2 bytes of data. Payloads
                    // shorter than 2 bytes are skipped.
                    if (onIsInvalidUser != null && eventtype >= 2)
                    {
                        byte[] templateData = new byte[eventtype - 2];
                        Array.Copy(data, 2, templateData, 0, eventtype - 2);
                        onIsInvalidUser(this, BitConverter.ToUInt16(data, 0), templateData);
                    }
                    break;

                case 1024:
                    // The first 4 bytes are stored in ENVENT_CardNumver and HIDEvent is set, even
                    // when no handler is attached.
                    Array.Copy(data, ENVENT_CardNumver, 4);
                    HIDEvent = 1;
                    if (onHIDNum != null)
                    {
                        onHIDNum(this, new _IZKEMEvents_OnHIDNumEvent(BitConverter.ToUInt32(data, 0)));
                    }
                    break;

                case 2048:
                    if (onWriteCard != null)
                    {
                        // PINs wider than 5 read the first field as a 4-byte value from byte 1;
                        // narrower PINs read 2 bytes from byte 2.
                        if (m_PINWidth > 5)
                        {
                            onWriteCard(this, new _IZKEMEvents_OnWriteCardEvent(BitConverter.ToUInt32(data, 1), BitConverter.ToUInt16(data, 0), BitConverter.ToUInt16(data, 1)));
                        }
                        else
                        {
                            onWriteCard(this, new _IZKEMEvents_OnWriteCardEvent(BitConverter.ToUInt16(data, 2), BitConverter.ToUInt16(data, 0), BitConverter.ToUInt16(data, 1)));
                        }
                    }
                    break;

                case 4096:
                    if (onEmptyCard != null)
                    {
                        onEmptyCard(this, new _IZKEMEvents_OnEmptyCardEvent(BitConverter.ToUInt16(data, 0)));
                    }
                    break;

                case 8192:
                    if (onDeleteTemplate != null)
                    {
                        onDeleteTemplate(this, BitConverter.ToUInt32(data, 0), data[4]);
                    }
                    break;

                case 16384:
                    if (onEnterMenu != null)
                    {
                        char[] menuChars = new char[9];
                        // Array.Copy widens each byte to the char with the same code, so the
                        // string is always 9 characters and keeps any NULs.
                        Array.Copy(data, 0, menuChars, 0, 9);
                        string menu = new string(menuChars);
                        onEnterMenu(this, menu);
                    }
                    break;

                case 32768:
                    if (onEventNum != null)
                    {
                        onEventNum(this, BitConverter.ToInt32(data, 0));
                    }
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Reads the file in 400-byte records, each starting with a key. Version headers may stop
        /// the read early. A "FirmwareLength=" header and a second header, whose prefix comes from
        /// f.bk(), must both appear before any "DataN=" records. The image is returned only when
        /// the decoded length equals the declared length and the checksum matches; otherwise null.
        /// firmwareLength is updated through ref whenever the length header is read.
        /// </summary>
        private byte[] LoadFirmware(string FileName, byte[] firmwareVersion, ref int firmwareLength)
        {
            byte[] buffer = new byte[4000];
            string dataKey = "";
            string fileVersion = "";
            int headerCount = 0;
            int dataIndex = 0;
            int checksum = 0;
            int loadedLength = 0;
            byte[] firmware = new byte[0];
            // FileMode.Open throws if the file does not exist. The using block closes the stream
            // on every exit.
            using (FileStream fileStream = new FileStream(FileName, FileMode.Open))
            if (fileStream != null)
            {
                // Data records must arrive in order Data0=, Data1=, and so on; a record with any
                // other number is skipped.
                dataKey = "Data" + dataIndex.ToString() + "=";
                while (fileStream.Read(buffer, 0, 400) > 0)
                {
                    // Version headers count only before the length or checksum headers. The
                    // version bytes fill the caller's firmwareVersion array whatever happens next.
                    if (headerCount <= 0 && Encoding.Default.GetString(buffer).StartsWith("FirmwareVersion="))
                    {
                        byte[] bytes = Encoding.Default.GetBytes("FirmwareVersion=");
                        Array.Copy(buffer, bytes.Length, firmwareVersion, 0, firmwareVersion.Length);
                        // A device whose DeviceType is 1 stops at this header kind, and a file
                        // version that differs from version after conversion also stops the read.
                        if (DeviceType == 1)
                        {
                            break;
                        }
                        fileVersion = Encoding.Default.GetString(firmwareVersion);
                        ConvertMonth(ref fileVersion);
                        if (fileVersion != version)
                        {
                            break;
                        }
                    }
                    else if (headerCount <= 0 && Encoding.Default.GetString(buffer).StartsWith("ZEM200_FirmwareVersion="))
                    {
                        byte[] bytes = Encoding.Default.GetBytes("ZEM200_FirmwareVersion=");
                        Array.Copy(buffer, bytes.Length, firmwareVersion, 0, firmwareVersion.Length);
                        // The same checks for the ZEM200 header kind, except that DeviceType 0 is
                        // the one that stops.
                        if (DeviceType == 0)
                        {
                            break;
                        }
                        fileVersion = Encoding.Default.GetString(firmwareVersion);
                        ConvertMonth(ref fileVersion);
                        if (fileVersion != version)
                        {
                            break;
                        }
                    }
                    else if (Encoding.Default.GetString(buffer).StartsWith("FirmwareLength="))
                    {
                        firmwareLength = ReadHeaderNumber(buffer, "FirmwareLength=".Length);
                        // The extra 4000 bytes give room beyond the declared length for the
                        // decoder's output.
                        firmware = new byte[4000 + firmwareLength];
                        headerCount++;
                    }
                    else if (Encoding.Default.GetString(buffer).StartsWith(f.bk()))
                    {
                        // The number read here is compared with in_chksum of the loaded image at
                        // the end.
                        checksum = ReadHeaderNumber(buffer, f.bk().Length);
                        headerCount++;
                    }
                    else if (headerCount == 2 && Encoding.Default.GetString(buffer).StartsWith(dataKey))
                    {
                        byte[] line = new byte[buffer.Length - dataKey.Length];
                        Array.Copy(buffer, dataKey.Length, line, 0, line.Length);
                        byte[] target = new byte[firmware.Length - loadedLength];
                        // Decode16 writes into a scratch array sized to the space left. Its return
                        // value is the number of bytes produced, which is appended at
                        // loadedLength.
                        int decoded = Decode16(Encoding.ASCII.GetString(line).ToCharArray(), target);
                        Array.Copy(target, 0, firmware, loadedLength, decoded);
                        loadedLength += decoded;
                        dataKey = "Data" + (++dataIndex).ToString() + "=";
                        if (loadedLength == firmwareLength)
                        {
                            break;
                        }
                    }
                }
                fileStream.Close();
            }

            // A file with no data records, or with a zero declared length, fails the loadedLength
            // > 0 test and returns null.
            if (loadedLength == firmwareLength && loadedLength > 0 && in_chksum(firmware, loadedLength) == checksum)
            {
                return firmware;
            }
            if (firmware != null)
            {
                firmware = null;
            }
            return null;
        }

        /// <summary>
        /// Parses the ASCII digits starting at start and stops at the first non-digit or at the end
        /// of the buffer. For example, "1234\r\n" gives 1234, and no digits gives 0.
        /// </summary>
        private static int ReadHeaderNumber(byte[] buffer, int start)
        {
            int value = 0;
            while (start < buffer.Length && buffer[start] >= (byte)'0' && buffer[start] <= (byte)'9')
            {
                value = value * 10 + (buffer[start] - (byte)'0');
                start++;
            }
            return value;
        }

        /// <summary>
        /// Rewrites a version string that has a month name at index 9 followed by day and year,
        /// producing yyyymmdd at indices 9..16 and dropping everything after. The string needs at
        /// least 20 characters, or the indexing throws.
        /// </summary>
        private void ConvertMonth(ref string s)
        {
            int month = 0;
            // month ends as the index of the first monname entry matching text at index 9, then
            // becomes 1-based. With no match it ends at 12 and becomes 13.
            for (; month < 12; month++)
            {
                if (s.Substring(9).StartsWith(monname[month]))
                {
                    break;
                }
            }
            month++;
            // Example: "ABCDEFGHIMar 15 2011" becomes "ABCDEFGHI2011" at 9..12 and "15" at 15..16.
            // If monname[2] matches "Mar", 13..14 become "03", giving "ABCDEFGHI20110315".
            s = s.Remove(9, 1).Insert(9, s[16].ToString());
            s = s.Remove(10, 1).Insert(10, s[17].ToString());
            s = s.Remove(11, 1).Insert(11, s[18].ToString());
            s = s.Remove(12, 1).Insert(12, s[19].ToString());
            s = s.Remove(15, 1).Insert(15, s[13].ToString());
            s = s.Remove(16, 1).Insert(16, s[14].ToString());
            // Two-digit month text: 3 gives "03", 11 gives "11", and an unmatched name gives "13".
            if (month < 10)
            {
                s = s.Remove(13, 1).Insert(13, "0");
                byte digit = (byte)month;
                s = s.Remove(14, 1).Insert(14, digit.ToString());
            }
            else
            {
                s = s.Remove(13, 1).Insert(13, "1");
                byte digit = (byte)(month - 10);
                s = s.Remove(14, 1).Insert(14, digit.ToString());
            }
            s = s.Remove(17);
        }

        /// <summary>
        /// Sums wCount bytes as 16-bit words read in native byte order, folds carries back into the
        /// low 16 bits, and returns the one's complement. For example, on a little-endian machine
        /// the bytes 01 00 02 00 sum to 3 and give 0xFFFC. Null or empty input returns 0.
        /// </summary>
        private ushort in_chksum(byte[] mem, int wCount)
        {
            if (mem == null || mem.Length == 0)
            {
                return 0;
            }
            uint sum = 0u;
            uint word = 0u;
            // The bytes are copied to unmanaged memory so Marshal.ReadInt16 can read words at any
            // even offset. A wCount larger than mem makes Marshal.Copy throw.
            IntPtr buffer = Marshal.AllocHGlobal(wCount);
            int offset = 0;
            Marshal.Copy(mem, 0, buffer, wCount);
            while (wCount > 1)
            {
                word = (ushort)Marshal.ReadInt16(buffer, offset);
                sum += word;
                offset += 2;
                // Folds once the top bit is set, so the running sum cannot wrap past 32 bits.
                if ((sum & 2147483648u) != 0u)
                {
                    sum = (sum & 65535u) + (sum >> 16);
                }
                wCount -= 2;
            }
            // An odd final byte is added on its own, as the low half of a word.
            if (wCount != 0)
            {
                sum += Marshal.ReadByte(buffer, offset);
            }
            // Repeats the fold, because one fold can itself produce a new carry.
            while (sum >> 16 != 0u)
            {
                sum = (sum & 65535u) + (sum >> 16);
            }
            Marshal.FreeHGlobal(buffer);
            return (ushort)(~sum);
        }

        /**************************************************************************
          * public string ReadOption(string Option)
          * 功   能:從機器上讀取配置信息
          * 參   數:
          * Option[in] 選項
          * 返 回 值:選項對應的字符串格式的值
        / ************************************************************************/
        public string ReadOption(string Option)
        {
            // The name is sent with a NUL after it, since the zero-filled buffer supplies the
            // terminator counted in Option.Length + 1. A name longer than 200 bytes makes
            // Array.Copy throw.
            byte[] buffer = new byte[200];
            ushort command = 11;
            Array.Copy(Encoding.Default.GetBytes(Option), buffer, Option.Length);
            // Up to 5 attempts. reply is reset each time because SendCmd replaces the command code
            // with the reply code.
            for (int retry = 0; retry < 5; retry++)
            {
                ushort reply = command;
                this.myInterface.SendCmd(ref reply, buffer, 200, Option.Length + 1, this.WaitTimeForACommand);
                if (reply == CMD_ACK_OK)
                {
                    // The value is read from the 32 bytes that follow the name and its terminator
                    // in the same buffer, cut at the first NUL and trimmed.
                    string result = Encoding.Default.GetString(buffer, Option.Length + 1, 32);
                    if (result.IndexOf("\0") != -1)
                    {
                        result = result.Remove(result.IndexOf("\0"));
                    }
                    return result.Trim();
                }
            }
            // An empty string means all five attempts failed, and callers such as getIntOption
            // treat it as "no value".
            return "";
        }

        /**************************************************************************
          * public string ReadOption2(string Option)
          * 功   能:從機器上讀取配置信息
          * 參   數:
          * Option[in] 選項
          * 返 回 值:選項對應的字符串格式的值
        / ************************************************************************/
        public string ReadOption2(string Option)
        {
            byte[] buffer = new byte[200];
            ushort command = 11;
            Array.Copy(Encoding.Default.GetBytes(Option), buffer, Option.Length);
            for (int retry = 0; retry < 5; retry++)
            {
                ushort reply = command;
                // Same exchange as ReadOption, but each attempt waits a fixed 8000 instead of
                // WaitTimeForACommand.
                this.myInterface.SendCmd(ref reply, buffer, 200, Option.Length + 1, 8000);
                if (reply == CMD_ACK_OK)
                {
                    string result = Encoding.Default.GetString(buffer, Option.Length + 1, 32);
                    if (result.IndexOf("\0") != -1)
                    {
                        result = result.Remove(result.IndexOf("\0"));
                    }
                    return result.Trim();
                }
            }
            return "";
        }

        private int getIntOption(string cmd, int defaults)
        {
            // Empty text, from an empty value or from five failed attempts, returns defaults.
            // Otherwise Convert.ToInt32 parses it, so "3" gives 3 and non-numeric text throws
            // FormatException.
            string text = ReadOption(cmd);
            if (text == "")
            {
                return defaults;
            }
            return Convert.ToInt32(text);
        }
    }
}
