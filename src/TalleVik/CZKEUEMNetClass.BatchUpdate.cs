/*
 * Manages user and fingerprint records on a connected terminal through commands sent by
 * myInterface.SendCmd, recording each outcome in m_LastError. Template lookup walks a cached raw
 * dump of fixed 6-byte headers, each followed by its payload, and resyncs when a header is
 * implausible. Every user-facing call first maps an external user ID to the terminal's internal
 * PIN with GetPIN1 or SSR_GetPIN1. Z_BeginBatchUpdate must run first; Z_SetUserInfo then queues
 * records instead of sending them, and Z_BatchUpdate packs the queued buffers into one upload and
 * always clears batch state afterwards.
 */
namespace TalleVik
{
    using System;
    using System.Runtime.InteropServices;
    using System.Text;

    public partial class CZKEUEMNetClass
    {
        /// <summary>
        /// Returns -1 when not connected, 1 when a template for the user and finger is found
        /// (payload in TmpData, length in TmpLength, validity in Flag), and 0 otherwise. With no
        /// cached dump it defers entirely to Z_GetUserTmpEx.
        /// </summary>
        private int Z_QueryUserTempEx(int UserID, int FingerIndex, ref int Flag, ref byte[] TmpData, ref int TmpLength)
        {
            int userID = UserID;
            byte[] pinBytes = new byte[MAX_TASK_NAME_LEN];
            TTemplate template = new TTemplate();
            // readLen starts as the 6-byte record header size, and start is where the first header
            // sits in the standard layout.
            int readLen = 6;
            int start = 4;
            if (!this.Connected)
            {
                return -1;
            }
            if (this.TmpSize == 0)
            {
                if (this.Z_GetUserTmpEx(UserID, FingerIndex, ref Flag, TmpData, ref TmpLength))
                {
                    return 1;
                }
                return 0;
            }
            byte[] raw = new byte[Marshal.SizeOf(template)];
            Array.Copy(this.Buffer, start, raw, 0, readLen);
            template = (TTemplate) RawDeserialize(raw, 0, typeof(TTemplate));
            // A finger ID outside 0 to 9 or a validity flag outside 0 to 1 means Buffer does not
            // hold the standard layout, so the walk switches to Buffer_Aux, whose first header
            // sits at 49. From then on, start == 49 marks this alternate layout for the rest of
            // the method.
            if ((template.FingerID < 0) || (template.FingerID > 9) || (template.Valid < 0) || (template.Valid > 1))
            {
                start = 49;
                raw = new byte[Marshal.SizeOf(template)];
                Array.Copy(this.Buffer_Aux, start, raw, 0, readLen);
                template = (TTemplate) RawDeserialize(raw, 0, typeof(TTemplate));
                this.Buffer = this.Buffer_Aux;
                this.TmpSize = template.Size;
            }
            int pin;
            // TFT terminals resolve the internal PIN from the ID's decimal text in the platform
            // default encoding, and other terminals from the integer. An ID with no internal PIN
            // yields 0 here, before any records are scanned.
            if (this.Is_TFTMachine != 0)
            {
                Array.Copy(Encoding.Default.GetBytes(userID.ToString()), pinBytes, userID.ToString().Length);
                pin = this.SSR_GetPIN1(pinBytes);
            }
            else
            {
                pin = this.GetPIN1(UserID);
            }
            if (pin == -1)
            {
                return 0;
            }
            // In quick mode the per-finger value from fingerquicksearch replaces the header walk.
            // A finger index outside 0 to 9 gets -1, and only values above 5 count as present.
            if (this.isfingerquick == 1)
            {
                switch (FingerIndex)
                {
                    case 0:
                        readLen = this.fingerquicksearch.index0;
                        break;

                    case 1:
                        readLen = this.fingerquicksearch.index1;
                        break;

                    case 2:
                        readLen = this.fingerquicksearch.index2;
                        break;

                    case 3:
                        readLen = this.fingerquicksearch.index3;
                        break;

                    case 4:
                        readLen = this.fingerquicksearch.index4;
                        break;

                    case 5:
                        readLen = this.fingerquicksearch.index5;
                        break;

                    case 6:
                        readLen = this.fingerquicksearch.index6;
                        break;

                    case 7:
                        readLen = this.fingerquicksearch.index7;
                        break;

                    case 8:
                        readLen = this.fingerquicksearch.index8;
                        break;

                    case 9:
                        readLen = this.fingerquicksearch.index9;
                        break;

                    default:
                        readLen = -1;
                        break;
                }
                if (readLen > 5)
                {
                    byte[] quick = new byte[Marshal.SizeOf(template)];
                    Array.Copy(RawSerialize(template), quick, Marshal.SizeOf(template));
                    Array.Copy(BitConverter.GetBytes(readLen - 6), quick, readLen - 6);
                    // The payload length is the record size minus its 6-byte header. For example,
                    // a Size of 506 gives 500 bytes.
                    TmpLength = template.Size - 6;
                    if (TmpLength > 0)
                    {
                        Flag = template.Valid;
                        Array.Copy(RawSerialize(template), 6, TmpData, 0, TmpLength);
                    }
                    return 1;
                }
                return 0;
            }
            int offset = 0;
            int count = 0;
            int valid = 0;
            // Each pass compares the current header against the wanted PIN and finger. If it does
            // not match, the pass moves to the next record at start + current Size + offset.
            while ((template != null) && ((uint) BitConverter.ToInt32(RawSerialize(template), 0) > (uint) (this.TmpBuffer + this.TmpSize)))
            {
                // In the alternate layout, the first record's validity flag is remembered, and
                // every later header must carry the same flag to count as plausible.
                if ((start == 49) && (count == 0))
                {
                    valid = template.Valid;
                }
                if ((template.PIN == pin) && (template.FingerID == FingerIndex))
                {
                    raw = new byte[Marshal.SizeOf(template)];
                    Array.Copy(this.Buffer, (start + readLen) - 6, raw, 0, readLen);
                    template = (TTemplate) RawDeserialize(raw, 0, typeof(TTemplate));
                    // After the first record, TmpLength already holds the matched record's Size
                    // (set at the bottom of the loop), so subtracting 6 yields the same payload
                    // length the first-record branch computes.
                    if (offset != 0)
                    {
                        TmpLength -= 6;
                    }
                    else
                    {
                        TmpLength = template.Size - 6;
                    }
                    if (TmpLength != 0)
                    {
                        Flag = template.Valid;
                        template.Template = new byte[TmpLength];
                        // Past the first record in the alternate layout, the payload is read 8
                        // bytes earlier to match the 8 bytes added to offset after every hop.
                        if ((start == 49) && (offset != 0))
                        {
                            Array.Copy(this.Buffer, ((offset + start) + readLen) - 8, template.Template, 0, TmpLength);
                        }
                        else
                        {
                            Array.Copy(this.Buffer, (offset + start) + readLen, template.Template, 0, TmpLength);
                        }
                        TmpData = template.Template;
                    }
                    return 1;
                }
                // Before each hop in the alternate layout after the first record, the next header
                // is checked. Stepping past the end of Buffer, or landing on an all-zero header,
                // ends the search with 0.
                if ((start == 49) && (count > 0))
                {
                    if ((((start + template.Size) + offset) + readLen) >= this.Buffer.Length)
                    {
                        return 0;
                    }
                    raw = new byte[Marshal.SizeOf(template)];
                    Array.Copy(this.Buffer, (start + template.Size) + offset, raw, 0, readLen);
                    TTemplate next = (TTemplate) RawDeserialize(raw, 0, typeof(TTemplate));
                    if ((next.PIN == 0) && (next.Size == 0) && (next.FingerID == 0) && (next.Valid == 0) && (next.Template == null))
                    {
                        return 0;
                    }
                    bool ok = (next.PIN >= 0) && (next.Size > 0) && (next.FingerID >= 0) && (next.FingerID <= 9) && (next.Valid >= 0) && (next.Valid <= 1) && (valid == next.Valid);
                    // On an implausible header the offset backs up by I_FunVoice, then probes
                    // forward from there in steps of 8, 4, 3 and then 2 bytes, up to 600 steps per
                    // size. The first plausible header ends the probing. It is accepted only when
                    // its Size is at least 400, and if nothing is accepted the method returns 0.
                    if (!ok)
                    {
                        offset -= I_FunVoice;
                        int resync = offset;
                        bool found = false;
                        int[] steps = new int[] { 8, 4, 3, 2 };
                        for (int s = 0; (s < steps.Length) && !found; s++)
                        {
                            offset = resync;
                            for (int i = 0; i < 600; i++)
                            {
                                offset += steps[s];
                                if ((((start + template.Size) + offset) + readLen) >= this.Buffer.Length)
                                {
                                    return 0;
                                }
                                raw = new byte[Marshal.SizeOf(template)];
                                Array.Copy(this.Buffer, (start + template.Size) + offset, raw, 0, readLen);
                                next = (TTemplate) RawDeserialize(raw, 0, typeof(TTemplate));
                                if ((next.PIN == 0) && (next.Size == 0) && (next.FingerID == 0) && (next.Valid == 0) && (next.Template == null))
                                {
                                    found = false;
                                    break;
                                }
                                if ((next.PIN >= 0) && (next.Size > 0) && (next.FingerID >= 0) && (next.FingerID <= 9) && (next.Valid >= 0) && (next.Valid <= 1) && (valid == next.Valid))
                                {
                                    found = next.Size >= 400;
                                    break;
                                }
                                found = false;
                            }
                        }
                        if (!found)
                        {
                            return 0;
                        }
                    }
                }
                raw = new byte[Marshal.SizeOf(template)];
                Array.Copy(this.Buffer, (start + template.Size) + offset, raw, 0, readLen);
                // offset accumulates the sizes of the records passed so far. For example, after a
                // 500-byte record at start 4, the next header is read at 504 and offset becomes
                // 500.
                offset += template.Size;
                template = (TTemplate) RawDeserialize(raw, 0, typeof(TTemplate));
                if (offset != 0)
                {
                    TmpLength = template.Size;
                }
                // The alternate layout adds 8 bytes between records, and count tracks how many
                // records have been passed so that the validity check is skipped on the first one.
                if (start == 49)
                {
                    offset += 8;
                    count++;
                }
            }
            return 0;
        }

        /// <summary>
        /// Deletes one finger's template for a user with command 0x13. The 3-byte payload is the
        /// internal PIN, truncated to 2 bytes, followed by the finger index as one byte.
        /// </summary>
        public bool Z_DelUserTmp(int PIN, int FingerIndex)
        {
            ushort command = 0x13;
            byte[] sourceArray = new byte[6];
            int num = 0;
            if (!this.Connected)
            {
                this.m_LastError = -1;
                return false;
            }
            int pin = this.GetPIN1(PIN);
            Array.Copy(BitConverter.GetBytes((ushort) pin), sourceArray, 2);
            Array.Copy(BitConverter.GetBytes((ushort) this.GetPIN1(PIN)), sourceArray, 2);
            byte[] bytes = sourceArray;
            int index = 2;
            bytes[index] = (byte) FingerIndex;
            num = this.myInterface.SendCmd(ref command, sourceArray, 0, 3, 0xfa0 + this.WaitTimeForACommand);
            // Reply 0x7d1 with a result of 2 sets m_LastError to 0, any other reply besides 0x7d0
            // gives -2, and 0x7d0 alone is success.
            if ((command == 0x7d1) && (num == 2))
            {
                this.m_LastError = 0;
                return false;
            }
            if (command != 0x7d0)
            {
                this.m_LastError = -2;
                return false;
            }
            this.m_LastError = 1;
            return true;
        }

        /// <summary>
        /// Deletes a user and all their data with command 0x12 and a 2-byte internal PIN. It uses a
        /// much larger fixed wait base than template deletion (0x3e80 versus 0xfa0).
        /// </summary>
        public bool Z_DelUser(int PIN)
        {
            ushort command = 0x12;
            int num = 0;
            if (!this.Connected)
            {
                this.m_LastError = -1;
                return false;
            }
            int pin = this.GetPIN1(PIN);
            // Only the low 16 bits of the internal PIN are sent.
            PIN = pin;
            byte[] sourceArray = new byte[2];
            Array.Copy(BitConverter.GetBytes((ushort) PIN), sourceArray, 2);
            num = this.myInterface.SendCmd(ref command, sourceArray, 0, 2, 0x3e80 + this.WaitTimeForACommand);
            if ((command == 0x7d1) && (num == 2))
            {
                this.m_LastError = 0;
                return false;
            }
            if (command == 0x7d0)
            {
                this.m_LastError = 1;
                return true;
            }
            this.m_LastError = -2;
            return false;
        }

        /// <summary>
        /// Writes one user record, or queues it when a batch is open. PIN 0 means the user is
        /// identified by PIN2, and PIN2 0 means by PIN. Returns false with m_LastError set to -1
        /// when not connected, Z_ERROR_LENOVER for oversize PINs, or -2 when the terminal rejects
        /// the record.
        /// </summary>
        public bool Z_SetUserInfo(int PIN, byte[] Name, int Privillege, int Valid, byte[] Password, byte[] Card, int PIN2, int Group, int[] TZs)
        {
            ushort command = 8;
            TUser user = new TUser();
            if (!this.Connected)
            {
                this.m_LastError = -1;
                return false;
            }
            // PIN is stored in 16 bits, so 0xffff (65535) and above are rejected before anything
            // is sent.
            if (PIN >= 0xffff)
            {
                this.m_LastError = Z_ERROR_LENOVER;
                return false;
            }
            // Firmware versions are compared as strings. Versions below the value from
            // StringTable.GetUserInfoVersion use a short record laid out by hand.
            if (string.Compare(this.version, StringTable.GetUserInfoVersion()) < 0)
            {
                // The short record carries only the PIN (2 bytes), name (8 bytes at 2), password
                // (5 bytes at 10), privilege and valid flag. Card, PIN2, group and time zones are
                // not sent on this path.
                byte[] sourceArray = new byte[Marshal.SizeOf(user)];
                Array.Copy(BitConverter.GetBytes(PIN), sourceArray, 2);
                Array.Copy(Name, 0, sourceArray, 2, 8);
                Array.Copy(Password, 0, sourceArray, 10, 5);
                // On older firmware, external privilege levels are remapped as 1→2, 2→6, 3→14 and
                // 4→10, and any other value passes through unchanged. Bit 0 is then set for a
                // disabled user. For example, privilege 1 with Valid 0 becomes 2|1 = 3.
                if (!this.bNewFirmware && (this.m_IsNewFirmware <= 0))
                {
                    if (Privillege == 2)
                    {
                        Privillege = 6;
                    }
                    else if (Privillege == 1)
                    {
                        Privillege = 2;
                    }
                    else if (Privillege == 3)
                    {
                        Privillege = 14;
                    }
                    else if (Privillege == 4)
                    {
                        Privillege = 10;
                    }
                }
                sourceArray[I_FunRS485] = (byte) (Privillege | ((Valid != 0) ? 0 : 1));
                sourceArray[I_FunVoice] = (byte) Valid;
                this.myInterface.SendCmd(ref command, sourceArray, 0, I_MatchSpeed, 4 * this.WaitTimeForACommand);
                if (command != 0x7d0)
                {
                    this.m_LastError = -2;
                    return false;
                }
                // A successful write drops the cached user list so that later lookups re-read it
                // from the terminal.
                if (this.UserBuffer != null)
                {
                    this.UserSize = 0;
                    this.UserBuffer = null;
                    this.UserBufferLen = 0;
                }
                this.m_LastError = 1;
                return true;
            }
            // Lookups by PIN or PIN2 need the cached user list, so it is loaded on first use.
            if ((this.UserBuffer == null) || (this.UserBufferLen == 0))
            {
                this.Z_ReadUserInfo();
            }
            TUser existing = null;
            // With PIN 0, the user is found by PIN2 in the cached list, then among users queued in
            // the current batch. If neither has the user, a free internal ID is requested for that
            // PIN2.
            if (PIN == 0)
            {
                existing = this.SearchPIN2(this.UserBuffer, this.UserSize, PIN2);
                if ((existing == null) && this.IsBatchUpdate)
                {
                    existing = this.SearchPIN2(this.BatchTmpUserInfo, this.BatchTmpSize, PIN2);
                }
                if (existing == null)
                {
                    PIN = this.QueryFreeUserID(PIN2);
                }
                else
                {
                    PIN = existing.PIN;
                }
            }
            else if (PIN2 == 0)
            {
                existing = this.SearchUID(this.UserBuffer, this.UserSize, PIN);
            }
            user.PIN = (ushort) PIN;
            Array.Copy(Name, user.Name, user.Name.Length);
            Array.Copy(Password, user.Password, user.Password.Length);
            if (!this.bNewFirmware && (this.m_IsNewFirmware <= 0))
            {
                if (Privillege == 2)
                {
                    Privillege = 6;
                }
                else if (Privillege == 1)
                {
                    Privillege = 2;
                }
                else if (Privillege == 3)
                {
                    Privillege = 14;
                }
                else if (Privillege == 4)
                {
                    Privillege = 10;
                }
                // Old firmware ORs the disabled bit into the mapped privilege.
                user.Privillege = (byte) (Privillege | ((Valid != 0) ? 0 : 1));
            }
            else
            {
                // Newer firmware uses a different mapping (1→4, 2→8, 3→14, 4→10), and a disabled
                // user gets privilege 1 regardless of level.
                if (Privillege == 2)
                {
                    Privillege = 8;
                }
                else if (Privillege == 1)
                {
                    Privillege = 4;
                }
                else if (Privillege == 3)
                {
                    Privillege = 14;
                }
                else if (Privillege == 4)
                {
                    Privillege = 10;
                }
                user.Privillege = (byte) Privillege;
                if (Valid == 0)
                {
                    user.Privillege = 1;
                }
            }
            user.PIN2 = (uint) PIN2;
            // When the caller gives no PIN2 for an existing user, the stored PIN2 is kept. If that
            // is also 0, the PIN is used: PIN 5 with both PIN2 values at 0 stores PIN2 5.
            if ((PIN2 == 0) && (existing != null))
            {
                user.PIN2 = existing.PIN2;
                if (user.PIN2 == 0)
                {
                    user.PIN2 = (uint) PIN;
                }
            }
            if (Card != null)
            {
                Array.Copy(Card, user.Card, user.Card.Length);
            }
            // The group value is masked with I_FunRS485 before it is narrowed to a byte.
            user.Group = (byte) (Group & I_FunRS485);
            if (TZs != null)
            {
                this.SetUserTZValue(user, TZs);
            }
            // In a batch, new users are also appended to BatchTmpUserInfo after a 4-byte lead.
            // This lets a later PIN 0 call in the same batch find them by PIN2 instead of
            // allocating another ID.
            if (this.IsBatchUpdate)
            {
                if (existing == null)
                {
                    Array.Copy(RawSerialize(user), 0, this.BatchTmpUserInfo, this.BatchTmpSize + 4, Marshal.SizeOf(user));
                    this.BatchTmpSize += Marshal.SizeOf(user);
                }
                // Each queued operation is one opcode byte (the low byte of 2) followed by the
                // serialized user. A user of size S therefore advances UserInfoOpBufLen by S + 1.
                Array.Copy(BitConverter.GetBytes(2), 0, this.UserInfoOpBuf, this.UserInfoOpBufLen, 1);
                Array.Copy(RawSerialize(user), 0, this.UserInfoOpBuf, this.UserInfoOpBufLen + 1, Marshal.SizeOf(user));
                this.UserInfoOpBufLen += Marshal.SizeOf(user) + 1;
                this.m_LastError = 1;
                return true;
            }
            // Outside a batch, the full serialized user is sent at once with command 8, and only
            // reply 0x7d0 counts as success.
            byte[] DestinationArray = new byte[Marshal.SizeOf(user)];
            Array.Copy(RawSerialize(user), DestinationArray, Marshal.SizeOf(user));
            this.myInterface.SendCmd(ref command, DestinationArray, Marshal.SizeOf(user), Marshal.SizeOf(user), 0x7d0 + this.WaitTimeForACommand);
            if (command == 0x7d0)
            {
                this.UserSize = 0;
                this.UserBuffer = null;
                this.UserBufferLen = 0;
                this.m_LastError = 1;
                return true;
            }
            this.m_LastError = -2;
            return false;
        }

        /// <summary>
        /// Opens a batch. Firmware versions below "7.1" by string comparison are refused with -100.
        /// UpdateFlag 1 sets IsForceUpdate, and other values leave it unchanged.
        /// </summary>
        public bool Z_BeginBatchUpdate(int UpdateFlag)
        {
            if (!this.Connected)
            {
                this.m_LastError = -1;
                return false;
            }
            int num = string.Compare(this.version, "7.1");
            if (num < 0)
            {
                this.IsBatchUpdate = false;
                this.m_LastError = -100;
                return false;
            }
            this.IsBatchUpdate = true;
            if (UpdateFlag == 1)
            {
                this.IsForceUpdate = 1;
            }
            this.IsBatchUpdate = true;
            // Each buffer is allocated at capacity (2, 4, 8 and 4 MiB), and its length field is
            // then reset to 0 so that the length serves as the write position for queued data.
            this.TmpOpBufLen = 0x200000;
            this.TmpOpBuf = new byte[this.TmpOpBufLen];
            this.TmpOpBufLen = 0;
            this.UserInfoOpBufLen = 0x400000;
            this.UserInfoOpBuf = new byte[this.UserInfoOpBufLen];
            this.UserInfoOpBufLen = 0;
            this.TmpsBufLen = 0x800000;
            this.TmpsBuf = new byte[this.TmpsBufLen];
            this.TmpsBufLen = 0;
            this.BatchTmpSize = 0x400000;
            this.BatchTmpUserInfo = new byte[this.BatchTmpSize];
            this.BatchTmpSize = 0;
            this.m_LastError = 1;
            return true;
        }

        /// <summary>
        /// Sends everything queued since Z_BeginBatchUpdate and returns true only when every step
        /// is accepted. Unlike the other calls, it does not set m_LastError on transfer outcomes.
        /// </summary>
        public bool Z_BatchUpdate()
        {
            int result = -100;
            if (!this.Connected)
            {
                this.m_LastError = -1;
                return false;
            }
            if (!this.IsBatchUpdate)
            {
                this.m_LastError = -100;
                return false;
            }
            byte[] destinationArray = new byte[MAXSIZE];
            if (destinationArray != null)
            {
                int num = MAXSIZE;
                // The packet is a 12-byte header of three 4-byte lengths followed by the user
                // operations, template operations and template data in that order. For example,
                // lengths 100, 20 and 0 put user operations at bytes 12 to 111 and template
                // operations at 112 to 131, for 132 bytes in all. The total must fit in MAXSIZE or
                // Array.Copy throws.
                Array.Copy(BitConverter.GetBytes(this.UserInfoOpBufLen), 0, destinationArray, 0, 4);
                Array.Copy(BitConverter.GetBytes(this.TmpOpBufLen), 0, destinationArray, 4, 4);
                Array.Copy(BitConverter.GetBytes(this.TmpsBufLen), 0, destinationArray, 8, 4);
                Array.Copy(this.UserInfoOpBuf, 0, destinationArray, 12, this.UserInfoOpBufLen);
                Array.Copy(this.TmpOpBuf, 0, destinationArray, 12 + this.UserInfoOpBufLen, this.TmpOpBufLen);
                Array.Copy(this.TmpsBuf, 0, destinationArray, (12 + this.UserInfoOpBufLen) + this.TmpOpBufLen, this.TmpsBufLen);
                num = ((12 + this.UserInfoOpBufLen) + this.TmpOpBufLen) + this.TmpsBufLen;
                if (num <= 0)
                {
                    result = 4;
                }
                else
                {
                    // The upload runs in a fixed order: command 0x3eb must be accepted, then the
                    // packet is sent as data, then command 0x6e is issued with an 8-byte argument,
                    // and finally 0x3f5 is sent after success. A rejected 0x3eb yields 0, and a
                    // failed send or rejected 0x6e leaves -2.
                    ushort command = 0x3eb;
                    result = -2;
                    this.myInterface.SendCmd(ref command, null, 0, 0, 0x3e8);
                    if (command != 0x7d0)
                    {
                        result = 0;
                    }
                    else if (this.myInterface.ZEMBPRO_SENDDATA(destinationArray, num, 0x9c4))
                    {
                        Array.Copy(BitConverter.GetBytes(12), 0, destinationArray, 0, 4);
                        Array.Copy(BitConverter.GetBytes(0x80000), 0, destinationArray, 4, 4);
                        command = 0x6e;
                        this.myInterface.SendCmd(ref command, destinationArray, MAXSIZE, 8, 0x7530);
                        if (command == 0x7d0)
                        {
                            result = 1;
                            command = 0x3f5;
                            this.myInterface.SendCmd(ref command, null, 0, 0, 0x3e8);
                        }
                    }
                }
            }
            // Batch buffers, the batch flag and the cached user list are always cleared, whatever
            // the outcome, so a failed upload must be rebuilt from Z_BeginBatchUpdate.
            this.TmpOpBuf = null;
            this.TmpOpBufLen = 0;
            this.UserInfoOpBuf = null;
            this.UserInfoOpBufLen = 0;
            this.TmpsBuf = null;
            this.TmpsBufLen = 0;
            this.IsBatchUpdate = false;
            if (this.UserBuffer != null)
            {
                this.UserBuffer = null;
                this.UserBufferLen = 0;
            }
            if (this.BatchTmpUserInfo != null)
            {
                this.BatchTmpUserInfo = null;
                this.BatchTmpSize = 0;
            }
            if (result == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only clears the batch flag, so later Z_SetUserInfo calls send directly. The buffers stay
        /// allocated until the next Z_BeginBatchUpdate replaces them.
        /// </summary>
        public bool Z_CancelBatchUpdate()
        {
            if (this.Connected)
            {
                this.IsBatchUpdate = false;
                this.m_LastError = 1;
                return true;
            }
            this.m_LastError = -1;
            return false;
        }
    }
}
