/*
 * Sends commands to the device through myInterface and records each outcome in the shared
 * m_LastError field, where 1 means success and negative values mean failure. The code reads status
 * values, uploads and downloads user templates, updates user info, reads attendance logs, clears
 * logs, and enables or disables the device. Most command methods check Connected first, fill a
 * byte buffer whose first bytes hold the user number from GetPIN1, call SendCmd, and then map the
 * reply code left in edwErrorCode onto m_LastError. Log reading keeps state: Z_GetLog walks Buffer
 * from the cursor cALogBuffer and loads it with ReadLog when nothing is loaded, and
 * GetGeneralLogData wraps one step of that walk.
 */
using System;
using System.Text;

namespace TalleVik
{
    public partial class CZKEUEMNetClass
    {
        /// <summary>
        /// Reads one status value. s is a 1-based index into olds, so only 1 through 20 are
        /// accepted, and any other value sets m_LastError to 4. A successful reply also refreshes
        /// the cached dcLog, dcTmp and dcUser from fixed bytes of the same reply and sets dcInit.
        /// </summary>
        private bool Z_GetDeviceStatus(int s, ref int lptemp)
        {		// 读取设备参数
            ushort edwErrorCode = 50;

            byte[] buffer = new byte[200];

            int[] olds = new int[] {
				12, 4, 6, 13, 10, 8, 14, 15, 16,
				17, 18, 19, 0, 1, 2, 3, 5, 7, 9, 11
			};

            if (s > 0 && s <= olds.Length)
            {
                if (Connected == false)
                {
                    m_LastError = -1;
                    return false;
                }

                // In this branch the mapped index goes out in buffer[0] and the answer comes back
                // in buffer[0]. The other branch sends no index and picks the value out of the
                // full reply.
                if (libusb_flag > 0)
                {
                    buffer[0] = (byte)olds[s - 1];
                    myInterface.SendCmd(ref edwErrorCode, buffer, buffer.Length, 4, WaitTimeForACommand);
                    if (edwErrorCode != CMD_ACK_OK)
                    {
                        m_LastError = -2;
                        return false;
                    }
                    lptemp = (int)buffer[0];
                }
                else
                {
                    myInterface.SendCmd(ref edwErrorCode, buffer, buffer.Length, 0, WaitTimeForACommand);
                    if (edwErrorCode != CMD_ACK_OK)
                    {
                        m_LastError = -2;
                        return false;
                    }

                    // The mapped index is offset by 18 into the reply. For example, s = 3 maps to
                    // olds[2] = 6, so the value is read from buffer[24].
                    lptemp = (int)buffer[olds[s - 1] + 18];
                }
                dcInit = 1;
                dcLog = buffer[8];
                dcTmp = buffer[6];
                dcUser = buffer[4];
                m_LastError = 1;
                return true;
            }
            m_LastError = 4;
            return false;

        }

        /// <summary>
        /// Builds a request with the user number in bytes 0–1, 255 in byte 2, the template length
        /// in bytes 11–12 and the template from offset 13. Because the buffer is 2048 bytes, a
        /// dwTmpSize above 2035 makes Array.Copy throw.
        /// </summary>
        public bool Z_AppendUserTmp(int PIN, byte[] TmpData, int dwTmpSize)
        {
            // 添加用户的模板

            ushort edwErrorCode;

            const int MAX_SIZE = 2048;

            byte[] buffs;
            int Ret;
            int retx;

            edwErrorCode = 17;
            buffs = new byte[MAX_SIZE];

            Ret = 0;
            retx = 0;

            if (Connected == false)
            {
                m_LastError = -1;
                return false;
            }
            Array.Copy(TmpData, 0, buffs, 13, dwTmpSize);
            retx = dwTmpSize;

            // Copies the low 16 bits of GetPIN1's result in machine byte order. Numbers above
            // 65535 are truncated.
            Array.Copy(BitConverter.GetBytes((ushort)this.GetPIN1(PIN)), buffs, 2);
            buffs[2] = 255;

            Array.Copy(BitConverter.GetBytes((ushort)retx), 0, buffs, 11, 2);

            // The request length is the template size plus the 13 header bytes.
            Ret = myInterface.SendCmd(ref edwErrorCode, buffs, 0, retx + 13, WaitTimeForACommand);

            if (edwErrorCode != CMD_ACK_OK)
            {
                // When the device rejects the request, SendCmd's return value picks the error: 2
                // gives 0, 1 gives -4, 4 gives -5, and any other value gives -2.
                if (Ret == 2)
                {
                    m_LastError = 0;
                    return false;
                }

                if (Ret == 1)
                {
                    m_LastError = -4;
                    return false;
                }

                if (Ret == 4)
                {
                    m_LastError = -5;
                    return false;
                }

                m_LastError = -2;
                return false;
            }

            m_LastError = 1;
            return true;
        }

        /// <summary>
        /// Backup numbers below 10 write a fingerprint template, and 10 updates the user's
        /// privilege and password through the user-info calls. Any larger number sets m_LastError
        /// to 4.
        /// </summary>
        public bool SetEnrollData(int dwMachineNumber, int dwEnrollNumber,
            int dwEMachineNumber, int dwBackupNumber, int dwMachinePrivilege,
            byte[] dwEnrollData, int dwPassWord, int Size)
        {

            // 添加注册数据
            if (dwBackupNumber < 10)
            {
                // Status 3 is read before and after the write. If the count has grown, the write
                // is taken as done even when Z_SetUserTmp reported a failure.
                int dwMachinePrivilege0 = 0;
                int dwMachinePrivilege1 = 0;

                Z_GetDeviceStatus(3, ref dwMachinePrivilege0);
                if (m_LastError == 1)
                {
                    Z_SetUserTmp(dwEnrollNumber, dwBackupNumber, dwEnrollData, Size);			// 下载指纹信息
                    if (m_LastError == 1)
                    {
                        // After a direct success the data is refreshed at once. The fallback path
                        // below only sets m_NeedRefresh.
                        Z_RefreshData();
                        return true;
                    }

                    Z_GetDeviceStatus(3, ref dwMachinePrivilege1);
                    if (m_LastError == 1 && dwMachinePrivilege1 > dwMachinePrivilege0)
                    {
                        m_LastError = 1;

                        if (m_LastError == 1)
                        {
                            m_NeedRefresh = true;
                        }
                        return true;
                    }
                }
                return false;
            }

            {
                int dwUserPrivilege = 0;
                int dwPassword = 0;
                int dwCardNumber = 0;
                int dwEnabled = 0;
                int[] dwValue = new int[5];
                byte[] szName = new byte[20];
                byte[] cardbuf = new Byte[20];

                byte[] unknownbuffer = new byte[10];

                szName[0] = (byte)'\0';

                // A non-negative dwPassWord becomes four card bytes. Otherwise the first card byte
                // is set to zero.
                if (dwBackupNumber == 10)
                {
                    if (dwPassWord >= 0)
                        cardbuf = BitConverter.GetBytes(dwPassWord);
                    else
                        cardbuf[0] = (byte)'\0';

                    // When m_PINWidth is above 5, the enroll number is passed as the card number
                    // and user number 0 is queried.
                    if (m_PINWidth > 5)
                    {
                        dwCardNumber = dwEnrollNumber;
                        dwEnrollNumber = 0;
                    }
                    // Fetches the user's current fields so that Z_SetUserInfo writes them back
                    // unchanged except for the privilege. The write happens only when the query
                    // returns 1 or 0.
                    m_LastError = Z_QueryUserInfo(dwEnrollNumber, szName, ref dwUserPrivilege, ref dwPassword, cardbuf, unknownbuffer, ref dwCardNumber, ref dwEnabled, dwValue);

                    if (1 == m_LastError || 0 == m_LastError)
                        Z_SetUserInfo(dwEnrollNumber, szName, dwMachinePrivilege, dwPassword, cardbuf, unknownbuffer, dwCardNumber, dwEnabled, dwValue);
                    if (1 == m_LastError)
                        m_ValueSet = false;

                    // Resets the cached value flag and the card number whatever the outcome. The
                    // method then returns true even when the query or the write set an error, so
                    // callers should read m_LastError.
                    m_ValueSet = false;
                    Array.Clear(m_CardNumber, 0, m_CardNumber.Length);
                }
                else
                {
                    m_LastError = 4;
                    return false;
                }
            }
            return true;

        }

        /// <summary>
        /// Decodes the text form into a 2048-byte buffer. DecodeStr's count becomes the template
        /// size, and a count of 0 sets m_LastError to 4.
        /// </summary>
        public bool SetEnrollDataStr(int dwMachineNumber, int dwEnrollNumber,
		 int dwEMachineNumber, int dwBackupNumber, int dwMachinePrivilege,
		 string dwEnrollData, int dwPassWord)
        {
            var dwEnrollData1 = new byte[2048];
            int rtnCount = 0;
            rtnCount = DecodeStr(dwEnrollData, dwEnrollData1);
            if (DecodeStr(dwEnrollData, dwEnrollData1) == 0)
            {
                m_LastError = 4;
                return false;
            }
            return SetEnrollData(dwMachineNumber, dwEnrollNumber, dwEMachineNumber, dwBackupNumber, dwMachinePrivilege, dwEnrollData1, dwPassWord, rtnCount);
        }

        /// <summary>
        /// Returns one attendance record per call and advances cALogBuffer, so repeated calls walk
        /// all loaded records in order. At the end it returns false with m_LastError set to 0,
        /// which tells callers the walk is finished rather than failed.
        /// </summary>
        public bool Z_GetLog(ref int PIN, ref byte VerifyMode, ref byte State,
		ref int Year, ref int Month, ref int Day,
		ref int Hour, ref int Minute, ref int Second,
		ref int WorkCode, ref int Reserved)
        {
            // 下载新的考勤记录, 返回
            int lsize;

            if (!Connected)
            {
                m_LastError = -1;
                return false;
            }

            // Logs are loaded only when nothing is loaded yet. A failed ReadLog sets m_LastError
            // to -2.
            if ((ALogSize == 0 || Buffer == null) && ReadLog(1) == false)		// 读取记录
            {
                m_LastError = -2;
                return false;
            }

            if ((ALogSize == 0) || ALogBuffer == 0)
            {
                m_LastError = 0;
                return false;
            }

            // The cursor has reached the end of the loaded data.
            if (cALogBuffer >= ALogSize)
            {
                m_LastError = 0;
                return false;
            }

            if (m_ExtendFmt == false)
            {
                TAttLog alog = new TAttLog();

                // UnpackAttLog returns the size of the record it decoded, and that size is added
                // to the cursor.
                lsize = UnpackAttLog(Buffer, cALogBuffer, alog);

                cALogBuffer += lsize;

                // The cursor is moved before this check, so a 0xffff marker or an overrun past
                // BufferLen also ends later calls.
                if (alog.PIN == 0xffff || cALogBuffer > BufferLen)
                {
                    m_LastError = 0;
                    return false;
                }

                // Wide user numbers are mapped back through GetPIN2, and narrow ones are used as
                // stored.
                if (m_PINWidth > 5)
                    PIN = GetPIN2(alog.PIN);
                else
                    PIN = alog.PIN;

                VerifyMode = alog.verified;
                State = alog.status;

                // A 4-byte record holds a time offset from the previous full record, so records
                // must be read in order. For example, a full record at 1000 sets LastTime to 1000,
                // and a following 4-byte record holding 30 decodes as 1030.
                if (lsize == 4)
                    alog.time_second += LastTime;
                else
                    LastTime = alog.time_second;

                DateTime dd = new DateTime();
                dd = DecodeTime((int)alog.time_second, dd);

                Year = dd.Year;
                Month = dd.Month;
                Day = dd.Day;
                Hour = dd.Hour;
                Minute = dd.Minute;
                Second = dd.Second;
            }
            else
            {
                TExtendAttLog alog = new TExtendAttLog();
                // Extended records have a fixed size taken from the marshaled struct layout. They
                // are read from the cursor with RawDeserialize.
                lsize = System.Runtime.InteropServices.Marshal.SizeOf(alog);
                alog = (TExtendAttLog)RawDeserialize(Buffer, cALogBuffer, typeof(TExtendAttLog));
                cALogBuffer += lsize;

                PIN = (int)alog.PIN;
                VerifyMode = alog.verified;
                State = alog.status;

                DateTime dd = new DateTime();
                dd = DecodeTime((int)alog.time_second, dd);

                Year = dd.Year;
                Month = dd.Month;
                Day = dd.Day;
                Hour = dd.Hour;
                Minute = dd.Minute;
                Second = dd.Second;

                // Only the extended format fills WorkCode and Reserved. Reserved is the first two
                // bytes of alog.reserved read as a signed 16-bit value.
                WorkCode = (int)alog.workcode;
                Reserved = (int)BitConverter.ToInt16(alog.reserved, 0);

            }

            m_LastError = 1;

            return true;
        }

        /// <summary>
        /// Takes one record through Z_GetLog and copies dwMachineNumber into both machine-number
        /// outputs. The seconds and work code are dropped, and at the end of the log it returns
        /// false with Z_GetLog's m_LastError of 0.
        /// </summary>
        public bool GetGeneralLogData(int dwMachineNumber, ref int dwTMachineNumber,
             ref int dwEnrollNumber, ref int dwEMachineNumber, ref int dwVerifyMode, ref int dwInOutMode,
             ref int dwYear, ref int dwMonth, ref int dwDay, ref int dwHour, ref int dwMinute)
        {

            {
                // 读取通用格式记录数据
                int PIN = 0;
                byte VerifyMode = 0, State = 0;
                int Year = 0, Month = 0, Day = 0, Hour = 0, Minute = 0, Second = 0;
                int WorkCode = 0, Reserved = 0;

                if (!Connected)
                {
                    m_LastError = -1;
                    return false;
                }

                Z_GetLog(ref PIN, ref VerifyMode, ref State,
                 ref Year, ref Month, ref Day, ref Hour, ref Minute, ref Second, ref WorkCode, ref Reserved);

                if (m_LastError == 1)
                {
                    dwTMachineNumber = dwMachineNumber;
                    dwEnrollNumber = PIN;
                    dwEMachineNumber = dwMachineNumber;
                    dwVerifyMode = VerifyMode;
                    dwInOutMode = (int)State;
                    dwYear = Year;
                    dwMonth = Month;
                    dwDay = Day;
                    dwHour = Hour;
                    dwMinute = Minute;
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// GetGeneralLogData with the record's time as text, "yyyy-MM-dd HH:mm:ss" (seconds
        /// included), read through GetGeneralExtLogData.
        /// </summary>
        public bool GetGeneralLogDataStr(int dwMachineNumber, ref int dwEnrollNumber, ref int dwVerifyMode, ref int dwInOutMode, ref string TimeStr)
        {
            int year = 0, month = 0, day = 0, hour = 0, minute = 0, second = 0, workCode = 0, reserved = 0;
            if (!GetGeneralExtLogData(dwMachineNumber, ref dwEnrollNumber, ref dwVerifyMode, ref dwInOutMode, ref year, ref month, ref day, ref hour, ref minute, ref second, ref workCode, ref reserved))
                return false;
            // new DateTime throws if the record fields are out of range, for example a month of 0.
            // The invariant culture keeps the separators fixed whatever the thread culture is.
            TimeStr = new DateTime(year, month, day, hour, minute, second).ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            return true;
        }

        public bool ClearLogData(int dwMachineNumbe)
        {
            // 清除所有记录
            ushort edwErrorCode;

            edwErrorCode = 15;

            if (!Connected)
            {
                m_LastError = -1;
                return false;
            }

            // Sends the clear command with no payload and adds 2000 to the usual wait, giving the
            // device extra time.
            myInterface.SendCmd(ref edwErrorCode, null, 0, 0, 2000 + WaitTimeForACommand);

            if (edwErrorCode != CMD_ACK_OK)
            {
                m_LastError = -2;
            }
            else
            {
                m_LastError = 1;
                return true;
            }
            return false;
        }

        public bool Z_EnableDevice()
        {
            // 解禁设备
            ushort edwErrorCode;

            edwErrorCode = 1002;

            if (!Connected)
            {
                m_LastError = -1;
                return false;
            }

            myInterface.SendCmd(ref edwErrorCode, null, 0, 0, WaitTimeForACommand);

            if (edwErrorCode != CMD_ACK_OK)
            {
                m_LastError = -2;
                return false;
            }

            m_LastError = 1;
            return true;
        }
        public bool Z_DisableDevice(int TimeOutSec)
        {

            // 发送设备禁止命令到设备. (超时时间以秒为单位)
            ushort edwErrorCode;

            edwErrorCode = 1003;

            if (!Connected)
            {
                m_LastError = -1;
                return false;
            }

            // The timeout travels as its four BitConverter bytes.
            byte[] buf = BitConverter.GetBytes(TimeOutSec);
            byte[] buffs = buf;

            myInterface.SendCmd(ref edwErrorCode, buffs, 4, 4, WaitTimeForACommand);

            if (edwErrorCode != CMD_ACK_OK)
            {
                m_LastError = -2;
                return false;
            }

            m_LastError = 1;
            return true;
        }
        public bool EnableDevice(int dwMachineNumber, bool bFlag)
        {
            // 禁止或解禁设备, 当禁止后, 客户不能对设备进行操作
            if (bFlag)
            {
                // 解禁设备
                bool result = Z_EnableDevice();
                return result;
            }
            else
            {
                // 禁用设备
                int TimeOut_Second = 0;
                // Disabling from here always passes a timeout of 0.
                return Z_DisableDevice(TimeOut_Second);
            }
        }

        /// <summary>
        /// Builds a request with the user number in bytes 0–1, the finger index in byte 2, the
        /// template length in bytes 3–4 and the template from offset 5. Templates longer than 2043
        /// bytes make Array.Copy throw.
        /// </summary>
        public bool Z_SetUserTmp(int PIN, int FingerIndex, byte[] TmpData, int dwTmpSize)
        {
            {
                // 设置用户的模板

                const int MAX_SIZE = 2048;
                ushort edwErrorCode;
                byte[] buffs;
                int Ret;
                int retx;
                edwErrorCode = 10;
                buffs = new byte[MAX_SIZE];
                Ret = 0;
                retx = 0;
                if (Connected == false)
                {
                    m_LastError = -1;
                    return false;
                }

                Array.Clear(buffs, 0, MAX_SIZE);
                Array.Copy(TmpData, 0, buffs, 5, dwTmpSize);
                retx = dwTmpSize;
                Array.Copy(BitConverter.GetBytes((ushort)this.GetPIN1(PIN)), buffs, 2);

                buffs[2] = (byte)FingerIndex;

                byte[] ret2 = BitConverter.GetBytes((ushort)retx);

                Array.Copy(ret2, 0, buffs, 3, 2);

                // In batch mode nothing is sent. Instead the template is queued into TmpOpBuf and
                // TmpsBuf, and the method reports success.
                if (IsBatchUpdate)
                {
                    // Each queued operation is 8 bytes: an op byte (2 when IsForceUpdate is 1,
                    // otherwise 1), two user-number bytes, the finger index and a 4-byte offset
                    // into TmpsBuf. For example, a first 500-byte template is queued with offset 0
                    // and moves TmpsBufLen to 502, so the next one is queued with offset 502.
                    if (IsForceUpdate == 1)
                        Array.Copy(BitConverter.GetBytes(2), 0, TmpOpBuf, TmpOpBufLen, 1);
                    else
                        Array.Copy(BitConverter.GetBytes(1), 0, TmpOpBuf, TmpOpBufLen, 1);

                    Array.Copy(buffs, 0, TmpOpBuf, TmpOpBufLen + 1, 2);
                    Array.Copy(BitConverter.GetBytes(FingerIndex), 0, TmpOpBuf, TmpOpBufLen + 3, 1);
                    Array.Copy(BitConverter.GetBytes(TmpsBufLen), 0, TmpOpBuf, TmpOpBufLen + 4, 4);

                    TmpOpBufLen += 8;
                    // edwErrorCode is reused here as the 16-bit length prefix that goes in front
                    // of the template data in TmpsBuf.
                    edwErrorCode = (ushort)retx;
                    Array.Copy(BitConverter.GetBytes(edwErrorCode), 0, TmpsBuf, TmpsBufLen, 2);
                    Array.Copy(buffs, 5, TmpsBuf, TmpsBufLen + 2, retx);
                    TmpsBufLen += retx + 2;
                    m_LastError = 1;
                    return true;
                }

                // The request length is the template size plus the 5 header bytes, and the wait is
                // extended by 1000. Reply values map as in Z_AppendUserTmp.
                Ret = myInterface.SendCmd(ref edwErrorCode, buffs, 0, retx + 5, 1000 + WaitTimeForACommand);

                if (edwErrorCode != CMD_ACK_OK)
                {
                    if (Ret == 2)
                    {
                        m_LastError = 0;
                        return false;
                    }

                    if (Ret == 1)
                    {
                        m_LastError = -4;
                        return false;
                    }
                    if (Ret == 4)
                    {
                        m_LastError = -5;
                        return false;
                    }
                    m_LastError = -2;

                    return false;
                }

                m_LastError = 1;
                return true;
            }
        }
        /// <summary>
        /// TmpData carries both the 3-byte request and the reply. On input Size is the capacity
        /// passed to SendCmd, and on output it is SendCmd's return value. CMD_ACK_ERROR sets
        /// m_LastError to 0, and other non-OK replies set it to -2.
        /// </summary>
        public bool Z_GetUserTmp(int PIN, int FingerIndex, byte[] TmpData, ref int Size)
        {
            // 读取用户的模板

            ushort edwErrorCode = 9;

            if (!Connected)
            {
                m_LastError = -1;
                return false;
            }

            // 其实pin值为word，不多于65535
            int tmpPIN = this.GetPIN1(PIN);
            byte[] buffs = BitConverter.GetBytes(tmpPIN);
            Array.Copy(buffs, TmpData, 2);
            TmpData[2] = (byte)FingerIndex;

            Size = myInterface.SendCmd(ref edwErrorCode, TmpData, Size, 3, WaitTimeFor1KData);
            if (edwErrorCode == CMD_ACK_ERROR)
            {
                m_LastError = 0;
                return false;
            }

            if (edwErrorCode != CMD_ACK_OK)
            {
                m_LastError = -2;
                return false;
            }

            m_LastError = 1;

            return true;
        }


        /// <summary>
        /// Works like Z_GetUserTmp and also returns a trailing flag byte on TFT machines.
        /// </summary>
        public bool Z_GetUserTmpEx(int PIN, int FingerIndex, ref int Flag, byte[] TmpData, ref int Size)
        {
            // 读取用户的模板

            {
                ushort edwErrorCode;


                edwErrorCode = 88;

                int ppin;
                byte[] ppin_buffer = new byte[MAX_TASK_NAME_LEN];

                // 其实pin值为word，不多于65535
                int tmpPIN = PIN;


                if (Connected == false)
                {
                    m_LastError = -1;
                    return false;
                }

                // On TFT machines the number is looked up by its decimal text through SSR_GetPIN1.
                // The text must fit in ppin_buffer.
                if (Is_TFTMachine != 0)
                {
                    byte[] tmp_data = Encoding.Default.GetBytes(tmpPIN.ToString());
                    Array.Copy(tmp_data, ppin_buffer, tmpPIN.ToString().Length);

                    // TFT
                    ppin = SSR_GetPIN1(ppin_buffer);
                }
                else
                {
                    ppin = GetPIN1(PIN);
                }

                if (ppin > 0)
                    Array.Copy(BitConverter.GetBytes(ppin), TmpData, 2);
                else
                {
                    // A TFT lookup result of -1 clears UserBuffer, reloads the user list and tries
                    // once more. If it still fails, m_LastError is set to 0.
                    if (-1 == ppin && Is_TFTMachine != 0)
                    {
                        Array.Clear(UserBuffer, 0, UserBufferLen);
                        this.Z_ReadUserInfo();
                        Array.Copy(Encoding.Default.GetBytes(tmpPIN.ToString()), ppin_buffer, tmpPIN.ToString().Length);
                        ppin = (int)SSR_GetPIN1(ppin_buffer);
                        if (-1 == ppin)
                        {
                            m_LastError = 0;
                            return false;
                        }
                        else
                        {
                            Array.Copy(BitConverter.GetBytes(ppin), TmpData, 2);
                        }
                    }
                    else
                    {
                        // 该用户为空用户
                        m_LastError = 0;
                        return false;
                    }
                }

                TmpData[2] = (byte)FingerIndex;

                //先得到版本号
                string strVersionNumber = "";
                // A version option that starts with "10" selects the block read with BlockSize.
                // Any other value, including an empty one, uses SendCmd.
                this.GetSysOption(1, "~ZKFPVersion", ref strVersionNumber);
                if (strVersionNumber.Length > 1 && strVersionNumber[0] == '1' && strVersionNumber[1] == '0')
                {
                    Size = myInterface.ZEMBPRO_READDATA(ref edwErrorCode, TmpData, Size, 3, BlockSize, WaitTimeFor1KData);
                }
                else
                {
                    Size = myInterface.SendCmd(ref edwErrorCode, TmpData, Size, 3, WaitTimeFor1KData);
                }

                // On a TFT success the last reply byte is the flag. Size is then lowered by one,
                // so for example a 1025-byte reply gives Flag from TmpData[1024] and a Size of
                // 1024.
                if (edwErrorCode == CMD_ACK_OK && Is_TFTMachine != 0)
                {
                    Flag = TmpData[Size - 1];
                }
                Size--;

                if (edwErrorCode == CMD_ACK_ERROR)
                {
                    m_LastError = 0;
                    return false;
                }

                if (edwErrorCode != CMD_ACK_OK)
                {
                    m_LastError = -2;
                    return false;
                }

                m_LastError = 1;
                return true;
            }
        }
    }
}
