/*
 * Sends bell-schedule, custom-voice, custom-state and logo commands to a connected terminal and
 * records each outcome in m_LastError. Every public method follows one pattern: it checks
 * Connected, calls a private Z_ helper and returns true only when that helper returned 1. The
 * helpers return -1 when not connected, -2 when the device's reply code is not 0x7d0, 4 for
 * arguments rejected locally and 0 when there is no data. Bell records are read in two steps:
 * Z_ReadAllBell copies the whole schedule into BellBuffer and resets the cursor cBellBuffer. Each
 * later GetEachBellInfo call then decodes one TBellInfo from that cursor and advances it.
 */
namespace TalleVik
{
    using System;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Runtime.CompilerServices;

    public partial class CZKEUEMNetClass
    {
        /// <summary>
        /// Each int is narrowed by a cast before sending, so weekDay, Enable, hour, min and way
        /// keep only their low byte. For example, an hour of 300 is sent as 44.
        /// </summary>
        public bool SetBellSchDataEx(int dwMachineNumber, int weekDay, int Index, int Enable, int hour, int min, int voice, int way, int InerBellDelay, int ExtBellDelay)
        {
            if (!this.Connected)
            {
                this.m_LastError = -1;
                return false;
            }
            // m_LastError keeps the helper's code, so a failure can be told apart later: -2 means
            // the device refused, 1 means success.
            this.m_LastError = this.Z_SetBellSetting((byte) weekDay, (uint) Index, (byte) Enable, (byte) hour, (byte) min, (uint) voice, (byte) way, (uint) InerBellDelay, (uint) ExtBellDelay);
            if (this.m_LastError == 1)
            {
                return true;
            }
            return false;
        }

        private int Z_SetBellSetting(byte schInfo, uint bellID, byte valid, byte hour, byte min, uint voice, byte way, uint inerBellDelay, uint extBellDelay)
        {
            if (!this.Connected)
            {
                return -1;
            }
            // SendCmd takes cmd by reference and overwrites it with the device's reply code, which
            // is checked below.
            ushort cmd = 0x2720;
            TBellInfo info = new TBellInfo();
            info.schInfo = schInfo;
            // The time is packed as hour times 100 plus minutes, so 8:30 becomes 830.
            // Z_GetBellInfo unpacks it with / 100 and % 100.
            info.bellTime = (uint) ((hour * 0x64) + min);
            info.bellID = (uint) bellID;
            info.valid = valid;
            info.bellWaveIndex = voice;
            info.bellWay = way;
            info.bellDelay = inerBellDelay;
            info.extbellDelay = extBellDelay;
            // The whole struct is both the outgoing payload and the expected reply size. Success
            // depends only on the returned cmd, not on the value of num.
            int num = this.myInterface.SendCmd(ref cmd, RawSerialize(info), Marshal.SizeOf(info), Marshal.SizeOf(info), this.WaitTimeForACommand);
            if (cmd != 0x7d0)
            {
                return -2;
            }
            return 1;
        }

        /// <summary>
        /// DayBellCnt is written only when the call succeeds, so on failure the caller's variable
        /// keeps its old value.
        /// </summary>
        public bool GetDayBellSchCount(int dwMachineNumber, ref int DayBellCnt)
        {
            if (!this.Connected)
            {
                this.m_LastError = -1;
                return false;
            }
            this.m_LastError = this.Z_GetDayBellCnt(ref DayBellCnt);
            if (this.m_LastError == 1)
            {
                return true;
            }
            return false;
        }

        private int Z_GetDayBellCnt(ref int DayBellCnt)
        {
            if (!this.Connected)
            {
                return -1;
            }
            ushort cmd = 0x271e;
            byte[] dgram = new byte[4];
            this.myInterface.SendCmd(ref cmd, dgram, 4, 0, this.WaitTimeForACommand);
            // The first four bytes of dgram are read as an Int32 before the reply check, but the
            // value is only handed out after cmd proves success.
            int num2 = BitConverter.ToInt32(dgram, 0);
            if (cmd != 0x7d0)
            {
                return -2;
            }
            DayBellCnt = num2;
            return 1;
        }

        /// <summary>
        /// Same flow as GetDayBellSchCount, but it uses command 0x2722 and returns the largest bell
        /// ID the device reports.
        /// </summary>
        public bool GetMaxBellIDInBellSchData(int dwMachineNumber, ref int MaxBellID)
        {
            if (!this.Connected)
            {
                this.m_LastError = -1;
                return false;
            }
            this.m_LastError = this.Z_GetMaxBellID(ref MaxBellID);
            if (this.m_LastError == 1)
            {
                return true;
            }
            return false;
        }

        private int Z_GetMaxBellID(ref int MaxBellID)
        {
            if (!this.Connected)
            {
                return -1;
            }
            ushort cmd = 0x2722;
            byte[] dgram = new byte[4];
            this.myInterface.SendCmd(ref cmd, dgram, 4, 0, this.WaitTimeForACommand);
            int num2 = BitConverter.ToInt32(dgram, 0);
            if (cmd != 0x7d0)
            {
                return -2;
            }
            MaxBellID = num2;
            return 1;
        }

        /// <summary>
        /// Calling this again re-reads the schedule and rewinds the cursor, so GetEachBellInfo
        /// restarts from the first record.
        /// </summary>
        public bool ReadAllBellSchData(int dwMachineNumber)
        {
            if (!this.Connected)
            {
                this.m_LastError = -1;
                return false;
            }
            this.m_LastError = this.Z_ReadAllBell();
            if (this.m_LastError == 1)
            {
                return true;
            }
            return false;
        }

        private int Z_ReadAllBell()
        {
            if (!this.Connected)
            {
                return -1;
            }
            ushort cmd = 0x2721;
            // The shared Buffer is allocated at 0x600000 bytes only when it is missing or has zero
            // length. Otherwise the buffer left by an earlier read is reused.
            if ((this.BufferLen == 0) || (this.Buffer == null))
            {
                this.BufferLen = 0x600000;
                this.Buffer = new byte[this.BufferLen];
            }
            this.Buffer[0] = 1;
            // The timeout is 30 times the per-kilobyte wait, which allows for a larger transfer
            // than a single command.
            int Size = this.myInterface.ZEMBPRO_READDATA(ref cmd, this.Buffer, this.BufferLen, 0, this.BlockSize, this.WaitTimeFor1KData * 30);
            if ((cmd != 0x7d0) || (Size <= 0))
            {
                // A reply of 0x7d1 with no data is treated as an empty schedule and returns 0
                // rather than -2.
                if ((cmd == 0x7d1) && (Size == 0))
                {
                    return 0;
                }
                return -2;
            }
            // The size of the reply, these four bytes included, comes first. It must be at least
            // 4 and must fit inside both the received size and the buffer.
            int bellSize = BitConverter.ToInt32(this.Buffer, 0);
            if ((bellSize < 4) || (bellSize > Size) || (bellSize > this.BufferLen))
            {
                return -2;
            }
            // These other sizes and cursors on the object are all zeroed, so that after this read
            // only the bell data is held.
            this.TmpSize = 0;
            this.TmpBuffer = 0;
            this.cTmpBuffer = 0;
            this.UDataSize = 0;
            this.UDataBuffer = 0;
            this.cUDataBuffer = 0;
            this.cALogBuffer = 0;
            this.ALogBuffer = 0;
            this.ALogSize = 0;
            this.Bellsize = bellSize;
            this.BellBuffer = new byte[this.Bellsize];
            // The first four bytes of the reply are skipped, so Bellsize - 4 bytes are copied. For
            // a size of 100, 96 bytes are copied and the last four bytes of BellBuffer stay zero.
            Array.Copy(this.Buffer, 4, this.BellBuffer, 0, this.Bellsize - 4);
            this.cBellBuffer = 0;
            return 1;
        }

        /// <summary>
        /// Call this repeatedly after ReadAllBellSchData. It returns false with m_LastError 0 once
        /// every record has been consumed.
        /// </summary>
        public bool GetEachBellInfo(int dwMachineNumber, ref int weekDay, ref int Index, ref int Enable, ref int hour, ref int min, ref int voice, ref int way, ref int InerBellDelay, ref int ExtBellDelay)
        {
            if (!this.Connected)
            {
                this.m_LastError = -1;
                return false;
            }
            this.m_LastError = this.Z_GetBellInfo(ref weekDay, ref Index, ref Enable, ref hour, ref min, ref voice, ref way, ref InerBellDelay, ref ExtBellDelay);
            if (this.m_LastError == 1)
            {
                return true;
            }
            return false;
        }

        private int Z_GetBellInfo(ref int schInfo, ref int bellID, ref int valid, ref int hour, ref int min, ref int voice, ref int way, ref int bellDelay, ref int extbellDelay)
        {
            if (!this.Connected)
            {
                return -1;
            }
            // If nothing has been read yet, the schedule is fetched on first use. A failed fetch
            // returns -2.
            if (((this.Bellsize == 0) || (this.Buffer == null)) && (this.Z_ReadAllBell() != 1))
            {
                return -2;
            }
            if (this.Bellsize == 0)
            {
                return 0;
            }
            if (this.BellBuffer == null)
            {
                return 0;
            }
            if (this.cBellBuffer >= this.Bellsize)
            {
                return 0;
            }
            // A record is decoded only when a full TBellInfo fits between the cursor and the end
            // of BellBuffer, so any trailing partial bytes end the iteration with 0.
            if ((this.cBellBuffer + Marshal.SizeOf(typeof(TBellInfo))) > this.BellBuffer.Length)
            {
                return 0;
            }
            TBellInfo info = (TBellInfo) RawDeserialize(this.BellBuffer, this.cBellBuffer, typeof(TBellInfo));
            // The cursor moves forward by one struct size, so each call yields the next record in
            // buffer order.
            this.cBellBuffer += Marshal.SizeOf(info);
            bellID = (int) info.bellID;
            schInfo = info.schInfo;
            valid = info.valid;
            // This reverses the packing in Z_SetBellSetting: 830 gives hour 8 and minute 30.
            hour = (int) (info.bellTime / ((uint) 100));
            min = (int) (info.bellTime % ((uint) 100));
            voice = (int) info.bellWaveIndex;
            way = info.bellWay;
            bellDelay = (int) info.bellDelay;
            extbellDelay = (int) info.extbellDelay;
            return 1;
        }

        public bool SetCustomizeVoice(int dwMachineNumber, int VoiceID, string FileName)
        {
            if (!this.Connected)
            {
                this.m_LastError = -1;
                return false;
            }
            this.m_LastError = this.Z_SetCustomizeVoice(VoiceID, FileName);
            if (this.m_LastError == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks run in order: connection, then an ID from 0 to 20 and a non-empty name, then no
        /// backslash, then a name other than "beep.wav". Any rejection returns 4 without contacting
        /// the device. A null name throws on the Length check.
        /// </summary>
        private int Z_SetCustomizeVoice(int VoiceID, string sWaveFileName)
        {
            int index;
            int num3;
            if (!this.Connected)
            {
                return -1;
            }
            if (((VoiceID > 20) || (VoiceID < 0)) || (sWaveFileName.Length <= 0))
            {
                return 4;
            }
            index = sWaveFileName.IndexOf(@"\");
            if (index > -1)
            {
                return 4;
            }
            if (sWaveFileName == "beep.wav")
            {
                return 4;
            }
            ushort cmd = 0x6a8;
            byte[] buffer = BitConverter.GetBytes(VoiceID);
            TCustVoice data = new TCustVoice();
            // Only as many bytes of the ID are copied as it has decimal digits. For VoiceID 7 that
            // is one byte; for 15 it is two bytes, 15 and 0.
            Array.Copy(buffer, data.Identity, VoiceID.ToString().Length);
            // The number of bytes copied equals the length of the name's Encoding.Default bytes.
            byte[] nameBytes = Encoding.Default.GetBytes(sWaveFileName);
            Array.Copy(nameBytes, data.Name, nameBytes.Length);
            // UseCustVoice is set to 1 so the record is sent as an active custom voice.
            data.UseCustVoice = 1;
            num3 = this.myInterface.SendCmd(ref cmd, RawSerialize(data), Marshal.SizeOf(data), Marshal.SizeOf(data), this.WaitTimeForACommand);
            if (cmd != 0x7d0)
            {
                return -2;
            }
            return 1;
        }

        public bool DelCustomizeVoice(int dwMachineNumber, int VoiceID)
        {
            if (!this.Connected)
            {
                this.m_LastError = -1;
                return false;
            }
            this.m_LastError = this.Z_DelCustomizeVoice(VoiceID);
            if (this.m_LastError == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// An ID outside 0 to 20 returns 4 and sends nothing.
        /// </summary>
        private int Z_DelCustomizeVoice(int VoiceID)
        {
            if (!this.Connected)
            {
                return -1;
            }
            if ((VoiceID <= 20) && (VoiceID >= 0))
            {
                ushort cmd = 0x6ac;
                // dgram and buffer are the same array. It holds the ID's low byte(s) and then zero
                // padding to four bytes.
                byte[] dgram = new byte[4];
                byte[] buffer = dgram;
                Array.Copy(BitConverter.GetBytes(VoiceID), buffer, VoiceID.ToString().Length);
                this.myInterface.SendCmd(ref cmd, buffer, buffer.Length, buffer.Length, this.WaitTimeForACommand);
                if (cmd != 0x7d0)
                {
                    return -2;
                }
                return 1;
            }
            return 4;
        }

        public bool EnableCustomizeVoice(int dwMachineNumber, int VoiceID, int Enable)
        {
            if (!this.Connected)
            {
                this.m_LastError = -1;
                return false;
            }
            this.m_LastError = this.Z_EnableCustomizeVoice(VoiceID, Enable);
            if (this.m_LastError == 1)
            {
                return true;
            }
            return false;
        }

        private int Z_EnableCustomizeVoice(int VoiceID, int enable)
        {
            if (!this.Connected)
            {
                return -1;
            }
            // Same ID range as the other voice calls. Any enable value above 0 is sent as 1, and
            // zero or negative values are sent as 0.
            if ((VoiceID <= 20) && (VoiceID >= 0))
            {
                ushort cmd = 0x6aa;
                short num3 = 0;
                int length = 6;
                byte[] buf = new byte[length];
                if (enable > 0)
                {
                    num3 = 1;
                }
                byte[] buffer = BitConverter.GetBytes(VoiceID);
                // Byte 0 holds the ID's low byte. For a two-digit ID the copied second byte is
                // then replaced by the flag at index 1. For example, ID 12 with enable gives 12,
                // 1, 0, 0, 0, 0.
                Array.Copy(buffer, buf, VoiceID.ToString().Length);
                buf[1] = (byte) num3;
                this.myInterface.SendCmd(ref cmd, buf, buf.Length, buf.Length, this.WaitTimeForACommand);
                if (cmd != 0x7d0)
                {
                    return -2;
                }
                return 1;
            }
            return 4;
        }

        public bool SetCustomizeAttState(int dwMachineNumber, int StateID, int NewState)
        {
            if (!this.Connected)
            {
                this.m_LastError = -1;
                return false;
            }
            this.m_LastError = this.Z_SetCustomizeAttState(StateID, NewState);
            if (this.m_LastError == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// State IDs run from 0 to 7. The device must use the extended format, or the call returns
        /// 4.
        /// </summary>
        private int Z_SetCustomizeAttState(int StateID, int NewState)
        {
            if (!this.Connected)
            {
                return -1;
            }
            if ((StateID > 7) || (StateID < 0))
            {
                return 4;
            }
            if (!this.m_ExtendFmt)
            {
                return 4;
            }
            // Because the non-extended case has already returned, this test passes only for
            // NewState from 0 to 0x7f (127). Anything else returns 4.
            if (((this.m_ExtendFmt && (NewState <= 0x7f)) && (NewState >= 0)) || (!this.m_ExtendFmt))
            {
                ushort cmd = 0x6a7;
                TCustState data = new TCustState();
                data.Identity = (short) StateID;
                data.CustState = (ushort) NewState;
                // UseCustState = 1 sends the state as an active custom state together with its new
                // value.
                data.UseCustState = 1;
                this.myInterface.SendCmd(ref cmd, RawSerialize(data), Marshal.SizeOf(data), Marshal.SizeOf(data), this.WaitTimeForACommand);
                if (cmd != 0x7d0)
                {
                    return -2;
                }
                return 1;
            }
            return 4;
        }

        public bool DelCustomizeAttState(int dwMachineNumber, int StateID)
        {
            if (!this.Connected)
            {
                this.m_LastError = -1;
                return false;
            }
            this.m_LastError = this.Z_DelCustomizeAttState(StateID);
            if (this.m_LastError == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The checks are nested: not connected gives -1, an ID outside 0 to 7 gives 4, and a
        /// non-extended format gives 4.
        /// </summary>
        private int Z_DelCustomizeAttState(int StateID)
        {
            if (this.Connected)
            {
                if ((StateID <= 7) && (StateID >= 0))
                {
                    if (!this.m_ExtendFmt)
                    {
                        return 4;
                    }
                    ushort cmd = 0x6ab;
                    byte[] dgram = new byte[4];
                    int num2 = StateID;
                    // Only the ID's low byte is copied, since a valid ID always has one digit. The
                    // other three bytes stay zero.
                    Array.Copy(BitConverter.GetBytes(num2), dgram, StateID.ToString().Length);
                    this.myInterface.SendCmd(ref cmd, dgram, dgram.Length, dgram.Length, this.WaitTimeForACommand);
                    if (cmd != 0x7d0)
                    {
                        return -2;
                    }
                    return 1;
                }
                return 4;
            }
            return -1;
        }

        public bool EnableCustomizeAttState(int dwMachineNumber, int StateID, int Enable)
        {
            if (!this.Connected)
            {
                this.m_LastError = -1;
                return false;
            }
            this.m_LastError = this.Z_EnableCustomizeAttState(StateID, Enable);
            if (this.m_LastError == 1)
            {
                return true;
            }
            return false;
        }

        private int Z_EnableCustomizeAttState(int StateID, int on_off)
        {
            if (!this.Connected)
            {
                return -1;
            }
            // The range check comes before the format check. Both failures return 4.
            if ((StateID <= 7) && (StateID >= 0))
            {
                if (!this.m_ExtendFmt)
                {
                    return 4;
                }
                ushort cmd = 0x6a9;
                short num3 = 0;
                int length = 6;
                byte[] buf = new byte[6];
                if (on_off > 0)
                {
                    num3 = 1;
                }
                byte[] stateBytes = BitConverter.GetBytes(StateID);
                Array.Copy(stateBytes, buf, StateID.ToString().Length);
                // Byte 0 holds the state ID and byte 1 holds the on/off flag (1 for any positive
                // on_off). The remaining four bytes stay zero.
                buf[1] = (byte) num3;
                this.myInterface.SendCmd(ref cmd, buf, length, buf.Length, this.WaitTimeForACommand);
                if (cmd != 0x7d0)
                {
                    return -2;
                }
                return 1;
            }
            return 4;
        }

        /// <summary>
        /// There is no Connected check here. A blank or whitespace-only name sets m_LastError to 0
        /// and returns false, and a null name throws on Trim.
        /// </summary>
        public bool UpdateLogo(int dwMachineNumber, string FileName)
        {
            if (FileName.Trim() == "")
            {
                this.m_LastError = 0;
                return false;
            }
            // Success requires Z_SendLogoFile to return exactly 1. Any other code stays in
            // m_LastError for the caller to inspect.
            this.m_LastError = this.Z_SendLogoFile(FileName);
            int m_LastError = this.m_LastError;
            if (m_LastError != 1)
            {
                return false;
            }
            return true;
        }
    }
}
