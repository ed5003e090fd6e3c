/*
 * Wraps terminal commands as methods on the partial client class. Each Z_ method checks Connected,
 * sends one command through myInterface with a payload built from its arguments, and maps the
 * reply code to m_LastError (1 success, -1 not connected, -2 any other reply, 0 no data or
 * rejected input) and a bool result. Public methods mostly forward to their Z_ counterpart and add
 * range checks. Bulk reads fill large buffers kept on the instance: the operation log fills Buffer
 * and sets the OLog offset fields, while user work codes fill UserWCBuffer and are then handed out
 * one record per call through the UserWorkCodeSize cursor.
 */
using System;
using System.Runtime.InteropServices;

namespace TalleVik
{
    public partial class CZKEUEMNetClass
    {
        /// <summary>
        /// Sends Delay as a 4-byte payload and reports the outcome only through m_LastError and the
        /// bool, with 2000 as the only reply code taken as success.
        /// </summary>
        private bool Z_Unlock(int Delay)
        {
            ushort cmdcode = 31;
            if (!this.Connected)
            {
                this.m_LastError = -1;
            }
            else
            {
                // BitConverter uses the machine's byte order, which is little-endian on the usual
                // .NET Framework hosts, so Delay 5 becomes bytes 05 00 00 00.
                byte[] data = BitConverter.GetBytes(Delay);
                this.myInterface.SendCmd(ref cmdcode, data, 0, 4, this.WaitTimeForACommand);
                if (cmdcode == CMD_ACK_OK)
                {
                    this.m_LastError = 1;
                    return true;
                }
                else
                {
                    this.m_LastError = -2;
                }
            }

            return false;
        }

        public bool ACUnlock(int dwMachineNumber, int Delay)
        {
            // The bool returned here is ignored and success is judged from m_LastError instead,
            // which Z_Unlock sets to 1 only on reply 2000.
            this.Z_Unlock(Delay);
            if (this.m_LastError == 1)
            {
                return true;
            }

            return false;
        }

        public bool ReadAllGLogData(int dwMachineNumber)
        {
            // Only forwards to ReadGeneralLogData, so its result and error codes are whatever that
            // method reports.
            return this.ReadGeneralLogData(dwMachineNumber);
        }

        /// <summary>
        /// Downloads the whole operation log into Buffer in one transfer. A nonzero mark selects
        /// the two-step exchange with commands 120 and 121, and zero selects a single read with
        /// command 34.
        /// </summary>
        private bool Z_ReadOpLog(int mark)
        {
            int ReadedOnceSize = 0;
            ushort cmdcode = 34;
            if (!this.Connected)
            {
                this.m_LastError = -1;
                return false;
            }

            // string.Compare is culture-sensitive here. A version string that sorts before
            // Constants.EUEMK ends with m_LastError 0 and false, and nothing is sent to the
            // device.
            if (string.Compare(this.version, Constants.EUEMK) < 0)
            {
                this.m_LastError = 0;
            }
            else
            {
                // The buffer is allocated once at 6 MiB (6 × 1024 × 1024 = 6291456 bytes) and
                // reused by later reads, so it keeps its size as long as BufferLen and Buffer stay
                // set.
                if (this.BufferLen == 0 || this.Buffer == null)
                {
                    this.BufferLen = 6 * 1024 * 1024;
                    this.Buffer = new byte[this.BufferLen];
                }

                if (string.Compare(this.version, Constants.EUEMK) >= 0 && mark != 0)
                {
                    cmdcode = 120;
                    this.Buffer[0] = 4; //从设备上下载数据
                    // The same reply code variable is passed by ref and overwritten, so after this
                    // call cmdcode holds the device's reply rather than the command sent.
                    ReadedOnceSize = this.myInterface.ZEMBPRO_READDATA2(ref cmdcode, this.Buffer, this.BufferLen, 1, this.BlockSize, this.WaitTimeFor1KData);
                    if (cmdcode == CMD_ACK_OK)
                    {
                        // The follow-up command 121 is sent only after the read returns 2000, and
                        // its own reply is not checked, so the method's result still rests on the
                        // earlier read.
                        byte[] pBuffer = new byte[I_FunVoice];
                        cmdcode = 121;
                        pBuffer[0] = 4;
                        this.myInterface.SendCmd(ref cmdcode, pBuffer, I_FunVoice, 1, this.WaitTimeForACommand);
                    }
                }
                else
                {
                    ReadedOnceSize = this.myInterface.ZEMBPRO_READDATA2(ref cmdcode, this.Buffer, this.BufferLen, 0, this.BlockSize, this.WaitTimeFor1KData);
                }

                // Success needs reply 2000 and a nonzero byte count. Reply 2001 with no bytes
                // means no records (m_LastError 0). Any other combination gives m_LastError -2.
                if (cmdcode == CMD_ACK_OK && ReadedOnceSize > 0) //如果成功
                {
                    // Zeroes the size and offset fields of the other data kinds sharing Buffer, so
                    // readers of those kinds do not walk stale offsets into operation-log data.
                    this.TmpSize = 0;
                    this.TmpBuffer = 0;
                    this.cTmpBuffer = 0;
                    this.UDataSize = 0;
                    this.UDataBuffer = 0;
                    this.cUDataBuffer = 0;
                    this.cALogBuffer = 0;
                    this.ALogBuffer = 0;
                    this.ALogSize = 0;
                    // The first 4 bytes of Buffer hold the log length, so the records start at
                    // offset 4. cOLogBuffer begins at that start and serves as the read cursor.
                    this.OLogSize = BitConverter.ToInt32(this.Buffer, 0);
                    this.OLogBuffer = 4;
                    this.cOLogBuffer = this.OLogBuffer;
                    this.m_LastError = 1;
                    return true;
                }
                else if (cmdcode == CMD_ACK_ERROR && ReadedOnceSize == 0)
                {
                    this.m_LastError = 0;
                    return false;

                }
                else
                {
                    this.m_LastError = -2;
                }
            }

            return false;
        }

        public bool ReadSuperLogData(int dwMachineNumber)
        {
            // m_ReadMark picks the download path inside Z_ReadOpLog, so it must be set before this
            // call.
            if (this.Z_ReadOpLog(this.m_ReadMark))
            {
                return true;
            }

            return false;
        }

        public bool ReadAllSLogData(int dwMachineNumber)
        {
            return this.ReadSuperLogData(dwMachineNumber);
        }

        /// <summary>
        /// Sends the 2-byte ID at the start of buffer. On reply 2000 it parses the reply that lands
        /// in the same buffer as a TWORKCODE from offset 0.
        /// </summary>
        private bool Z_GetWorkCode(int WorkCodeID, ref int WorkCode)
        {
            ushort index;
            TWORKCODE st = new TWORKCODE();
            // The cast keeps only the low 16 bits of WorkCodeID.
            index = (ushort)WorkCodeID;
            ushort cmdcode;
            byte[] buffer = new byte[Marshal.SizeOf(st) + 2];

            cmdcode = 83;
            if (!this.Connected)
            {
                this.m_LastError = -1;
                return false;
            }
            else
            {
                byte[] idb = BitConverter.GetBytes(index);
                Array.Copy(idb, 0, buffer, 0, 2);
                this.myInterface.SendCmd(ref cmdcode, buffer, buffer.Length + 2, 2, this.WaitTimeForACommand);
                if (cmdcode == CMD_ACK_OK)
                {
                    st = (TWORKCODE)RawDeserialize(buffer, 0, typeof(TWORKCODE));
                    WorkCode = (int)st.WORKCODE;
                    this.m_LastError = 1;
                    return true;
                }
                else
                {
                    m_LastError = -2;
                    return false;
                }

            }
        }

        /// <summary>
        /// Always returns true. A failed lookup shows only as AWorkCode 0 and the m_LastError left
        /// by Z_GetWorkCode.
        /// </summary>
        public bool GetWorkCode(int WorkCodeID, ref int AWorkCode)
        {
            int wc = 0;
            if (this.Z_GetWorkCode(WorkCodeID, ref wc))
            {
                AWorkCode = wc;
            }
            else
            {
                AWorkCode = 0;
            }

            return true;
        }

        public bool Z_SetWorkCode(int WorkCodeID, int AWorkCode)
        {
            ushort pCmdCode = 82;
            TWORKCODE st = new TWORKCODE();
            int TWORKCODE_Size = Marshal.SizeOf(st);
            byte[] buffer = new byte[TWORKCODE_Size + 2];
            if (!this.Connected)
            {
                this.m_LastError = -1;
                return false;
            }

            st.WORKID = (ushort)WorkCodeID;
            st.WORKCODE = (uint)AWorkCode;
            st.Reserver[0] = 0;
            st.Reserver[1] = 1;
            // buffer is replaced by the serialized struct, so the payload length is
            // Marshal.SizeOf(st) and not the +2 size allocated above.
            buffer = RawSerialize(st);
            this.myInterface.SendCmd(ref pCmdCode, buffer, Marshal.SizeOf(st), Marshal.SizeOf(st), this.WaitTimeForACommand);
            if (pCmdCode == CMD_ACK_OK)
            {
                this.m_LastError = 1;
                return true;
            }

            this.m_LastError = -2;
            return false;

        }

        /// <summary>
        /// Rejects IDs of 65535 or more and a work code of 0 with m_LastError 0, without contacting
        /// the device. For example, SetWorkCode(3, 0) returns false and sends nothing.
        /// </summary>
        public bool SetWorkCode(int WorkCodeID, int AWorkCode)
        {
            if (WorkCodeID < 65535)
            {
                int num = AWorkCode;
                if (num != 0)
                {
                    if (this.Z_SetWorkCode(WorkCodeID, AWorkCode))
                    {
                        return true;
                    }

                    return false;
                }
            }

            this.m_LastError = 0;
            return false;
        }

        public bool Z_DeleteWorkCode(int WorkCodeID)
        {
            int cmdParamCount;
            ushort pCmdCode;

            pCmdCode = 84;
            ushort wJob = 0;
            byte[] ufbuf = new byte[8];
            cmdParamCount = 0;
            if (!this.Connected)
            {
                this.m_LastError = -1;
                return false;
            }
            else
            {
                wJob = (ushort)WorkCodeID;
                ufbuf = BitConverter.GetBytes(wJob);
            }

            // Allows 4000 ms beyond the usual per-command wait, and the reply's parameter count is
            // kept to tell the 2001 case apart.
            cmdParamCount = this.myInterface.SendCmd(ref pCmdCode, ufbuf, 0, 2, 4000 + this.WaitTimeForACommand);
            // Reply 2001 with a 2-byte parameter count yields m_LastError 0 rather than -2,
            // separating it from other failures.
            if (pCmdCode == CMD_ACK_ERROR && cmdParamCount == 2)
            {
                this.m_LastError = 0;
                return false;
            }
            else if (pCmdCode == CMD_ACK_OK) //如果成功
            {
                this.m_LastError = 1;
                return true;
            }
            else
            {
                this.m_LastError = -2;
            }

            return false;
        }

        public bool DeleteWorkCode(int WorkCodeID)
        {
            // IDs of 65535 or more are refused locally with m_LastError 0. Smaller IDs are cut to
            // 16 bits in Z_DeleteWorkCode.
            if (WorkCodeID < 65535)
            {
                if (this.Z_DeleteWorkCode(WorkCodeID))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                this.m_LastError = 0;
                return false;
            }
        }

        public bool Z_ClearWorkCode()
        {
            ushort pCmdCode = 14;
            byte[] ufbuf = new byte[1];
            if (!this.Connected)
            {
                this.m_LastError = -1;
                return false;
            }

            // GetBytes turns the ushort into 2 bytes, but only the first byte is sent. On a
            // little-endian host that is the low byte, 9.
            ushort job = 9;
            ufbuf = BitConverter.GetBytes(job);
            // Uses the same command code 14 as Z_ClearData, but this call adds the one-byte
            // payload and allows 3000 ms extra.
            this.myInterface.SendCmd(ref pCmdCode, ufbuf, 1, 1, 3000 + this.WaitTimeForACommand);
            if (pCmdCode != CMD_ACK_OK)
            {
                this.m_LastError = -2;
                return false;
            }

            this.m_LastError = 1;
            return true;
        }

        public bool ClearWorkCode()
        {
            if (!this.Z_ClearWorkCode())
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public int CardNumber
        {
            get
            {
                // Only the first 4 bytes of m_CardNumber are copied and read. The last 4 bytes of
                // the 8-byte array stay zero and are ignored by ToInt32. The getter also refreshes
                // CardID from the stored bytes.
                byte[] aCardNumber = new byte[8];
                Array.Copy(this.m_CardNumber, 0, aCardNumber, 0, 4);
                this.CardID = BitConverter.ToInt32(aCardNumber, 0);
                return this.CardID;
            }

            set
            {
                // Writes the 4 bytes of the int into the start of m_CardNumber, which must already
                // hold at least 4 bytes, or Array.Copy throws.
                this.CardID = value;
                byte[] aCardNumber = new byte[8];
                aCardNumber = BitConverter.GetBytes(this.CardID);
                Array.Copy(aCardNumber, 0, this.m_CardNumber, 0, 4);
            }
        }

        public int ConnectionTimeOutMS
        {
            get
            {
                return this.ConnTimeOutMS;
            }

            set
            {
                // Clamps to the range 100–20000 ms. For example, 50 and 100 both end as 100, 5000
                // stays 5000, and 30000 becomes 20000.
                this.ConnTimeOutMS = value;
                if (this.ConnTimeOutMS > 100)
                {
                    if (this.ConnTimeOutMS >= 20000)
                    {
                        this.ConnTimeOutMS = 20000;
                    }
                }
                else
                {
                    this.ConnTimeOutMS = 100;
                }
            }
        }

        public bool Z_ClearData()
        {
            int cmdParamCount;
            ushort pCmdCode = 14;
            if (!this.Connected)
            {
                this.m_LastError = 0;
                return false;
            }

            // Sends command 14 with no payload and allows 3000 ms beyond the usual wait. When not
            // connected it sets m_LastError to 0 and sends nothing.
            cmdParamCount = this.myInterface.SendCmd(ref pCmdCode, null, 0, 0, 3000 + this.WaitTimeForACommand);
            if (pCmdCode == CMD_ACK_OK)
            {
                this.m_LastError = 1;
                return true;
            }
            else
            {
                this.m_LastError = -2;
                return false;
            }
        }

        public bool ClearKeeperData()
        {
            if (this.Z_ClearData())
            {
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Reads every user work code into UserWCBuffer, whose first 4 bytes give the record byte
        /// length UserRWCLen. The bytes after them are copied into UserRWCBuffer for
        /// Z_GetAllUserWorkCode to walk.
        /// </summary>
        public bool Z_ReadAllUserWorkCode()
        {
            int ReadedOnceSize = 0;
            ushort cmdCode = 88;
            if (!this.Connected)
            {
                this.m_LastError = -1;
                return false;
            }

            if (this.UserWCLen == 0 || this.UserWCBuffer == null)
            {
                this.UserWCLen = 6 * 1024 * 1024;
                this.UserWCBuffer = new byte[this.UserWCLen];
            }

            ReadedOnceSize = this.myInterface.ZEMBPRO_READDATA(ref cmdCode, this.UserWCBuffer, this.UserWCLen, 0, this.BlockSize, this.WaitTimeFor1KData);
            if (cmdCode == CMD_ACK_OK)
            {
                this.UserRWCLen = BitConverter.ToInt32(this.UserWCBuffer, 0);
                // The copy skips the 4-byte length header, and its size comes from the buffer
                // capacity UserWCLen rather than from the bytes actually read.
                this.UserRWCBuffer = new byte[this.UserWCLen - Marshal.SizeOf(this.UserRWCLen)];
                Array.Copy(this.UserWCBuffer, Marshal.SizeOf(this.UserRWCLen), this.UserRWCBuffer, 0, this.UserWCLen - Marshal.SizeOf(this.UserRWCLen));
                // Keeps UserRWCLen within 0 and the copied buffer's length, so the record walk
                // cannot be told to read past UserRWCBuffer.
                if (this.UserRWCLen < 0)
                {
                    this.UserRWCLen = 0;
                }
                else if (this.UserRWCLen > this.UserRWCBuffer.Length)
                {
                    this.UserRWCLen = this.UserRWCBuffer.Length;
                }
                this.m_LastError = 1;
                return true;
            }
            else
            {
                if (cmdCode == CMD_ACK_ERROR && ReadedOnceSize == 0)
                {
                    this.m_LastError = 0;
                    return false;
                }
                else
                {
                    this.m_LastError = -2;
                    return false;

                }
            }
        }

        /// <summary>
        /// Returns one user work code record per call. The first call (empty UserWCBuffer)
        /// downloads everything. Each call advances UserWorkCodeSize by one record size, and the
        /// call after the last record clears the buffers and the cursor, so the next call downloads
        /// again.
        /// </summary>
        public bool Z_GetAllUserWorkCode(ref int UserNo, ref int WorkCode)
        {
            bool cBuffer = false;
            if (!this.Connected)
            {
                this.m_LastError = -1;
                return false;
            }

            if (this.UserWCLen == 0 || this.UserWCBuffer == null)
            {
                // When the download fails, every buffer field is cleared so a later call retries
                // the download. m_LastError is left as Z_ReadAllUserWorkCode set it.
                cBuffer = this.Z_ReadAllUserWorkCode();
                if (cBuffer == false)
                {
                    this.UserWCBuffer = null;
                    this.UserRWCBuffer = null;
                    this.UserRWCLen = 0;
                    this.UserWCLen = 0;
                    return cBuffer;
                }
            }

            int recordSize = Marshal.SizeOf(typeof(TUserWorkCode));
            // Ends the walk when the cursor reaches UserRWCLen or a full record would overrun the
            // buffer. For example, with UserRWCLen 24 and 8-byte records, calls read offsets 0, 8
            // and 16, and the fourth call returns false with m_LastError 0.
            if (this.UserWorkCodeSize >= this.UserRWCLen || this.UserRWCBuffer == null || this.UserWorkCodeSize < 0 || this.UserWorkCodeSize + recordSize > this.UserRWCBuffer.Length)
            {
                this.UserWCBuffer = null;
                this.UserRWCBuffer = null;
                this.UserRWCLen = 0;
                this.UserWCLen = 0;
                this.UserWorkCodeSize = 0;
                this.m_LastError = 0;
                return false;
            }

            TUserWorkCode st = new TUserWorkCode();
            st = (TUserWorkCode)RawDeserialize(this.UserRWCBuffer, this.UserWorkCodeSize, typeof(TUserWorkCode));
            // The cursor moves forward only after a record has been read, so a stopped walk leaves
            // UserWorkCodeSize on the next unread record.
            this.UserWorkCodeSize = this.UserWorkCodeSize + Marshal.SizeOf(st);
            UserNo = (int)st.Pin;
            WorkCode = (int)st.WorkCode;
            this.m_LastError = 1;
            return true;
        }

        public bool GetAllUserWorkCode(ref int UserNo, ref int WorkCode)
        {
            if (this.Z_GetAllUserWorkCode(ref UserNo, ref WorkCode))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool Z_SetUserWorkCode(int Pin, int WorkCode)
        {
            ushort cmdCode = 85;
            TUserWorkCode pUserWorkCode = new TUserWorkCode();
            if (!this.Connected)
            {
                // Unlike most methods here, a missing connection sets m_LastError to 0 rather than
                // -1.
                this.m_LastError = 0;
                return false;
            }
            else
            {
                pUserWorkCode.Pin = (uint)Pin;
                pUserWorkCode.WorkCode = (uint)WorkCode;
                // The serialized struct is copied into a buffer of exactly Marshal.SizeOf bytes,
                // and that length is passed as both sizes to SendCmd.
                byte[] byBuffer = new byte[Marshal.SizeOf(pUserWorkCode)];
                Array.Copy(RawSerialize(pUserWorkCode), byBuffer, Marshal.SizeOf(pUserWorkCode));
                this.myInterface.SendCmd(ref cmdCode, byBuffer, Marshal.SizeOf(pUserWorkCode), Marshal.SizeOf(pUserWorkCode), this.WaitTimeForACommand);
                if (cmdCode == CMD_ACK_OK)
                {
                    this.m_LastError = 1;
                    return true;
                }
                else
                {
                    this.m_LastError = -2;
                    return false;

                }
            }
        }

        public bool SetUserWorkCode(int UserID, int WorkCode)
        {
            int Pin = UserID;

            if (this.Z_SetUserWorkCode(Pin, WorkCode))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool Z_DeleteUserWorkCode(int Pin, int WorkCode)
        {
            TUserWorkCode pUserWorkCode = new TUserWorkCode();
            ushort cmdCode = 86;
            if (!this.Connected)
            {
                this.m_LastError = -1;
                return false;
            }

            // Pin and WorkCode are cast to uint, so a negative int keeps its bit pattern, for
            // example -1 becomes 4294967295.
            pUserWorkCode.Pin = (uint)Pin;
            pUserWorkCode.WorkCode = (uint)WorkCode;
            byte[] byBuffer = new byte[Marshal.SizeOf(pUserWorkCode)];
            Array.Copy(RawSerialize(pUserWorkCode), byBuffer, Marshal.SizeOf(pUserWorkCode));
            this.myInterface.SendCmd(ref cmdCode, byBuffer, Marshal.SizeOf(pUserWorkCode), Marshal.SizeOf(pUserWorkCode), this.WaitTimeForACommand);
            if (cmdCode == CMD_ACK_OK)
            {
                this.m_LastError = 1;
                return true;
            }
            else
            {
                this.m_LastError = -2;
                return false;

            }
        }

        public bool DeleteUserWorkCode(int UserID, int WorkCode)
        {
            // UserID is sent directly as the Pin field of the record.
            if (this.Z_DeleteUserWorkCode(UserID, WorkCode))
            {
                return true;
            }
            else
            {
                return false;

            }
        }
    }
}
