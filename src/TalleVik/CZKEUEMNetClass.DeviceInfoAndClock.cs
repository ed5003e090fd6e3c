/*
 * Gives a partial class the calls that set device options, the network address and the clock, read
 * the clock, move fingerprint templates as text, delete users, refresh device data and read log
 * records. Most Z_ methods follow one pattern: they check Connected, build a byte payload and pass
 * a command code by ref to myInterface.SendCmd, which replaces it with the reply code. A reply of
 * 2000 counts as success. Every method records its outcome in the shared m_LastError field (1
 * success, -1 not connected, -2 reply not 2000), which the public wrappers read back. The wrappers
 * take a dwMachineNumber argument, but none of them use it.
 */
using System;

namespace TalleVik
{

	public partial class CZKEUEMNetClass
	{
        #region private method

        /// <summary>
        /// Sets one device option. Items 1, 10, 11 and 12 are answered locally without contacting
        /// the device. I_Option sends the raw value. Any other item is sent as the text
        /// "NAME=value", where NAME is OptionStrs[InfoItem - 2], so item 2 uses the first entry. A
        /// value the item does not accept gives m_LastError -100.
        /// </summary>
        public bool Z_SetDeviceInfo(int InfoItem, int Value)
        {
            if (!Connected)
            {
                m_LastError = -1;
                return false;
            }

            ushort cmdCode = 12;
            byte[] data = new Byte[100];
            byte[] rangeInfo = new Byte[4];
            // BitConverter yields exactly four bytes for an int, so the whole value fills
            // rangeInfo.
            Array.Copy(System.BitConverter.GetBytes(Value), rangeInfo, 4);
            int length = 0;
            bool bNeedReboot = false;
            // Item numbers of 10000 or more are reduced modulo 10000. For example, 10003 becomes
            // item 3 with bNeedReboot set to true.
            int machineInfoId = InfoItem % 10000;

            bNeedReboot = InfoItem >= 10000;
            InfoItem = machineInfoId;
            switch (InfoItem)
            {
                case 1:
                    {
                        m_LastError = 1;
                        return true;
                    }
                // Items 10, 11 and 12 never reach the device; each only accepts the one value its
                // case allows (0, 0 and 1).
                case 10:
                    {
                        if (Value != 0)
                        {
                            m_LastError = -100;
                            return false;
                        }
                        m_LastError = 1;
                        return true;
                    }
                case 11:
                    {
                        if (Value == 0)
                        {
                            m_LastError = 1;
                            return true;
                        }
                        m_LastError = -100;
                        return false;
                    }
                case 12:
                    {
                        if (Value == 1)
                        {
                            m_LastError = 1;
                            return true;
                        }
                        m_LastError = -100;
                        return false;
                    }
                // Only the four value bytes are sent, without an option name. A case label must be
                // a constant, so I_Option cannot equal 1, 10, 11 or 12.
                case I_Option://I_Option
                    {
                        int ret = myInterface.SendCmd(ref cmdCode, rangeInfo, 0, rangeInfo.Length, WaitTimeForACommand);
                        if (cmdCode != CMD_ACK_OK)
                        {
                            m_LastError = -2;
                            return false;
                        }

                        m_LastError = 1;
                        return m_LastError == 1;
                    }
            }

            if (InfoItem >= 1 && InfoItem <= OptionCount)
            {
                string syncText = System.Convert.ToString(Value);
                // The name and value bytes are copied using the string's character count, so each
                // character must encode to a single byte in Encoding.Default. The 100-byte buffer
                // limits the name plus '=' plus the value.
                Array.Copy(System.Text.Encoding.Default.GetBytes(OptionStrs[InfoItem - 2]), 0, data, 0, OptionStrs[InfoItem - 2].Length);
                data[OptionStrs[InfoItem - 2].Length] = (byte)'=';
                Array.Copy(System.Text.Encoding.Default.GetBytes(syncText), 0, data, OptionStrs[InfoItem - 2].Length + 1, syncText.Length);
                length = OptionStrs[InfoItem - 2].Length + 1 + syncText.Length;
                // The later branches overwrite the value text at the same offset and recompute
                // length, so only the new text is sent. For example, item 3 with Value 10 first
                // writes "10", then "S" replaces the first character and length drops by one.
                if (InfoItem == 3)
                {
                    int optionChar;
                    // Item 3 maps its value to a letter: 3 gives 'L', 2 gives 'T', 0 gives 'E',
                    // and anything else gives 'S'.
                    switch (Value)
                    {
                        case 3:
                            optionChar = 'L';
                            break;
                        case 2:
                            optionChar = 'T';
                            break;
                        case 0:
                            optionChar = 'E';
                            break;
                        default:
                            optionChar = 'S';
                            break;
                    }
                    syncText = System.Convert.ToString(optionChar);
                    Array.Copy(System.Text.Encoding.Default.GetBytes(syncText), 0, data, OptionStrs[InfoItem - 2].Length + 1, syncText.Length);
                    length = OptionStrs[InfoItem - 2].Length + 1 + syncText.Length;
                }
                else if (InfoItem == 9)
                {
                    int baudRate;
                    // Item 9 takes an index, not a rate. For example, 3 sends "9600", and any
                    // index outside 0 to 6 sends "115200".
                    switch (Value)
                    {
                        case 0:
                            baudRate = 1200;
                            break;
                        case 1:
                            baudRate = 2400;
                            break;
                        case 2:
                            baudRate = 4800;
                            break;
                        case 3:
                            baudRate = 9600;
                            break;
                        case 4:
                            baudRate = 19200;
                            break;
                        case 5:
                            baudRate = 38400;
                            break;
                        case 6:
                            baudRate = 57600;
                            break;
                        default:
                            baudRate = 115200;
                            break;
                    }
                    syncText = System.Convert.ToString(baudRate);
                    Array.Copy(System.Text.Encoding.Default.GetBytes(syncText), 0, data, OptionStrs[InfoItem - 2].Length + 1, syncText.Length);
                    length = OptionStrs[InfoItem - 2].Length + 1 + syncText.Length;
                }
                else if (InfoItem >= I_MThreshold && InfoItem <= I_VThreshold)
                {
                    // String.Compare is culture-sensitive and compares the version strings as
                    // text, not as numbers. A device reporting a version that sorts before VER504
                    // gets the value offset by FCT_USERWORKCODE. Newer versions get the value
                    // passed through CalcThreshold.
                    if (String.Compare(version, VER504) < 0)
                        Value += FCT_USERWORKCODE;
                    else
                        Value = CalcThreshold(Value);
                    syncText = System.Convert.ToString(Value);
                    Array.Copy(System.Text.Encoding.Default.GetBytes(syncText), 0, data, OptionStrs[InfoItem - 2].Length + 1, syncText.Length);
                    length = OptionStrs[InfoItem - 2].Length + 1 + syncText.Length;
                }
                myInterface.SendCmd(ref cmdCode, data, 0, length, WaitTimeForACommand);
                if (cmdCode != CMD_ACK_OK)
                {
                    m_LastError = -2;
                    return false;
                }
                m_LastError = 1;
                return true;
            }

            m_LastError = 4;
            return false;
        }

        /// <summary>
        /// Passes dwInfo, including any offset of 10000 or more, straight to Z_SetDeviceInfo.
        /// </summary>
        public bool SetDeviceInfo(int dwMachineNumber, int dwInfo, int dwValue)
        {
            int dwMachineInfo = dwInfo;
            return Z_SetDeviceInfo(dwMachineInfo, dwValue); 
        }

        public bool GetDeviceInfo(int dwMachineNumber, int dwInfo, ref int dwValue)
        {
            int MachineInfo = dwInfo;
            return Z_GetDeviceInfo(MachineInfo, ref dwValue); 
        }
       
        public bool Z_SetIPAddress(string IPAddress)
        {
            if (!Connected)
            {
                m_LastError = -1;
                return false;
            }
            ushort cmdCode = 12;
            byte[] data = new Byte[100];
            // The address text is sent after a leading character with code 12. Sending
            // syncText.Length + 1 bytes includes one zero byte from the zero-filled buffer after
            // the text.
            string syncText = ((char)12) + IPAddress;
            Array.Copy(System.Text.Encoding.Default.GetBytes(syncText), data, syncText.Length);
            myInterface.SendCmd(ref cmdCode, data, 100, syncText.Length + 1, WaitTimeForACommand);
            if (cmdCode != CMD_ACK_OK)
            {
                m_LastError = -2;
            }
            else
                m_LastError = 1;
            return m_LastError == 1;
        }

        public bool SetDeviceIP(int dwMachineNumber, string IPAddr)
        {
            string dwIP = IPAddr;
            return Z_SetIPAddress(dwIP);
        }

        /// <summary>
        /// Packs a time into seconds on a fixed calendar of 12 months of 31 days, keeping only the
        /// year modulo 100. For example, two-digit year 1, month 2, day 3 at 0:00:00 gives (1*372 +
        /// 1*31 + 2) * 86400 = 405 * 86400 = 34992000.
        /// </summary>
        private UInt32 EncodeTime(DateTime t)
        {
            UInt32 ret = (UInt32)(((t.Year % 100) * 12 * 31 + (t.Month - 1) * 31 + t.Day - 1) * (24 * 60 * 60) +
                (t.Hour * 60 + t.Minute) * 60 + t.Second);
            return ret;
        }

        /// <summary>
        /// Reverses EncodeTime and assumes the 2000s. For 34992000: 583200 minutes, then 9720
        /// hours, then 405 days. Day is 405 % 31 + 1 = 3. 405 / 31 = 13, so month is 13 % 12 + 1 =
        /// 2 and year is 13 / 12 + 2000 = 2001. The incoming dt is ignored and replaced.
        /// </summary>
        private DateTime DecodeTime(int t, DateTime dt)
        {
            int second, day, month, hour, minute;
            second = t % 60;
            t = t / 60;
            minute = t % 60;
            int daycnt = t / 60;

            hour = daycnt % 24;
            daycnt = daycnt / 24;
            day = daycnt % 31 + 1;
            daycnt = daycnt / 31;
            month = daycnt % 12 + 1;
            int year = daycnt / 12;
            year += 2000;
            try
            {
                dt = new DateTime(year, month, day, hour, minute, second);
            }
            catch
            {
                // Fields that do not form a real date, such as day 31 in a 30-day month, fall back
                // to this fixed value instead of throwing.
                dt = new DateTime(1970, 1, 1, 1, 1, 1);
            }
            return dt;
        }

        //set device time
        public bool Z_SetTime(int Year, int Month, int Day, int Hour, int Minute, int Second)
        {
            ushort cmdCode = 0;
            if (!Connected)
            {
                m_LastError = -1;
                return false;
            }
            cmdCode = 202;
            // Invalid field values make the DateTime constructor throw before anything is sent.
            // Only the year modulo 100 survives encoding.
            DateTime dt = new DateTime(Year, Month, Day, Hour, Minute, Second);
            UInt32 t = EncodeTime(dt);
            byte[] buffer = new byte[4];
            Array.Copy(System.BitConverter.GetBytes(t), buffer, 4);
            myInterface.SendCmd(ref cmdCode, buffer, 4, 4, WaitTimeForACommand);
            if (cmdCode != CMD_ACK_OK)
                m_LastError = -2;
            else
                m_LastError = 1;
            return m_LastError == 1;
        }

        /// <summary>
        /// Sends the local time from DateTime.Now, with seconds resolution.
        /// </summary>
        public bool SetDeviceTime(int dwMachineNumber)
        {
            int dwYear, dwMonth, dwDay, dwHour, dwMinute, dwSecond;
            DateTime currentTime = DateTime.Now;
            dwYear = currentTime.Year;
            dwMonth = currentTime.Month;
            dwDay = currentTime.Day;
            dwHour = currentTime.Hour;
            dwMinute = currentTime.Minute;
            dwSecond = currentTime.Second;

            if (Z_SetTime(dwYear, dwMonth, dwDay, dwHour, dwMinute, dwSecond))
            {
                return true;
            }
            return false;
        }

        public bool SetDeviceTime2(int dwMachineNumber, int dwYear, int dwMonth, int dwDay, int dwHour, int dwMinute, int dwSecond)
        {
            return Z_SetTime(dwYear, dwMonth, dwDay, dwHour, dwMinute, dwSecond);
        }

        private bool Z_GetTime(ref int Year, ref int Month, ref int Day, ref int Hour, ref int Minute, ref int Second)
        {
            ushort cmdCode = 201;
            byte[] result = new byte[4];
            DateTime dt = new DateTime();
            if (Connected)
            {
                // The four-byte result buffer receives the device's packed time, which DecodeTime
                // then unpacks with the same 31-day, 12-month layout.
                myInterface.SendCmd(ref cmdCode, result, 4, 4, WaitTimeForACommand);
                if (cmdCode != CMD_ACK_OK)
                {
                    m_LastError = -2;
                    return false;
                }
                int t = BitConverter.ToInt32(result, 0);
                dt = DecodeTime(t, dt);
                Year = dt.Year;
                Month = dt.Month;
                Day = dt.Day;
                Hour = dt.Hour;
                Minute = dt.Minute;
                Second = dt.Second;
                m_LastError = 1;
                return true;
            }
            else
            {
                m_LastError = -1;
                return false;
            }
        }

        public bool GetDeviceTime(int dwMachineNumber, ref int dwYear, ref int dwMonth, ref int dwDay, ref int dwHour, ref int dwMinute, ref int dwSecond)
        {
            int Year = 0, Month = 0, Day = 0;
            int Hour = 0, Minute = 0, Second = 0;
            if (Z_GetTime(ref Year, ref Month, ref Day, ref Hour, ref Minute, ref Second))
            {
                dwYear = Year;
                dwMonth = Month;
                dwDay = Day;
                dwHour = Hour;
                dwMinute = Minute;
                dwSecond = Second;
                return true;
            }
            return false;
        }
        
        public bool GetUserTmp(int dwMachineNumber, string dwEnrollNumber, int dwFingerIndex, ref byte[] TmpData, ref int TmpLength)
        {
            // Z_GetUserTmp reads at most as many bytes as TmpData holds and sets TmpLength to the
            // number read.
            TmpLength = TmpData.Length;
            Z_GetUserTmp(int.Parse(dwEnrollNumber), dwFingerIndex, TmpData, ref TmpLength);
            return 1 == m_LastError;
        }

        public bool GetUserTmpStr(int dwMachineNumber, int dwEnrollNumber, int dwFingerIndex, ref string TmpData, ref int TmpLength)
        {
            // Z_GetUserTmp fills TmpByte and updates TmpLength to the number of bytes read.
            // EncodeStr then turns those bytes into characters and returns how many it wrote,
            // which becomes the string length.
            byte[] TmpByte = new byte[1024];
            char[] ZKProcData = new char[2048];
            TmpLength = 2048;
            Z_GetUserTmp(dwEnrollNumber, dwFingerIndex, TmpByte, ref TmpLength);
            if (1 != m_LastError)
            {
                return false;
            }
            TmpLength = EncodeStr(ZKProcData, TmpByte, TmpLength);
            TmpData = new string(ZKProcData, 0, TmpLength);
            TmpData = TmpData.Trim();
            return true;
        }

        /// <summary>
        /// Both paths parse the user ID with int.Parse, so a non-numeric ID throws FormatException.
        /// On success, Z_QueryUserTempEx returns 1 and also sets Flag and TmpLength.
        /// </summary>
        public bool GetUserTmpExStr(int dwMachineNumber, string AUserID, int dwFingerIndex, ref int Flag, ref string TmpData, ref int TmpLength)
        {
            if (Is_TFTMachine == 1)
            {
                byte[] TmpByte;
                char[] ZKProcData;
                TmpByte = new byte[TMP_BUF_LEN];
                // The character buffer is three times the byte buffer so that it can hold
                // EncodeStr's output.
                ZKProcData = new char[TMP_BUF_LEN * 3];
                TmpLength = TMP_BUF_LEN;

                byte[] databuf = new byte[24];
                // An ID longer than 24 bytes makes Array.Copy throw. Decoding the bytes as ASCII
                // and removing the zero padding recovers the ID text for parsing.
                Array.Copy(System.Text.Encoding.Default.GetBytes(AUserID), databuf, AUserID.ToString().Length);

                System.Text.Encoding encoder = System.Text.Encoding.ASCII;
                string result = encoder.GetString(databuf).Replace("\0", "");

                m_LastError = Z_QueryUserTempEx(int.Parse(result), dwFingerIndex, ref Flag, ref TmpByte, ref TmpLength);
                if (1 == m_LastError)
                {
                    TmpLength = EncodeStr(ZKProcData, TmpByte, TmpLength);
                    TmpData = new string(ZKProcData, 0, TmpLength);
                    TmpData = TmpData.Trim();
                    return true;
                }
                return false;
            }

            byte[] TmpByte2 = new byte[2 * 1024];
            char[] ZKProcData2 = new char[2 * 1024];
            TmpLength = 2 * 1024;


            m_LastError = Z_QueryUserTempEx(int.Parse(AUserID), dwFingerIndex, ref Flag, ref TmpByte2, ref TmpLength);
            if (1 == m_LastError)
            {
                TmpLength = EncodeStr(ZKProcData2, TmpByte2, TmpLength);
                TmpData = new string(ZKProcData2, 0, TmpLength);
                TmpData = TmpData.Trim();
                return true;
            }
            return false;
        }


        public bool SetUserTmpStr(int dwMachineNumber, int dwEnrollNumber, int dwFingerIndex, string TmpData)
        {
            byte[] TmpByte = new Byte[2048];
            int tempInt = 0;
            // DecodeStr returns the number of template bytes it decoded. A result of zero gives
            // error 4 without contacting the device.
            tempInt = DecodeStr(TmpData, TmpByte);
            if (0 == tempInt)
            {
                m_LastError = 4;
                return false;
            }
            Z_SetUserTmp(dwEnrollNumber, dwFingerIndex, TmpByte, tempInt);
            if (1 != m_LastError)
            {             
                return false;
            }
            // m_NeedRefresh marks that the device holds changed template data.
            m_NeedRefresh = true;
            return true;
        }

        /// <summary>
        /// Deletes a user by PIN. When PIN is 0, the user is first looked up by PIN2 with
        /// Z_QueryUserByPIN2, and a zero result gives m_LastError 0. The number is truncated to 16
        /// bits, so 70000 is sent as 4464.
        /// </summary>
        public bool Z_DeleteUserInfoEx(int PIN, int PIN2)
        {
            ushort cmdCode = 81;
            ushort pin2 = 0;
            byte[] data = new byte[2];
            if (!Connected)
            {
                m_LastError = -1;
                return false;
            }
            if (PIN == 0)
            {
                pin2 = (ushort)Z_QueryUserByPIN2(PIN2);
                if (pin2 == 0)
                {
                    m_LastError = 0;
                    return false;
                }
            }
            else
                pin2 = (ushort)PIN;

            Array.Copy(System.BitConverter.GetBytes(pin2), data, 2);
            // The wait is 4000 longer than usual for this command. A reply of 2001 with a two-byte
            // response gives m_LastError 0, which is kept apart from the general -2 failure.
            int n = myInterface.SendCmd(ref cmdCode, data, 0, 2, 4000 + WaitTimeForACommand);
            if ((cmdCode == CMD_ACK_ERROR) && (n == 2))
            {
                m_LastError = 0;
            }
            else if (cmdCode != CMD_ACK_OK)
                m_LastError = -2;
            else
                m_LastError = 1;
            if (m_LastError == 1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Devices with m_PINWidth above 5 are addressed through the PIN2 lookup. Narrower ones
        /// pass the enroll number as the PIN directly.
        /// </summary>
        public bool DeleteUserInfoEx(int dwMachineNumber, int dwEnrollNumber)
        {
            int ensolledNumber = 0;
            int backupNumber = 0;
            if (m_PINWidth > 5)
            {
                ensolledNumber = 0;
                backupNumber = dwEnrollNumber;
            }
            else
            {
                ensolledNumber = dwEnrollNumber;
            }

            Z_DeleteUserInfoEx(ensolledNumber, backupNumber);
            if (m_LastError == 1)
            {
                return true;
            }
            return false;
        }

        public bool Z_RefreshData()
        {
            ushort cmdCode = 1013;
            if (!Connected)
            {
                m_LastError = -1;
                return false;
            }
            // Sends no payload and allows 1000 more than the usual wait.
            myInterface.SendCmd(ref cmdCode, null, 0, 0, 1000 + WaitTimeForACommand);
            if (cmdCode != CMD_ACK_OK)
            {
                m_LastError = -2;
            }
            else
            {
                m_LastError = 1;
            }
            return m_LastError == 1;
        }

        public Boolean RefreshData(int dwMachineNumber)
        {
            if (Z_RefreshData())
            {
                return true;
            }
            return false;
        }
        #endregion

        #region device capture data

     
        /// <summary>
        /// Z_GetLog fills local copies of one record's fields. The caller's ref arguments are
        /// written only when m_LastError is 1, so on failure they keep their previous values.
        /// </summary>
        public bool GetGeneralExtLogData(int dwMachineNumber, ref int dwEnrollNumber, ref int dwVerifyMode,
            ref int dwInOutMode, ref int dwYear, ref int dwMonth, ref int dwDay, ref int dwHour, ref int dwMinute,
            ref int dwSecond, ref int dwWorkCode, ref int dwReserved)
        {
            int pin2 = 0;
            byte bVerifyMode = 0;
            byte bInOutMode = 0;
            int sYear = 0;
            int sMonth = 0;
            int sDay = 0;
            int sHour = 0;
            int sMinute = 0;
            int sSecond = 0;
            int sWorkCode = 0;
            int sReserved = 0;

            Z_GetLog(ref pin2, ref bVerifyMode,
                ref bInOutMode, ref sYear, ref sMonth, ref sDay, ref sHour, ref sMinute, ref sSecond, ref sWorkCode,
                ref sReserved);
            if (m_LastError == 1)
            {
                dwEnrollNumber = pin2;
                dwVerifyMode = bVerifyMode;
                dwInOutMode = bInOutMode;
                dwYear = sYear;
                dwMonth = sMonth;
                dwDay = sDay;
                dwHour = sHour;
                dwMinute = sMinute;
                dwSecond = sSecond;
                dwWorkCode = sWorkCode;
                dwReserved = sReserved;
                return true;
            }
            return false;
        }
       
        #endregion
    }
}
