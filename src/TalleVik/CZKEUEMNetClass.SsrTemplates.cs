/*
 * Deletes a person's fingerprint templates or whole record, reads and writes templates as raw
 * bytes or encoded text, and reads a work-code name from a connected terminal. Each public SSR_
 * method copies the enroll number into a zero-padded 24-byte PIN buffer, calls a private SSR_Z_
 * helper, stores the helper's int result in m_LastError and returns true only when that result is
 * 1. Template writes either go to the device at once through myInterface or, while IsBatchUpdate
 * is set, are appended to the shared TmpOpBuf/TmpsBuf queues. After one template is removed, the
 * other nine finger slots and the user info are checked, and the whole user is deleted when
 * nothing is left.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;


namespace TalleVik
{
    public partial class CZKEUEMNetClass
    {
        #region 读写工作代码
        /// <summary>
        /// Returns -1 when not connected, -2 when the reply code is not 2000, and 1 after copying
        /// the 24-byte Name of the reply into buf and writing a terminator at buf[24], so buf must
        /// hold at least 25 bytes.
        /// </summary>
        private int Z_SSR_GetWorkCode(int Command, byte[] buf)
        {
            TWORKCODE_TFT busArray = new TWORKCODE_TFT();
            // The same buffer carries both the request and the reply: SendCmd overwrites it, and
            // RawDeserialize then reads the TWORKCODE_TFT from offset 0.
            Byte[] bus = new Byte[Marshal.SizeOf(busArray) + 2];
            int recieveInt = 0;
            ushort cmdId = 83;
            if (!Connected) return -1;
            // Command goes out as decimal text rather than as a binary int: Command 5 becomes the
            // single byte '5', zero-padded to 8 bytes.
            String str = Command.ToString();
            byte[] busStr = new Byte[8];
            Array.Copy(System.Text.Encoding.Default.GetBytes(str), busStr, str.Length);
            // The Int64 round trip gives back the same 8 bytes, which land at bus[1..8], so bus[0]
            // stays zero.
            Int64 common = System.BitConverter.ToInt64(busStr, 0);
            Array.Copy(BitConverter.GetBytes(common), 0, bus, 1, 8);

            // cmdId is passed by ref and comes back as the device's reply code, which is the value
            // tested below.
            recieveInt = myInterface.SendCmd(ref cmdId, bus,
                Marshal.SizeOf(busArray) + 2, 10, WaitTimeForACommand);
            if (cmdId == CMD_ACK_OK)
            {
                busArray = (TWORKCODE_TFT)RawDeserialize(bus, 0, typeof(TWORKCODE_TFT));
                Array.Copy(busArray.Name, buf, 24);
                buf[24] = 0;
                return 1;
            }
            return -2;
        }
        #endregion

        /// <summary>
        /// dwBackupNumber selects the action: 12 deletes the whole user, I_STOPBIT deletes finger
        /// slots 0-9, 10 clears the first bytes of the user's tempFid, 0-9 deletes one slot, and
        /// any other value fails with error 4.
        /// </summary>
        public bool SSR_DeleteEnrollData(int dwMachineNumber, string dwEnrollNumber, int dwBackupNumber)
        {
            byte[] buffer3 = new byte[24];
            int PIN = 0;
            // The enroll number must be at most 24 characters or Array.Copy throws; unused
            // trailing bytes stay zero.
            Array.Copy(System.Text.Encoding.Default.GetBytes(dwEnrollNumber), buffer3, dwEnrollNumber.Length);
            if (dwBackupNumber == 12)
            {
                this.m_LastError = this.SSR_Z_DelUser(buffer3);
            }
            else if (dwBackupNumber == CZKEUEMNetClass.I_STOPBIT)
            {
                dwBackupNumber = 0;
                // Results 0 and 1 both let the loop go on, and 1 sets m_NeedRefresh; any other
                // code stops it. When any slot was deleted and the last result is 0, the method
                // still returns true.
                bool deletedAny = false;
                while (dwBackupNumber < 10)
                {
                    this.m_LastError = this.SSR_Z_DelUserTmp(buffer3, dwBackupNumber);
                    if ((this.m_LastError != 1) && (this.m_LastError != 0))
                    {
                        break;
                    }
                    if (this.m_LastError == 1)
                        m_NeedRefresh = true; 
                    deletedAny |= (this.m_LastError == 1);
                    dwBackupNumber++;
                }
                if ((this.m_LastError == 0) && deletedAny)
                    this.m_LastError = 1;
            }
            else if (dwBackupNumber == 10)
            {
                int num2 = 0;
                int num3 = 0;
                byte[] tempFid = new byte[10];

                byte[] buffer4 = new byte[24];
                byte[] tempIWFinfo = new byte[10];

                // Only tempFid is changed before SetUserInfo writes the record back; every other
                // field, including the shared m_Group and m_TZs, is returned as read.
                this.m_LastError = this.SSR_Z_QueryUserInfo(buffer3, buffer4, ref num2, ref num3, tempFid, tempIWFinfo, ref m_Group, m_TZs, ref PIN);
                if (this.m_LastError != 1)
                {
                    return false;
                }
                // When tempFid[0] is already zero there is nothing to clear, so the call counts as
                // success without writing.
                if (tempFid[0] == 0)
                {
                    this.m_LastError = 1;
                    return true;
                }
                // Zeroes the first four bytes of tempFid; bytes 4-9 are kept.
                Array.Copy(BitConverter.GetBytes(0), 0, tempFid, 0, 4);
                this.m_LastError = this.SSR_Z_SetUserInfo(buffer3, buffer4, num2, num3, tempFid, tempIWFinfo, m_Group, m_TZs);
                if (this.m_LastError != 1)
                {
                    return false;
                }
                int num4 = 0;
                int num5 = 0;
                bool flag2 = false;
                byte[] tempBusTmp = new byte[2048];
                // Searches slots 0-9 for any remaining template. If none is found the user is
                // deleted, but the result of that delete is ignored and the method returns true.
                for (num4 = 0; num4 < 10; num4++)
                {
                    if (1 == this.SSR_Z_GetUserTmp(buffer3, num4, tempBusTmp, ref num5))
                    {
                        flag2 = true;
                        break;
                    }
                }
                if (!flag2)
                {
                    this.SSR_Z_DelUser(buffer3);
                }
                return true;
            }
            else if ((dwBackupNumber >= 0) && (dwBackupNumber < 10))
            {
                // A result of 0 is accepted like 1 here, so the clean-up below also runs when the
                // slot held no template.
                this.m_LastError = this.SSR_Z_DelUserTmp(buffer3, dwBackupNumber);
                if ((this.m_LastError == 1) || (this.m_LastError == 0))
                {
                    int num = 0;
                    int length = 0;
                    bool flag = false;
                    int num5 = 2048;
                    byte[] tempTmp = new byte[num5];
                    for (num = 0; num < 10; num++)
                    {
                        // The slot just deleted is skipped, and the first other slot that returns
                        // a template ends the search.
                        if ((num != dwBackupNumber) && (1 == this.SSR_Z_GetUserTmp(buffer3, num, tempTmp, ref length)))
                        {
                            flag = true;
                            break;
                        }
                    }
                    if (!flag)
                    {
                        byte[] buffer = new byte[24];
                        byte[] tempwFid2 = new byte[10];
                        byte[] tempInfo = new byte[10];
                        int checkIndex = 0;
                        int nWFinterIndex = 0;
                        PIN = 0;
                        // The user is removed only when no other slot holds a template, the query
                        // succeeds and tempwFid2[0] is zero. The DelUser result is not stored, so
                        // the return value still depends on DelUserTmp being 1.
                        if ((this.SSR_Z_QueryUserInfo(buffer3, buffer, ref checkIndex, ref nWFinterIndex, tempwFid2, tempInfo, ref m_Group, m_TZs, ref PIN) == 1) && (tempwFid2[0] == 0))
                        {
                            this.SSR_Z_DelUser(buffer3);
                        }
                    }
                }
            }
            else
            {
                // Out-of-range backup numbers set m_LastError to 4 without contacting the device.
                m_LastError = 4;
            }
            if (m_LastError == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same dispatch as SSR_DeleteEnrollData, using the Ext delete helpers, plus an I_FunNet
        /// case. I_STOPBIT and I_FunNet are tested before 10 and 0-9, so they take priority if
        /// either falls in that range. An empty enroll number leaves the PIN buffer all zero.
        /// </summary>
        public bool SSR_DeleteEnrollDataExt(int dwMachineNumber, string dwEnrollNumber, int dwBackupNumber)
        {
            byte[] buffer = new byte[24];
            int PIN = 0;
            if( dwEnrollNumber != "" )
                Array.Copy(System.Text.Encoding.Default.GetBytes(dwEnrollNumber), buffer, dwEnrollNumber.Length);

            if (dwBackupNumber == 12)
            {
                this.m_LastError = this.SSR_Z_DelUserExt(buffer);
            }
            else if (dwBackupNumber == CZKEUEMNetClass.I_STOPBIT)
            {
                dwBackupNumber = 0;
                bool deletedAny = false;
                while (dwBackupNumber < 10)
                {
                    this.m_LastError = this.SSR_Z_DelUserTmpExt(buffer, dwBackupNumber);
                    if ((this.m_LastError != 1) && (this.m_LastError != 0))
                    {
                        break;
                    }
                    if (this.m_LastError == 1)
                    {
                        this.m_NeedRefresh = true;
                    }
                    deletedAny |= (this.m_LastError == 1);
                    dwBackupNumber++;
                }
                if ((this.m_LastError == 0) && deletedAny)
                    this.m_LastError = 1;
            }
            else if (dwBackupNumber == CZKEUEMNetClass.I_FunNet)
            {
                // I_FunNet is passed straight through as the slot number, and only a result of 1
                // counts as success and sets m_NeedRefresh.
                this.m_LastError = this.SSR_Z_DelUserTmpExt(buffer, dwBackupNumber);
                if (this.m_LastError != 1)
                {
                    return false;
                }
                this.m_NeedRefresh = true;
                return true;
            }
            else if (dwBackupNumber == 10)
            {
                int num2 = 0;
                int num3 = 0;
                byte[] tempFid = new byte[10];
                byte[] buffer4 = new byte[24];
                byte[] tempInfo = new byte[10];
                this.m_LastError = this.SSR_Z_QueryUserInfo(buffer, buffer4, ref num2, ref num3, tempFid, tempInfo, ref m_Group, m_TZs, ref PIN);
                if (this.m_LastError != 1)
                {
                    return false;
                }
                if (tempFid[0] == 0)
                {
                    this.m_LastError = 1;
                    return true;
                }
                Array.Copy(BitConverter.GetBytes(0), 0, tempFid, 0, 4);
                // The record is written back with tempFid's first four bytes zeroed, the same as
                // the 10 case of SSR_DeleteEnrollData.
                this.m_LastError = this.SSR_Z_SetUserInfo(buffer, buffer4, num2, num3, tempFid, tempInfo, m_Group, m_TZs);
                if (this.m_LastError != 1)
                {
                    return false;
                }
                int num4 = 0;
                int num5 = 0;
                bool flag2 = false;
                byte[] buffer5 = new byte[2048];
                num4 = 0;
                while (num4 < 10)
                {
                    // The presence check uses SSR_Z_GetUserTmp, although the deletes in this
                    // method use the Ext helpers.
                    if (1 == this.SSR_Z_GetUserTmp(buffer, num4, buffer5, ref num5))
                    {
                        flag2 = true;
                        break;
                    }
                    num4++;
                }
                if (!flag2)
                {
                    // The result of DelUserExt is ignored; after a successful SetUserInfo this
                    // branch always returns true.
                    this.SSR_Z_DelUserExt(buffer);
                }
                return true;
            }
            else if ((dwBackupNumber >= 0) && (dwBackupNumber < 10))
            {
                this.m_LastError = this.SSR_Z_DelUserTmpExt(buffer, dwBackupNumber);
                if ((this.m_LastError == 1) || (this.m_LastError == 0))
                {
                    int num4 = 0;
                    int num5 = 0;
                    bool flag2 = false;
                    byte[] buffer5 = new byte[2048];
                    num4 = 0;
                    while (num4 < 10)
                    {
                        // Skips the slot just deleted; finding any other template keeps the user.
                        if ((num4 != dwBackupNumber) && (1 == this.SSR_Z_GetUserTmp(buffer, num4, buffer5, ref num5)))
                        {
                            flag2 = true;
                            break;
                        }
                        num4++;
                    }
                    if (!flag2)
                    {
                        byte[] buffer2 = new byte[24];
                        byte[] tempBFid = new byte[10];
                        byte[] tempIWinfo = new byte[10];
                        int checkIndex = 0;
                        int nWFingerIndex = 0;
                        PIN = 0;
                        // DelUserExt runs only if the query succeeds and the first tempBFid byte
                        // is zero.
                        if ((this.SSR_Z_QueryUserInfo(buffer, buffer2, ref checkIndex, ref nWFingerIndex, tempBFid, tempIWinfo, ref m_Group, m_TZs, ref PIN) == 1) && (tempBFid[0] == 0))
                        {
                            this.SSR_Z_DelUserExt(buffer);
                        }
                    }
                }
            }
            else
            {
                this.m_LastError = 4;
            }
            if (this.m_LastError != 1)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// TmpData must already be large enough for the template, because the helper copies into
        /// it.
        /// </summary>
        public bool SSR_GetUserTmp(int dwMachineNumber, string dwEnrollNumber, int dwFingerIndex, ref byte[] TmpData, ref int TmpLength)
        {
            byte[] buffer3 = new byte[24];
            Array.Copy(System.Text.Encoding.Default.GetBytes(dwEnrollNumber), buffer3, dwEnrollNumber.Length);
            // The helper reads at most TmpLength bytes: as much as TmpData holds.
            TmpLength = TmpData.Length;
            this.m_LastError = SSR_Z_QueryUserTemp(buffer3, dwFingerIndex, ref TmpData, ref TmpLength);
            if (1 == this.m_LastError)
            { 
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns -1 when not connected, 1 when a template for this PIN and FingerID is found, and
        /// 0 otherwise. With no cached TmpBuffer/TmpSize it asks the device through
        /// SSR_Z_GetUserTmp.
        /// </summary>
        private int SSR_Z_QueryUserTemp(byte[] PIN, int FingerID, ref byte[] Value, ref int Length)
        {
            int num3;
            TTemplate template;
            ushort accessLevelValuen = 0;
            if (!Connected)
            {
                return -1;
            }
            if (((this.TmpSize == 0) || (this.TmpBuffer == 0)))
            {
                return this.SSR_Z_GetUserTmp(PIN, FingerID, Value, ref Length);
            }
            // The cached records sit in Buffer from offset TmpBuffer; num3 is the offset of the
            // current one.
            num3 = this.TmpBuffer;
            template = (TTemplate)RawDeserialize(this.Buffer, num3, typeof(TTemplate));
            // The cached records are keyed by the numeric PIN from SSR_GetPIN1; a result of 0
            // means no match and returns 0.
            accessLevelValuen = (ushort)this.SSR_GetPIN1(PIN);
            if (accessLevelValuen == 0)
            {
                return 0;
            }
            while (template != null)
            {
                // Stops once the record's offset reaches TmpBuffer + TmpSize, compared as
                // unsigned values.
                if ((uint)num3 >= (uint)(this.TmpBuffer + this.TmpSize))
                {
                    break;
                }
                if ((template.PIN == accessLevelValuen) && (template.FingerID == FingerID))
                {
                    // Size counts a six-byte header, so the template length is Size - 6; a record
                    // with Size 6 returns 1 with length 0.
                    Length = template.Size - 6;
                    if (Length != 0)
                    {
                        Array.Copy(this.Buffer, num3 + 6, Value, 0, Length);
                    }
                    return 1;
                }
                num3 += template.Size;
                template = (TTemplate)RawDeserialize(this.Buffer, num3, typeof(TTemplate));
            }
            return 0;
        }
        /// <summary>
        /// Fetches the raw template into a 2048-byte buffer, then EncodeStr turns it into text. The
        /// character count EncodeStr returns becomes both TmpLength and the string length.
        /// </summary>
        public bool SSR_GetUserTmpStr(int dwMachineNumber, string dwEnrollNumber, int dwFingerIndex, ref string TmpData, ref int TmpLength)
        {
            byte[] TmpByte = new byte[24];
            byte[] TmpBuffer = new byte[2048];
            TmpLength = 2048;
            Array.Copy(System.Text.Encoding.Default.GetBytes(dwEnrollNumber), TmpByte, dwEnrollNumber.Length);
            this.m_LastError = SSR_Z_QueryUserTemp(TmpByte, dwFingerIndex, ref TmpBuffer, ref TmpLength);
            if (1 == this.m_LastError)
            {
                int str_Len = 2048;
                char[] cToStr = new char[str_Len];
                TmpLength = EncodeStr(cToStr, TmpBuffer, TmpLength);
                TmpData = new string(cToStr, 0, TmpLength);
                return true;
            }
            return false;
        }
        public bool SSR_SetUserTmp(int dwMachineNumber, string dwEnrollNumber, int dwFingerIndex, byte[] TmpData)
        {
            byte[] buffer = new byte[24];
            Array.Copy(System.Text.Encoding.Default.GetBytes(dwEnrollNumber), buffer, dwEnrollNumber.Length);
            this.m_LastError = SSR_Z_SetUserTmp(buffer, dwFingerIndex, TmpData);
            if (1 == this.m_LastError)
            {
                // In batch mode the helper returns 1 after only queuing the template, so
                // m_NeedRefresh is also set for writes that have not been sent yet.
                this.m_NeedRefresh = true; 
                return true;
            }
            return false;
        }

        public bool SSR_SetUserTmpExt(int dwMachineNumber, int IsDeleted, string dwEnrollNumber, int dwFingerIndex, byte[] TmpData)
        {
            byte[] buffer3 = new byte[24];
            // A null enroll number gives -3 without contacting the device.
            if (dwEnrollNumber != null)
            {
                Array.Copy(System.Text.Encoding.Default.GetBytes(dwEnrollNumber), buffer3, dwEnrollNumber.Length);
                this.m_LastError = SSR_Z_SetUserTmpExt(IsDeleted, buffer3, dwFingerIndex, TmpData);
                if (1 == this.m_LastError)
                {
                    this.m_NeedRefresh = true;
                    return true;
                }
                return false;
            }
            this.m_LastError = -3;
            return false;
        }
        public bool SSR_SetUserTmpStr(int dwMachineNumber, string dwEnrollNumber, int dwFingerIndex, string TmpData)
        {
            byte[] buffer = new byte[2048];
            byte[] tempInfo = new byte[24];
            Array.Copy(System.Text.Encoding.Default.GetBytes(dwEnrollNumber), tempInfo, dwEnrollNumber.Length);
            // DecodeStr turns the text form back into bytes; a result of 0 rejects the input with
            // error 4 before anything is sent.
            if (this.DecodeStr(TmpData, buffer) == 0)
            {
                this.m_LastError = 4;
                return false;
            }
            this.m_LastError = SSR_Z_SetUserTmp(tempInfo, dwFingerIndex, buffer);
            if (1 == this.m_LastError)
            {
                this.m_NeedRefresh = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds a 5-byte header in buffer2, followed by the template, and either sends it or
        /// queues it in batch mode. Returns 1 on success, -1 when not connected, -100 or -3 when
        /// the template is rejected, and 0, -4, -5 or -2 for the device's failure codes.
        /// </summary>
        private int SSR_Z_SetUserTmp(byte[] PIN, int FingerID, byte[] Value)
        {
            int num;
            ushort com = 10;
            byte[] buffer2 = new byte[2048];
            byte[] buffer3 = new byte[TMP_BUF_LEN];
            int num2 = 0;
            int num3 = 0;
            if (!Connected)
            {
                return -1;
            }
            string SysParams = "";

            // A firmware option starting with "10" selects a separate check and a separate send
            // path; both later tests read the same SysParams.
            GetSysOption(1, "~ZKFPVersion", ref SysParams);
            if ((SysParams.Length > 1) && (SysParams[0] == '1') && (SysParams[1] == '0'))
            {
                // buffer2 starts with the int 5 when TestTemplate41_ is called; the send and the
                // batch queue below take this template from buffer3 (num3 bytes).
                Array.Copy(BitConverter.GetBytes(5), buffer2, Marshal.SizeOf((object)5));
                if ((num2 = TestTemplate41_(Value, buffer2)) > 0)
                {
                    return -100;
                }
                // The template length is read big-endian from Value[8..9]: bytes 0x02, 0x1C give
                // 540, which must not exceed TMP_BUF_LEN.
                num3 = (Value[8] * 0x100) + Value[9];
                if (num3 > TMP_BUF_LEN)
                {
                    return -3;
                }
                Array.Copy(Value, buffer3, num3);
            }
            else
            {
                Array.Copy(BitConverter.GetBytes(5), buffer2, Marshal.SizeOf((object)5));
                num2 = TestTemplate41_(Value, buffer2);
                // Lengths above 0x3f3 (1011) are cut down by SetBiokeyTemplateLen_, where 0 means
                // failure; anything under 50 bytes is rejected.
                if (num2 > 0x3f3)
                {
                    num2 = SetBiokeyTemplateLen_(Value, 0x3f3);
                    if (num2 == 0)
                    {
                        return -3;
                    }
                }
                if (num2 < 50)
                {
                    return -3;
                }
            }
            // The PIN and the length are each stored as two little-endian bytes.
            Array.Copy(BitConverter.GetBytes((ushort)this.SSR_GetPIN1(PIN)), 0, buffer2, 0, 2);
            buffer2[2] = (byte)FingerID;
            Array.Copy(BitConverter.GetBytes((ushort)num2), 0, buffer2, 3, 2);
            // Batch mode appends an 8-byte op record to TmpOpBuf: a flag (2 when IsForceUpdate is
            // 1, otherwise 1), two PIN bytes, the FingerID, and the 4-byte offset in TmpsBuf where
            // the template starts. The template itself goes into TmpsBuf as a 2-byte length plus
            // data. A first 600-byte template sits at offset 0 and moves TmpsBufLen to 602, which
            // becomes the next record's offset.
            if (this.IsBatchUpdate)
            {
                if (this.IsForceUpdate == 1)
                {
                    Array.Copy(BitConverter.GetBytes(2), 0, this.TmpOpBuf, this.TmpOpBufLen, 1);
                }
                else
                {
                    Array.Copy(BitConverter.GetBytes(1), 0, this.TmpOpBuf, this.TmpOpBufLen, 1);
                }
                Array.Copy(buffer2, 0, this.TmpOpBuf, this.TmpOpBufLen + 1, 2);
                Array.Copy(BitConverter.GetBytes(FingerID), 0, this.TmpOpBuf, this.TmpOpBufLen + 3, 1);
                Array.Copy(BitConverter.GetBytes(this.TmpsBufLen), 0, this.TmpOpBuf, this.TmpOpBufLen + 4, 4);
                this.TmpOpBufLen += 8;
                if (num3 > 0)
                    num2 = num3;
                Array.Copy(BitConverter.GetBytes((ushort)num2), 0, this.TmpsBuf, this.TmpsBufLen, 2);
                Array.Copy(num3 > 0 ? buffer3 : buffer2, num3 > 0 ? 0 : 5, this.TmpsBuf, this.TmpsBufLen + 2, num2);
                this.TmpsBufLen += num2 + 2;
                 return 1;
            }
            if ((SysParams.Length > 1) && (SysParams[0] == '1') && (SysParams[1] == '0'))
            {
                // On this path the template is taken from buffer3 (num3 bytes), and the 5-byte
                // header is sent as a separate argument.
                num = myInterface.ZEMBPRO_SENDCMDDATA(ref com, buffer3, num3, buffer2, 5, this.WaitTimeFor1KData);
            }
            else
            {
                // Sends header and template together (num2 + 5 bytes), with 1000 ms added to the
                // normal command wait.
                num = this.myInterface.SendCmd(ref com, buffer2, 0, num2 + 5, (this.WaitTimeForACommand + 1000));
            }
            // Only reply code 2000 means success; otherwise the transport result 2 maps to 0, 1 to
            // -4, 4 to -5, and anything else to -2.
            if (com != CMD_ACK_OK)
            {
                if (num == 2)
                {
                    return 0;
                }
                if (num == 1)
                {
                    return -4;
                }
                if (num == 4)
                {
                    return -5;
                }
                return -2;
            }
            return 1;
        }

        /// <summary>
        /// Same flow as SSR_Z_SetUserTmp but with a 28-byte header: the 24-byte PIN at 0-23,
        /// Isdeleted at 24, FingerID at 25, the 2-byte length at 26-27, and the template from
        /// offset 28, sent as command 0x84.
        /// </summary>
        private int SSR_Z_SetUserTmpExt(int Isdeleted, byte[] PIN, int FingerID, byte[] Value)
        {
            int num;
            ushort com = 0x84;
            byte[] buffer2 = new byte[2048];
            int num2 = 0;
            if (!Connected)
            {
                return -1;
            }
            Array.Copy(BitConverter.GetBytes(0x1c), buffer2, Marshal.SizeOf((int)0x1c));
            // The template must be 50 to 0x3f3 bytes long after any trimming by
            // SetBiokeyTemplateLen_, or -3 is returned.
            if ((num2 = TestTemplate41_(Value, buffer2)) > 0x3f3)
            {
                num2 = SetBiokeyTemplateLen_(Value, 0x3f3);
                if (num2 == 0)
                {
                    return -3;
                }
            }
            if (num2 < 50)
            {
                return -3;
            }
            Array.Copy(PIN, buffer2, 0x18);
            buffer2[0x18] = (byte)Isdeleted;
            buffer2[0x19] = (byte)FingerID;
            Array.Copy(BitConverter.GetBytes((ushort)num2), 0, buffer2, 0x1a, 2);
            if (this.IsBatchUpdate)
            {
                if (this.IsForceUpdate == 1)
                {
                    Array.Copy(BitConverter.GetBytes(2), 0, this.TmpOpBuf, this.TmpOpBufLen, 1);
                }
                else
                {
                    Array.Copy(BitConverter.GetBytes(1), 0, this.TmpOpBuf, this.TmpOpBufLen, 1);
                }
                Array.Copy(BitConverter.GetBytes(FingerID), 0, this.TmpOpBuf, this.TmpOpBufLen + 3, 1);
                Array.Copy(buffer2, 0, this.TmpOpBuf, this.TmpOpBufLen + 1, 0x18);
                Array.Copy(BitConverter.GetBytes(FingerID), 0, this.TmpOpBuf, this.TmpOpBufLen + 0x1a, 1);
                // In this layout the TmpsBuf offset is written at byte 0x1b of the op record, and
                // each record takes MAX_TASK_NAME_LEN bytes instead of 8.
                Array.Copy(BitConverter.GetBytes(this.TmpsBufLen), 0, this.TmpOpBuf, this.TmpOpBufLen + 0x1b, 4);
                this.TmpOpBufLen += MAX_TASK_NAME_LEN;
                Array.Copy(BitConverter.GetBytes((ushort)num2), 0, this.TmpsBuf, this.TmpsBufLen, 2);
                Array.Copy(buffer2, 0x1c, this.TmpsBuf, this.TmpsBufLen + 2, num2);
                this.TmpsBufLen += num2 + 2;
                return 1;
            }
            // Sends num2 + 28 bytes, and the reply is mapped to return codes the same way as in
            // SSR_Z_SetUserTmp.
            num = this.myInterface.SendCmd(ref com, buffer2, 0, num2 + 0x1c, (this.WaitTimeForACommand + 1000));
            if (com == CMD_ACK_OK)
            {
                return 1;
            }
            if (num == 2)
            {
                return 0;
            }
            if (num == 1)
            {
                return -4;
            }
            if (num == 4)
            {
                return -5;
            }
            return -2;
        }
    }
}
