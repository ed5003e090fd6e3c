/*
 * Takes real-time event records out of the byte buffer GetRTLogLoopAddr, decodes each one by event
 * type and raises the matching event, and also sends a few simple commands: power off, batch
 * verify style, and barcode layout get and set. GetRTLog pulls one record through Z_GetRTLog,
 * which reads at GetRTLogStartPos, copies the record's payload into the shared DataBuffer and
 * advances the position. GetRTLog then parses DataBuffer by Is_TFTMachine and m_PINWidth. Each
 * public method stores its helper's status in m_LastError, where 1 means success and -1 means not
 * connected. The command helpers return -2 when SendCmd replies with anything other than 0x7d0.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace TalleVik
{
    public partial class CZKEUEMNetClass
    {
        /// <summary>
        /// Takes one buffered record per call. It returns false when Z_GetRTLog reports no record
        /// or no connection, and otherwise true, even for event types that no case handles, so a
        /// caller can loop until false. Handlers run synchronously before the method returns.
        /// </summary>
        public bool GetRTLog(int dwMachineNumber)
        {
            int eventType = 0;
            int longEvent = 0;
            // Scratch buffer for the TFT enrollment number text: the first 24 bytes of DataBuffer
            // are copied in, and its first I_VThreshold bytes are decoded as ASCII.
            byte[] data = new byte[I_VThreshold];
            // Z_GetRTLog overwrites DataBuffer with the record payload, and every case below reads
            // fixed offsets from that same array.
            m_LastError = Z_GetRTLog(ref eventType, DataBuffer);
            if (m_LastError != 1)
            {
                return false;
            }
            // Each case matches one exact value. Any other eventType, including a combination of
            // these values, raises nothing and still returns true.
            switch (eventType)
            {
                case 1:
                    {
                        string enrollNumber;
                        // TFT layout: enrollment number as ASCII text at 0, status byte at
                        // I_VThreshold, verify byte at 0x18, time bytes at 0x1a to 0x1d,
                        // MAX_TASK_NAME_LEN and 0x1f, and the work code from offset 32.
                        if (Is_TFTMachine == 1)
                        {
                            Array.Copy(DataBuffer, data, 24);
                            byte[] bytes = new byte[MAX_WORKCODE_LEN_NEW];
                            Array.Copy(DataBuffer, 32, bytes, 0, MAX_WORKCODE_LEN_NEW);
                            // Only the first four bytes of the copied work-code block feed
                            // ToInt32, so MAX_WORKCODE_LEN_NEW must be at least 4.
                            longEvent = BitConverter.ToInt32(bytes, 0);
                            enrollNumber = Encoding.ASCII.GetString(data, 0, I_VThreshold);
                            uint enrollId;
                            // If the text does not parse, TryParse leaves enrollId at 0 and the
                            // event is still raised with 0.
                            uint.TryParse(enrollNumber, out enrollId);
                            // A status byte up to 0x7f is split into its top bit and its low seven
                            // bits; any larger byte is reported as 0, 0.
                            if ((DataBuffer[I_VThreshold] >= 0) && (DataBuffer[I_VThreshold] <= 0x7f))
                            {
                                if (onAttTransactionEx != null)
                                {
                                    // The year argument is the byte at 0x1a plus 0x7d0 (2000), so
                                    // that byte counts years from 2000. TFT records raise only
                                    // onAttTransactionEx.
                                    onAttTransactionEx(this, enrollId, (DataBuffer[I_VThreshold] >> 7) & 1, DataBuffer[I_VThreshold] & 0x7f, DataBuffer[0x18], DataBuffer[0x1a] + 0x7d0, DataBuffer[0x1b], DataBuffer[0x1c], DataBuffer[0x1d], DataBuffer[MAX_TASK_NAME_LEN], DataBuffer[0x1f], longEvent);
                                }
                            }
                            else
                            {
                                if (onAttTransactionEx != null)
                                {
                                    onAttTransactionEx(this, enrollId, 0, 0, DataBuffer[0x18], DataBuffer[0x1a] + 0x7d0, DataBuffer[0x1b], DataBuffer[0x1c], DataBuffer[0x1d], DataBuffer[MAX_TASK_NAME_LEN], DataBuffer[0x1f], longEvent);
                                }
                            }
                            return true;
                        }
                        // PIN width 5 layout: 16-bit PIN at 0, verify byte at 2, status byte at 3,
                        // year and time bytes at 4 to 9, and the work code at 10.
                        if (m_PINWidth == 5)
                        {
                            // The PIN is binary here: a u16 at 0.
                            uint pin = BitConverter.ToUInt16(DataBuffer, 0);
                            byte[] workCodeBuffer = new byte[4];
                            Array.Copy(DataBuffer, 10, workCodeBuffer, 0, 4);
                            longEvent = BitConverter.ToInt32(workCodeBuffer, 0);
                            // The two status arguments are the status byte's high nibble and the
                            // byte masked by I_FunRS485.
                            if ((DataBuffer[3] >= 0) && (DataBuffer[3] <= 0x7f))
                            {
                                if (onAttTransactionEx != null)
                                {
                                    // onAttTransactionEx gets the host clock (DateTime.Now) as its
                                    // time, while onAttTransaction below gets the time bytes
                                    // stored in the record.
                                    onAttTransactionEx(this, pin, DataBuffer[3] >> 4, DataBuffer[3] & I_FunRS485, DataBuffer[2], DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second, longEvent);
                                }
                                if (onAttTransaction != null)
                                {
                                    onAttTransaction(this, pin, DataBuffer[3] >> 4, DataBuffer[3] & I_FunRS485, DataBuffer[2], DataBuffer[4] + 0x7d0, DataBuffer[5], DataBuffer[6], DataBuffer[7], DataBuffer[8], DataBuffer[9]);
                                }
                            }
                            else
                            {
                                if (onAttTransactionEx != null)
                                {
                                    onAttTransactionEx(this, pin, 0, 0, DataBuffer[2], DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second, longEvent);
                                }
                                if (onAttTransaction != null)
                                {
                                    onAttTransaction(this, pin, 0, 0, DataBuffer[2], DataBuffer[4] + 0x7d0, DataBuffer[5], DataBuffer[6], DataBuffer[7], DataBuffer[8], DataBuffer[9]);
                                }
                            }
                            return true;
                        }
                        // The PIN is binary here: a u32 at 0.
                        uint widePin = BitConverter.ToUInt32(DataBuffer, 0);
                        byte[] workCodeBytes = new byte[4];
                        Array.Copy(DataBuffer, 12, workCodeBytes, 0, 4);
                        longEvent = BitConverter.ToInt32(workCodeBytes, 0);
                        if ((DataBuffer[5] >= 0) && (DataBuffer[5] <= 0x7f))
                        {
                            if (onAttTransactionEx != null)
                            {
                                onAttTransactionEx(this, widePin, DataBuffer[5] >> 4, DataBuffer[5] & I_FunRS485, DataBuffer[4], DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second, longEvent);
                            }
                            if (onAttTransaction != null)
                            {
                                onAttTransaction(this, widePin, DataBuffer[5] >> 4, DataBuffer[5] & I_FunRS485, DataBuffer[4], DataBuffer[6] + 0x7d0, DataBuffer[7], DataBuffer[8], DataBuffer[9], DataBuffer[10], DataBuffer[I_STOPBIT]);
                            }
                        }
                        else
                        {
                            if (onAttTransactionEx != null)
                            {
                                onAttTransactionEx(this, widePin, 0, 0, DataBuffer[4], DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second, longEvent);
                            }
                            if (onAttTransaction != null)
                            {
                                onAttTransaction(this, widePin, 0, 0, DataBuffer[4], DataBuffer[6] + 0x7d0, DataBuffer[7], DataBuffer[8], DataBuffer[9], DataBuffer[10], DataBuffer[I_STOPBIT]);
                            }
                        }
                        break;
                    }
                case 2:
                    // Type 2 carries no fields that are read; onFinger gets only the sender.
                    if (onFinger != null)
                    {
                        onFinger(this);
                    }
                    break;

                case 4:
                    {
                        // Fixed-size buffers for onNewUser. Only 5 of sourceArray's 10 bytes and 8
                        // of tailBytes' 9 bytes are filled; the rest stay zero.
                        byte[] sourceArray = new byte[10];
                        byte[] tailBytes = new byte[9];
                        byte[] flagBytes = new byte[1];
                        Array.Copy(DataBuffer, 2, flagBytes, 0, 1);
                        Array.Copy(DataBuffer, 3, sourceArray, 0, 5);
                        Array.Copy(DataBuffer, 8, tailBytes, 0, 8);
                        // The PIN at offset 0 is 16-bit for width 5 and 32-bit otherwise, matching
                        // the attendance layouts above.
                        if (m_PINWidth == 5)
                        {
                            if (onNewUser != null)
                            {
                                onNewUser(this, BitConverter.ToUInt16(DataBuffer, 0), tailBytes, sourceArray, flagBytes);
                            }
                        }
                        else if (onNewUser != null)
                        {
                            onNewUser(this, BitConverter.ToUInt32(DataBuffer, 0), tailBytes, sourceArray, flagBytes);
                        }
                        break;
                    }
                case 8:
                    {
                        // The template payload goes into a fixed 0x400-byte array, and the length
                        // field is clamped so Array.Copy stays inside both arrays.
                        byte[] payload = new byte[0x400];
                        int dataLength = 0;
                        if (5 == m_PINWidth)
                        {
                            dataLength = BitConverter.ToInt16(DataBuffer, 2);
                            // Example: a length field of 3000 with a 2048-byte DataBuffer gives
                            // min(3000, min(1024, 2040)) = 1024; a negative field gives 0.
                            dataLength = Math.Max(0, Math.Min(dataLength, Math.Min(payload.Length, DataBuffer.Length - 8)));
                            Array.Copy(DataBuffer, 8, payload, 0, dataLength);
                            if (onEnrollFinger != null)
                            {
                                onEnrollFinger(this, BitConverter.ToUInt16(DataBuffer, 4), DataBuffer[6], BitConverter.ToUInt16(DataBuffer, 0), dataLength, payload);
                            }
                        }
                        else if (9 == m_PINWidth)
                        {
                            // Width 9 puts the length at 4, the 32-bit PIN at 8 and the payload at
                            // 12; the byte at 6 and the 16-bit value at 0 are read as in width 5.
                            dataLength = BitConverter.ToInt16(DataBuffer, 4);
                            dataLength = Math.Max(0, Math.Min(dataLength, Math.Min(payload.Length, DataBuffer.Length - 12)));
                            Array.Copy(DataBuffer, 12, payload, 0, dataLength);
                            if (onEnrollFinger != null)
                            {
                                onEnrollFinger(this, BitConverter.ToUInt32(DataBuffer, 8), DataBuffer[6], BitConverter.ToUInt16(DataBuffer, 0), dataLength, payload);
                            }
                        }
                        // Set for every type-8 record, including when the PIN width matches
                        // neither branch and no event was raised.
                        m_NeedRefresh = true;
                        break;
                    }
                case 0x10:
                    if (onKeyPress != null)
                    {
                        // Only the first payload byte is passed on.
                        onKeyPress(this, new _IZKEMEvents_OnKeyPressEvent(DataBuffer[0]));
                    }
                    break;

                case 0x80:
                    {
                        int cardValue = 0;
                        int firstCardValue = 0;
                        // Example: a stored -5 is passed as (-5, 0) and a stored 42 as (42, 42);
                        // only positive values are copied into the second argument.
                        cardValue = BitConverter.ToInt32(DataBuffer, 0);
                        if (cardValue > 0)
                        {
                            firstCardValue = cardValue;
                        }
                        if (onVerify != null)
                        {
                            onVerify(this, cardValue, firstCardValue);
                        }
                        break;
                    }
                case 0x100:
                    if (onFingerFeature != null)
                    {
                        onFingerFeature(this, new _IZKEMEvents_OnFingerFeatureEvent(DataBuffer[0]));
                    }
                    break;

                case 0x200:
                    // The first byte selects the event: 0x37, 0x3a and 0x3b raise onAlarm with
                    // that byte, and 0x35 and 0x36 raise onDoor. 0xffff in the first two bytes
                    // raises onAlarm with fields read from overlapping offsets 1 and 2. Any other
                    // value raises nothing.
                    if (DataBuffer[0] == 0x37)
                    {
                        onAlarm?.Invoke(this, new _IZKEMEvents_OnAlarmEvent(DataBuffer[0], 0u, 0));
                    }
                    else if (DataBuffer[0] == 0x35)
                    {
                        onDoor?.Invoke(this, new _IZKEMEvents_OnDoorEvent(DataBuffer[0]));
                    }
                    else if (DataBuffer[0] == 0x36)
                    {
                        // For 0x36, the door value is the 32-bit number at offset 1, not the code
                        // byte itself.
                        onDoor?.Invoke(this, new _IZKEMEvents_OnDoorEvent(BitConverter.ToInt32(DataBuffer, 1)));
                    }
                    else if (DataBuffer[0] == 0x3a)
                    {
                        onAlarm?.Invoke(this, new _IZKEMEvents_OnAlarmEvent(DataBuffer[0], 0u, 0));
                    }
                    else if (DataBuffer[0] == 0x3b)
                    {
                        onAlarm?.Invoke(this, new _IZKEMEvents_OnAlarmEvent(DataBuffer[0], 0u, 0));
                    }
                    else if (BitConverter.ToUInt16(DataBuffer, 0) == 0xffff)
                    {
                        onAlarm?.Invoke(this, new _IZKEMEvents_OnAlarmEvent(BitConverter.ToInt16(DataBuffer, 1) & 0xffff, BitConverter.ToUInt32(DataBuffer, 1) >> I_FunVoice, BitConverter.ToInt32(DataBuffer, 2)));
                    }
                    break;

                case 0x400:
                    // Copies the first four bytes into ENVENT_CardNumver and sets HIDEvent before
                    // raising the event, so both are already updated when a handler runs.
                    Array.Copy(DataBuffer, ENVENT_CardNumver, 4);
                    HIDEvent = 1;
                    if (onHIDNum != null)
                    {
                        onHIDNum(this, new _IZKEMEvents_OnHIDNumEvent(BitConverter.ToUInt32(DataBuffer, 0)));
                    }
                    break;

                case 0x800:
                    // Widths above 5 read the first argument as 32 bits from offset 1, and width 5
                    // or below reads it as 16 bits from offset 2. The other two arguments come
                    // from offsets 0 and 1 in both cases.
                    if (m_PINWidth > 5)
                    {
                        if (onWriteCard != null)
                        {
                            onWriteCard(this, new _IZKEMEvents_OnWriteCardEvent(BitConverter.ToUInt32(DataBuffer, 1), BitConverter.ToUInt16(DataBuffer, 0), BitConverter.ToUInt16(DataBuffer, 1)));
                        }
                    }
                    else if (onWriteCard != null)
                    {
                        onWriteCard(this, new _IZKEMEvents_OnWriteCardEvent(BitConverter.ToUInt16(DataBuffer, 2), BitConverter.ToUInt16(DataBuffer, 0), BitConverter.ToUInt16(DataBuffer, 1)));
                    }
                    break;

                case 0x1000:
                    if (onEmptyCard != null)
                    {
                        onEmptyCard(this, new _IZKEMEvents_OnEmptyCardEvent(BitConverter.ToUInt16(DataBuffer, 0)));
                    }
                    break;

                case 0x2000:
                    if (onDeleteTemplate != null)
                    {
                        // The record holds a 32-bit value at 0 and one byte at 4.
                        onDeleteTemplate(this, BitConverter.ToUInt32(DataBuffer, 0), DataBuffer[4]);
                    }
                    break;
            }
            return true;
        }
        /// <summary>
        /// Returns 1 after copying one record's payload into Data, 0 when the buffer is missing or
        /// no full record remains, and -1 when not connected. EventType is cleared first, so it
        /// reads 0 on every result other than 1.
        /// </summary>
        private int Z_GetRTLog(ref int EventType, byte[] Data)
        {
            TRTLog log;
            TNewRTLog log2;
            TTFTRTLog log3;
            EventType = 0;
            log = new TRTLog();
            log2 = new TNewRTLog();
            log3 = new TTFTRTLog();
            if (!Connected)
            {
                return -1;
            }
            // With no buffered data, the read position goes back to 0, so reading restarts at the
            // buffer's start.
            if ((RTLogSize == 0) || (GetRTLogLoopAddr == null) || (GetRTLogStartAddr == null))
            {
                GetRTLogStartPos = 0;
                return 0;
            }
            int getRTLogStartPos = GetRTLogStartPos;
            byte[] getRTLogLoopAddr = GetRTLogLoopAddr;
            // The records end at RTLogSize, the byte count the terminal sent.
            int length = Math.Min(RTLogSize, getRTLogLoopAddr.Length);
            // The record size follows the same precedence as the loop body: TFT first, then the
            // new structure, then the old one. The bounds check uses this size for whichever
            // layout is read.
            int recordSize = Is_TFTMachine == 1 ? Marshal.SizeOf(log3) : IsNewRTStru == 1 ? Marshal.SizeOf(log2) : Marshal.SizeOf(log);

		// Acts as a bounds check: each pass returns after one record, so a call uses at most one.
		// Example: with a 40-byte record, position 80 and length 100, 120 > 100, so 0 is returned.
		while (getRTLogStartPos + recordSize <= length)
		{
			if (this.Is_TFTMachine == 1)
			{
				int size = Marshal.SizeOf(log3);
				// RawDeserialize reads the record straight from the byte array at the current
				// position. The position advances only after the payload copy, and Data must hold
				// TFTRTLOGSIZE bytes.
				TTFTRTLog tftLog = (TTFTRTLog)((TTFTRTLog)RawDeserialize(this.GetRTLogLoopAddr, this.GetRTLogStartPos, typeof(TTFTRTLog)));
				EventType = tftLog.EventType;
				Array.Copy(tftLog.Data, Data, (int)this.TFTRTLOGSIZE);
				this.GetRTLogStartPos += size;
				return 1;
			}
			if (this.IsNewRTStru == 1)
			{
				int newLogSize = Marshal.SizeOf(log2);
				log2 = (TNewRTLog)((TNewRTLog)RawDeserialize(this.GetRTLogLoopAddr, this.GetRTLogStartPos, typeof(TNewRTLog)));
				EventType = log2.EventType;
				// The new structure copies its whole Data array, so the target must be at least
				// that long.
				Array.Copy(log2.Data, Data, log2.Data.Length);
				this.GetRTLogStartPos += newLogSize;
				return 1;
			}
			int logSize = Marshal.SizeOf(log);
			log = (TRTLog)((TRTLog)RawDeserialize(this.GetRTLogLoopAddr, this.GetRTLogStartPos, typeof(TRTLog)));
			EventType = log.EventType;
			Array.Copy(log.Data, Data, (int)this.RTLOGSIZE);
			this.GetRTLogStartPos += logSize;
			return 1;
		}
		return 0;
        }
        /// <summary>
        /// Also returns false when not connected, because Z_IsTFTMachine clears the result before
        /// its connection check and the status it returns is ignored.
        /// </summary>
        public bool IsTFTMachine(int dwMachineNumber)
        {
            int num = 0;
            this.Z_IsTFTMachine(ref num);
            return (num == 1);
        }
        private int Z_IsTFTMachine(ref int result)
        {
            result = 0;
            if (!Connected)
            {
                return -1;
            }
            if (this.Is_TFTMachine == 1)
            {
                result = 1;
            }
            return 1;
        }

        public bool PowerOffDevice(long dwMachineNumber)
        {
            // On success the object disconnects and then raises onDisConnected, so handlers see it
            // already disconnected. On failure the connection is left as is.
            m_LastError = Z_PowerOffDevice();
            if (m_LastError != 1)
            {
                return false;
            }
            Disconnect();
            if (onDisConnected != null)
            {
                onDisConnected(this);
            }
            return true;
        }
        private int Z_PowerOffDevice()
        {
            // Command 1005 is sent with no payload. SendCmd writes the reply code back into the
            // ref value, and 0x7d0 counts as acknowledgement.
            ushort packetResponse = 1005;
            if (!Connected)
            {
                return -1;
            }
            IMyInterface myInterface = this.myInterface;
            byte[] txData = null;
            int buffersize = 0;
            int rxbufferlen = 0;
            myInterface.SendCmd(ref packetResponse, txData, buffersize, rxbufferlen, WaitTimeForACommand);
            if (packetResponse != 0x7d0)
            {
                return -2;
            }
            return 1;
        }
        public bool SetBatchUserInfoEx(int dwMachineNumber, int dwFromEnrollNumber, int dwToEnrollNumber, int VerifyStyle)
        {
            m_LastError = Z_SetBatchUserInfoEx(dwFromEnrollNumber, dwToEnrollNumber, VerifyStyle);
            if (m_LastError != 1)
            {
                return false;
            }
            return true;
        }
        private int Z_SetBatchUserInfoEx(int FromEnrollNumber, int ToEnrollNumber, int VerifyStyle)
        {
            ushort command = 3004;
            byte[] bytes = new byte[MAX_TASK_NAME_LEN];
            if (!Connected)
            {
                return -1;
            }
            // The request is 12 bytes: from-number at 0, to-number at 4 and verify style at 8,
            // each in BitConverter's host byte order. The array, sized MAX_TASK_NAME_LEN, must
            // hold at least 12 bytes.
            Array.Copy(BitConverter.GetBytes(FromEnrollNumber), bytes, Marshal.SizeOf(FromEnrollNumber));
            byte[] toBytes = BitConverter.GetBytes(ToEnrollNumber);
            Array.Copy(toBytes, 0, bytes, 4, Marshal.SizeOf(ToEnrollNumber));
            byte[] styleBytes = BitConverter.GetBytes(VerifyStyle);
            Array.Copy(styleBytes, 0, bytes, 8, Marshal.SizeOf(VerifyStyle));
            // Both size arguments are 12, matching the three 4-byte fields.
            myInterface.SendCmd(ref command, bytes, 12, 12, WaitTimeForACommand);
            if (command != 0x7d0)
            {
                return -2;
            }
            return 1;
        }

        public bool SSR_GetBarCode(int Length, ref string Name, ref string Part1, ref string Part2, ref string Part3, ref string Part4, ref string Part5)
        {
            // The extra byte past MAX_BARCODE_NAME_LEN holds the zero terminator that
            // Z_SSR_GetBarCode writes.
            byte[] buffer = new byte[MAX_BARCODE_NAME_LEN + 1];
            // Only lengths from 5 to 50 are sent. Outside that range, for example 4 or 51, nothing
            // is sent, m_LastError becomes 0 and false is returned.
            if ((Length >= 5) && (Length <= 50))
            {
                m_LastError = Z_SSR_GetBarCode(Length, buffer, ref Part1, ref Part2, ref Part3, ref Part4, ref Part5);
                if (m_LastError == 1)
                {
                    // Decodes with the system default code page and removes a set of fixed
                    // sequences. It then cuts at the first NUL, so text after the terminator is
                    // dropped.
                    Name = Encoding.Default.GetString(buffer).Replace("ÿÿÿE¥çv", "").Replace("u\u000c\u0090É\u0004\u00a0Ø‡", "").Replace("¥", "").Replace(f.ca(), "").Replace("\x0005\x00c8þÿÿE¥çv\x000b\x000cu\x000c\x0090É\x0004\u00a0Ø‡ê×\x0001Ôu\u000enäu\nräu,\u0090\u0001\u0010", "");
                    if (Name.IndexOf("\0") != -1)
                    {
                        Name = Name.Remove(Name.IndexOf("\0"));
                    }
                    // Two more fixed sequences are removed after the cut, so only text before the
                    // first NUL is affected.
                    string cleaned = Name.Replace("⌆", "");
                    Name = cleaned.Replace("\u0005èxþÿÿÿ\nräu\nräu,\u0090\u0001\u0010", "");
                    return true;
                }
                return false;
            }
            m_LastError = 0;
            return false;
        }
        private int Z_SSR_GetBarCode(int Length, byte[] BarCode, ref string Part1, ref string Part2, ref string Part3, ref string Part4, ref string Part5)
        {
            TBarCodeData structure = new TBarCodeData();
            // One array serves as both request and reply: Length goes in at offset 1 with byte 0
            // left zero, and after SendCmd the same array is deserialized as TBarCodeData.
            byte[] array = new byte[Marshal.SizeOf(structure) + 2];
            int index = 0;
            int partCount = 0;
            int[] numArray = new int[I_VThreshold];
            ushort command = 0xbbe;
            if (!Connected)
            {
                return -1;
            }
            Array.Copy(BitConverter.GetBytes(Length), 0, array, 1, Marshal.SizeOf(Length));
            myInterface.SendCmd(ref command, array, Marshal.SizeOf(structure) + 2, 10, WaitTimeForACommand);
            if (command != 0x7d0)
            {
                return -2;
            }
            structure = (TBarCodeData)RawDeserialize(array, 0, typeof(TBarCodeData));
            // The name bytes are copied and then terminated at MAX_BARCODE_NAME_LEN, so the
            // caller's decode stops there.
            Array.Copy(structure.CodeName, BarCode, MAX_BARCODE_NAME_LEN);
            BarCode[MAX_BARCODE_NAME_LEN] = 0;
            int codeFun = structure.CodeFun;
            // Each set bit among the low I_FunVoice bits of CodeFun gives one part, in bit order,
            // packed as (bit index + 1) * 10000 + start * 100 + length. Example: bit 0 with start
            // 3 and length 8 gives 10308. numArray must hold every set bit and at least five
            // entries.
            for (index = 0; index < I_FunVoice; index++)
            {
                if ((codeFun & (1 << index)) != 0)
                {
                    numArray[partCount] = (((index + 1) * 0x2710) + (structure.FunStart[index] * 100)) + structure.FunLen[index];
                    partCount++;
                }
            }
            Part1 = numArray[0].ToString();
            Part2 = numArray[1].ToString();
            Part3 = numArray[2].ToString();
            Part4 = numArray[3].ToString();
            Part5 = numArray[4].ToString();
            // A five-digit value gets a leading zero so the digits after the first two keep their
            // width. Example: 10308 becomes 010308.
            if (Part1.Length == 5)
            {
                Part1 = "0" + Part1;
            }
            if (Part2.Length == 5)
            {
                Part2 = "0" + Part2;
            }
            if (Part3.Length == 5)
            {
                Part3 = "0" + Part3;
            }
            if (Part4.Length == 5)
            {
                Part4 = "0" + Part4;
            }
            if (Part5.Length == 5)
            {
                Part5 = "0" + Part5;
            }
            // A part is cleared when its digits after the first two parse to 0, or when it is an
            // unfilled slot that became "0". Example: 010308 keeps 0308 = 308 and stays, while
            // 010000 becomes empty.
            if (Part1.Length > 2)
            {
                if (int.Parse(Part1.Substring(2)) == 0)
                {
                    Part1 = "";
                }
            }
            else
            {
                Part1 = "";
            }
            if (Part2.Length > 2)
            {
                if (int.Parse(Part2.Substring(2)) == 0)
                {
                    Part2 = "";
                }
            }
            else
            {
                Part2 = "";
            }
            if (Part3.Length > 2)
            {
                if (int.Parse(Part3.Substring(2)) == 0)
                {
                    Part3 = "";
                }
            }
            else
            {
                Part3 = "";
            }
            if (Part4.Length > 2)
            {
                if (int.Parse(Part4.Substring(2)) == 0)
                {
                    Part4 = "";
                }
            }
            else
            {
                Part4 = "";
            }
            if (Part5.Length > 2)
            {
                if (int.Parse(Part5.Substring(2)) == 0)
                {
                    Part5 = "";
                }
            }
            else
            {
                Part5 = "";
            }
            return 1;
        }
        public bool SSR_SetBarCode(int Length, string Name, string Part1, string Part2, string Part3, string Part4, string Part5)
        {
            // The same 5-to-50 range rule as SSR_GetBarCode applies: a length outside it sets
            // m_LastError to 0 without calling Z_SSR_SetBarCode.
            if ((Length >= 5) && (Length <= 50))
            {
                m_LastError = Z_SSR_SetBarCode(Length, Name, Part1, Part2, Part3, Part4, Part5);
                if (m_LastError != 1)
                {
                    return false;
                }
                return true;
            }
            m_LastError = 0;
            return false;
        }
    }
}
