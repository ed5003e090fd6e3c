/*
 * Reads, adds, updates, enables and deletes users and their fingerprint templates, and walks the
 * attendance log, all by building small byte payloads and sending numbered commands through
 * myInterface. Public SSR_ methods take strings and turn them into fixed-width byte buffers. They
 * then call private SSR_Z_ helpers, which check Connected, send the command and map the device
 * reply to a code: -1 not connected, 0 a 2001 reply or user not found, -2 any other non-2000
 * reply, 1 success. State is shared through cached fields: UserBuffer/UserSize hold the user table
 * read by Z_ReadUserInfo, Buffer/cALogBuffer hold the log and its read cursor, and
 * m_ValueSet/m_CardNumber/m_Group/m_TZs carry extra user settings into the next SSR_SetUserInfo
 * call.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace TalleVik
{
    public partial class CZKEUEMNetClass
    {
        /// <summary>
        /// Fetches the next user record through SSR_Z_GetUserInfo and turns its byte buffers into
        /// strings. The card, group and time zones go into m_CardNumber, m_Group and m_TZs instead
        /// of the out parameters. Returns false with the ref values untouched when no record is
        /// read.
        /// </summary>
        public bool SSR_GetAllUserInfo(int dwMachineNumber, ref string dwEnrollNumber, ref string Name, ref string Password, ref int Privilege, ref bool Enabled)
        {
            int flag = 0;
            int PIN = 0;
            byte[] tNameWidth = new byte[25];
            byte[] tPasswordWidth = new byte[FCT_USERWORKCODE];
            byte[] TEnrollNumber = new byte[24];

            if (!SSR_Z_GetUserInfo(ref PIN, TEnrollNumber, tNameWidth, ref Privilege,
                ref flag, tPasswordWidth, m_CardNumber, ref m_Group, m_TZs))
                return false;
            m_ValueSet = false;

            // Names are decoded as UTF-16 in Vietnamese mode and in the system default code page
            // otherwise, so the same 25 bytes give different text depending on m_nLanguage.
            if (m_nLanguage == LanguageVietnamese)
            {
                Name = System.Text.Encoding.Unicode.GetString(tNameWidth);
            }
            else
                Name = System.Text.Encoding.Default.GetString(tNameWidth);

            // Each field is cut at its first NUL, because the fixed buffers are zero-padded after
            // the text; a fixed marker string is then stripped as well.
            if (Name.IndexOf("\0") != -1)
            {
                Name = Name.Remove(Name.IndexOf("\0"));
            }

            Name = Name.Replace("\0", "").Replace("ÿÿÿE¥çv", "");

            Password = System.Text.Encoding.Default.GetString(tPasswordWidth);
            if (Password.IndexOf("\0") != -1)
                Password = Password.Remove(Password.IndexOf("\0"));
            Password = Password.Replace("\0", "").Replace("ÿÿÿE¥Pw", "");

            dwEnrollNumber = System.Text.Encoding.Default.GetString(TEnrollNumber);
            if (dwEnrollNumber.IndexOf("\0") != -1)
            {
                dwEnrollNumber = dwEnrollNumber.Remove(dwEnrollNumber.IndexOf("\0"));
            }
            dwEnrollNumber = dwEnrollNumber.Replace("\0", "").Replace("ÿÿÿE¥Pw", "");

            // Only a flag of exactly 1 counts as enabled; any other value reports the user as
            // disabled.
            Enabled = flag == 1 ? true : false;
            m_ValueSet = false;
            // The device-internal PIN of the last user read is kept in m_SSRPin for callers that
            // need the numeric ID.
            m_SSRPin = PIN;
            return true;
        }

        /// <summary>
        /// Picks an unused internal user ID by marking every ID in the cached user table in a
        /// 65536-entry bitmap and returning the lowest unmarked one from 1 upward. For example,
        /// with IDs 1, 2 and 4 in use it returns 3 and marks it, so a second call returns 5.
        /// Returns 0 when not connected.
        /// </summary>
        public int SSR_QueryFreeUserID(byte[] PIN2)
        {
            int i, start, TCount;

            start = 0;
            TCount = 0;
            if (!Connected)
            {
                m_LastError = -1;
                return 0;
            }

            // User info is read on demand. If that read fails, 1 is returned as the ID.
            if (UserBuffer == null && !Z_ReadUserInfo())
            {
                return 1;
            }
            else
            {
                // With an empty user table nothing needs scanning, so the running InnerID counter
                // is simply advanced.
                if (0 == UserSize)
                {
                    InnerID++;
                    return InnerID;
                }
                if (null == UserIDs)
                {
                    // The bitmap is created once and then kept. Scanning starts at offset 4 of
                    // UserBuffer, the first record's 2-byte ID.
                    UserIDs = new byte[65536];
                    userBufferPos = 4;
                }
                TCount = UserSize;
                start = 0;
                // Each step reads the little-endian 16-bit ID at the current record and moves by
                // one record size; the bounds test stops before reading past the end of
                // UserBuffer.
                while (start < TCount / Marshal.SizeOf(tssr_user)
                    && userBufferPos >= 0 && userBufferPos + 2 <= UserBuffer.Length)
                {
                    UserIDs[BitConverter.ToUInt16(UserBuffer, userBufferPos)] = 1;
                    userBufferPos += Marshal.SizeOf(tssr_user);
                    start++;
                }
            }

            // If no slot from 1 to 65534 is free, the loop ends with i equal to 65535 and that
            // value is returned.
            for (i = 1; i < 65535; i++)
            {
                if (UserIDs[i] == 0)
                {
                    UserIDs[i] = 1;
                    break;
                }
            }
            this.InnerID = i;
            return i;
        }

        /// <summary>
        /// Builds an SSR_TUser record and writes it to the device, or queues it in batch mode. An
        /// existing user keeps its internal PIN; a new user gets one from SSR_QueryFreeUserID.
        /// Returns 1 on success, -1 when not connected and -2 when the device does not reply 2000.
        /// </summary>
        int SSR_Z_SetUserInfo(byte[] PIN2, byte[] byName, int Privillege, int iFlag, byte[] byPassword,
            byte[] byCard, int iGroup, int[] piTimeZones)
        {
            int priv;
            ushort cmd = 8;
            SSR_TUser SSR_user = new SSR_TUser();

            if (!Connected)
            {
                return -1;
            }
            // Loads the user table first if it is missing or empty, because the PIN lookup below
            // searches UserBuffer.
            if (UserBuffer == null || UserBufferLen == 0 || (UserSize == 0 && SSR_user.PIN == 0))
            {
                Z_ReadUserInfo();
            }
            SSR_TUser tUser = null;
            tUser = SSR_SearchPIN2(UserBuffer, UserSize, PIN2);
            if (tUser == null)
                SSR_user.PIN = (ushort)SSR_QueryFreeUserID(PIN2);
            Array.Copy(PIN2, SSR_user.PIN2, PIN2.Length);
            if (tUser != null)
                SSR_user.PIN = tUser.PIN;
            // Only the first 24 name bytes and 8 password bytes are copied into the record; null
            // buffers leave those fields at their defaults.
            if (byName != null)
                Array.Copy(byName, SSR_user.Name, 24);
            if (byPassword != null)
                Array.Copy(byPassword, SSR_user.Password, 8);

            // Caller privilege levels 1 to 4 are mapped to the device's bit values, which differ
            // by firmware; other values pass through unchanged.
            if (bNewFirmware || m_IsNewFirmware > 0)
            {
                if (2 == Privillege)
                    Privillege = 8;
                else if (1 == Privillege)
                    Privillege = 4;
                else if (3 == Privillege)
                    Privillege = 14;
                else if (4 == Privillege)
                    Privillege = 10;

                SSR_user.Privillege = (byte)Privillege;
                // On new firmware a disabled user has the whole privilege byte replaced by 1, so
                // the mapped privilege is not stored.
                if (iFlag == 0)
                {
                    SSR_user.Privillege = (byte)1;
                }
            }
            else
            {
                if (2 == Privillege)
                    Privillege = 6;
                else if (1 == Privillege)
                    Privillege = 2;
                else if (3 == Privillege)
                    Privillege = 14;
                else if (4 == Privillege)
                    Privillege = 10;

                // On older firmware the disabled state is ORed into the low bit instead, so
                // privilege 2 disabled becomes 6 | 1 = 7.
                priv = iFlag == 0 ? 1 : 0;
                SSR_user.Privillege = (byte)(Privillege | priv);
            }
            SSR_user.Group = (byte)iGroup;
            // Only the first four time zones are used, so a non-null array must have at least four
            // entries.
            if (piTimeZones != null)
            {
                SSR_user.TimeZones[0] = (ushort)piTimeZones[0];
                SSR_user.TimeZones[1] = (ushort)piTimeZones[1];
                SSR_user.TimeZones[2] = (ushort)piTimeZones[2];
                SSR_user.TimeZones[3] = (ushort)piTimeZones[3];
            }
            if (byCard != null)
                Array.Copy(byCard, SSR_user.Card, SSR_user.Card.Length);

            // In batch mode a one-byte marker of 2 and the serialized record are appended to
            // UserInfoOpBuf and the length grows by record size plus one. Nothing is sent and 1 is
            // returned.
            if (IsBatchUpdate)
            {
                byte[] tmp = BitConverter.GetBytes(2);
                Array.Copy(tmp, 0, UserInfoOpBuf, UserInfoOpBufLen, 1);
                Array.Copy(RawSerialize(SSR_user),
                    0, UserInfoOpBuf,
                    UserInfoOpBufLen + 1,
                    Marshal.SizeOf(SSR_user));
                UserInfoOpBufLen = UserInfoOpBufLen + Marshal.SizeOf(SSR_user) + 1;
                // A new user is also added to the cached user table, so that later calls in the
                // batch find its internal PIN instead of allocating another.
                if (tUser == null)
                {
                    Array.Copy(RawSerialize(SSR_user), 0, UserBuffer, 4 + UserSize, Marshal.SizeOf(SSR_user));
                    UserSize = UserSize + Marshal.SizeOf(SSR_user);
                }
                return 1;
            }
            byte[] UserInfo = new byte[Marshal.SizeOf(SSR_user)];
            Array.Copy(RawSerialize(SSR_user), UserInfo, Marshal.SizeOf(SSR_user));
            // The serialized record is sent as both payload and expected reply length, and only a
            // 2000 reply counts as success.
            myInterface.SendCmd(ref cmd,
                UserInfo,
                Marshal.SizeOf(SSR_user),
                Marshal.SizeOf(SSR_user),
                2000 + WaitTimeForACommand);
            if (cmd == CMD_ACK_OK)
            {
                UserSize = 0;
                UserBuffer = null;
                UserBufferLen = 0;
                return 1;
            }
            return -2;
        }

        /// <summary>
        /// Add or Update user's infomaintion in the device
        /// </summary>
        /// <param name="dwMachineNumber">device id </param>
        /// <param name="dwEnrollNumber">user enrollnumber</param>
        /// <param name="Name">user name</param>
        /// <param name="Password">user password</param>
        /// <param name="Privilege">user privilege</param>
        /// <param name="Enabled">user enable the user flag</param>
        public bool SSR_SetUserInfo(int dwMachineNumber,
            string dwEnrollNumber,
            string Name,
            string Password,
            int Privilege,
            bool Enabled)
        {
            // Builds the fixed 24-byte enroll number and name buffers and the password buffer,
            // then hands them to SSR_Z_SetUserInfo. Returns true only when that returns 1.
            byte[] _Name = new byte[24];
            byte[] _Password = new byte[FCT_USERWORKCODE];

            byte[] _EnrollNumber = new byte[24];
            if (Name.Trim() != "")
            {
                // In non-Vietnamese mode a name of 24 or more characters is not copied, so the
                // user is stored with an empty name.
                if (this.m_nLanguage == LanguageVietnamese)
                    Array.Copy(System.Text.Encoding.Unicode.GetBytes(Name), _Name, Math.Min(Name.Length * 2, _Name.Length));
                else if (Name.Length < 24)
                    Array.Copy(System.Text.Encoding.Default.GetBytes(Name), _Name, Name.Length);
            }

            byte[] dwEnrollNumberbyt = System.Text.Encoding.Default.GetBytes(dwEnrollNumber);
            Array.Copy(dwEnrollNumberbyt, _EnrollNumber, dwEnrollNumber.Length);

            byte[] PasswordByt = System.Text.Encoding.Default.GetBytes(Password);
            Array.Copy(PasswordByt, _Password, Password.Length);

            // A password that begins with '-' is cleared to all zeros.
            if (_Password[0] == '-')
            {
                Array.Clear(_Password, 0, _Password.Length);
            }
            // When m_ValueSet is true, the card, group and time zones set earlier are sent.
            // Otherwise group 1 and no time zones are used.
            if (m_ValueSet)
            {
                m_LastError = SSR_Z_SetUserInfo(_EnrollNumber, _Name, Privilege,
                    Enabled ? 1 : 0, _Password, m_CardNumber,
                    m_Group, m_TZs);
            }
            else
            {
                m_LastError = SSR_Z_SetUserInfo(_EnrollNumber, _Name, Privilege,
                    Enabled ? 1 : 0, _Password, m_CardNumber,
                    1, null);
            }
            // After success the pending settings are reset and the card buffer cleared, so the
            // next user does not inherit them.
            if (1 == m_LastError)
            {
                m_ValueSet = false;
                Array.Clear(m_CardNumber, 0, m_CardNumber.Length);
                return true;
            }
            return false;
        }


        /// <summary>
        /// Returns the attendance record at cALogBuffer and moves the cursor past it. The log is
        /// loaded through ReadLog(1) when no log is cached. m_LastError is set to 1 for a record, 0
        /// for end of log, -2 when the read fails and -1 when not connected.
        /// </summary>
        bool Z_SSR_GetLog(byte[] ATTLOGPIN2, ref byte verified, ref byte status, ref int year,
            ref int month, ref int day, ref int hour, ref int minute, ref int second, ref int workcode)
        {
            if (!Connected)
            {
                m_LastError = -1;
                return false;
            }

            if (ALogSize == 0 || Buffer == null)
            {
                if (!ReadLog(1))
                {
                    m_LastError = -2;
                    return false;
                }
            } if (0 == ALogSize)
            {
                m_LastError = 0;
                return false;
            }
            // Once the cursor reaches ALogSize the end of log is reported. The cursor is not reset
            // here, so later calls keep returning false until the buffer is reloaded.
            if (cALogBuffer >= ALogSize)
            {
                m_LastError = 0;
                return false;
            }
            // The record layout is chosen by libusb_flag: TAttLogx records copy a 10-byte PIN2,
            // SSR_TAttLog records copy m_PINWidth bytes.
            if (1 == libusb_flag)
            {
                TAttLogx dwrd = new TAttLogx();
                int ll = Marshal.SizeOf(dwrd);
                dwrd = (TAttLogx)RawDeserialize(Buffer,
                    cALogBuffer,
                    typeof(TAttLogx));

                cALogBuffer += ll;
                if (ATTLOGPIN2 != null)
                    Array.Copy(dwrd.PIN2, ATTLOGPIN2, 10);
                verified = dwrd.verified;
                status = dwrd.status;
                DateTime timetemp = new DateTime();
                // time_second is a packed timestamp that DecodeTime turns into a DateTime, which
                // is then split into separate fields.
                timetemp = DecodeTime((int)dwrd.time_second, timetemp);
                year = timetemp.Year;
                month = timetemp.Month;
                day = timetemp.Day;
                hour = timetemp.Hour;
                minute = timetemp.Minute;
                second = timetemp.Second;
                workcode = (int)dwrd.workcode;
            }
            else
            {
                SSR_TAttLog dwrd = new SSR_TAttLog();
                int ll = Marshal.SizeOf(dwrd);
                dwrd = (SSR_TAttLog)RawDeserialize(Buffer,
                    cALogBuffer,
                    typeof(SSR_TAttLog));

                // An SSR_TAttLog record with PIN 0 is taken as end of data, and the cursor is not
                // advanced past it.
                if (dwrd.PIN == 0)
                {
                    m_LastError = 0;
                    return false;
                }
                cALogBuffer += ll;
                if (ATTLOGPIN2 != null)
                    Array.Copy(dwrd.PIN2, ATTLOGPIN2, m_PINWidth);
                verified = dwrd.verified;
                status = dwrd.status;
                DateTime timetemp = new DateTime();
                timetemp = DecodeTime((int)dwrd.time_second, timetemp);
                year = timetemp.Year;
                month = timetemp.Month;
                day = timetemp.Day;
                hour = timetemp.Hour;
                minute = timetemp.Minute;
                second = timetemp.Second;
                workcode = (int)dwrd.workcode;
            }
            m_LastError = 1;
            return true;
        }

        /// <summary>
        /// Wraps Z_SSR_GetLog and turns the raw PIN2 bytes into an enroll number string. Callers
        /// loop on it until it returns false.
        /// </summary>
        public bool SSR_GetGeneralLogData(int dwMachineNumber, ref string dwEnrollNumber, ref int dwVerifyMode, ref int dwInOutMode, ref int dwYear, ref int dwMonth,
            ref int dwDay, ref int dwHour, ref int dwMinute, ref int dwSecond, ref int dwWorkcode)
        {
            byte[] ATTLOGPIN2 = new byte[24];
            byte verified = 0;
            byte status = 0;
            int year = 0;
            int month = 0;
            int day = 0;
            int hour = 0;
            int minute = 0;
            int second = 0;
            int workcode = 0;
            if (Z_SSR_GetLog(ATTLOGPIN2, ref verified, ref status, ref year, ref month, ref day, ref hour, ref minute, ref second, ref workcode))
            {
                // The byte at m_PINWidth is zeroed so the string stops at the configured PIN
                // width; m_PINWidth must be below 24.
                ATTLOGPIN2[m_PINWidth] = 0;
                dwEnrollNumber = System.Text.Encoding.Default.GetString(ATTLOGPIN2);
                if (dwEnrollNumber.IndexOf("\0") != -1)
                    dwEnrollNumber = dwEnrollNumber.Remove(dwEnrollNumber.IndexOf("\0"));
                dwVerifyMode = (int)verified;
                dwInOutMode = (int)status;
                dwYear = year;
                dwMonth = month;
                dwDay = day;
                dwHour = hour;
                dwMinute = minute;
                dwSecond = second;
                dwWorkcode = workcode;
                return true;
            }
            return false;
        }


        /// <summary>
        /// SSR_GetGeneralLogData for a job-costing terminal: the work code is the job code, and the
        /// record's four reserved bytes hold the terminal number, the units saved, the total units
        /// and the machine number (0 for the libusb record, which has no reserved bytes).
        /// </summary>
        public bool SSR_GetGeneralLogData_JC(ref string dwEnrollNumber, ref int dwVerifyMode, ref int dwInOutMode, ref int dwYear, ref int dwMonth, ref int dwDay,
            ref int dwHour, ref int dwMinute, ref int dwSecond, ref int dwJobCode, ref int dwTerminal, ref string dwSave, ref string dwTotal, ref int dwMachineNo)
        {
            if (!SSR_GetGeneralLogData(MachineNumber, ref dwEnrollNumber, ref dwVerifyMode, ref dwInOutMode, ref dwYear, ref dwMonth, ref dwDay, ref dwHour, ref dwMinute, ref dwSecond, ref dwJobCode))
                return false;
            byte[] reserved = new byte[4];
            if (1 != libusb_flag)
                reserved = ((SSR_TAttLog)RawDeserialize(Buffer, cALogBuffer - Marshal.SizeOf(typeof(SSR_TAttLog)), typeof(SSR_TAttLog))).reserved;
            dwTerminal = reserved[0];
            dwSave = reserved[1].ToString();
            dwTotal = reserved[2].ToString();
            dwMachineNo = reserved[3];
            return true;
        }

        /// <summary>
        /// Sets a user's enabled state by querying the stored record and writing it back through
        /// SSR_Z_SetUserInfo with the new flag. Returns false if the query or the write does not
        /// return 1.
        /// </summary>
        public bool SSR_EnableUser(int dwMachineNumber, string dwEnrollNumber, int bFlag)
        {
            int PIN = 0;
            int flag = 0;
            int privilege = 0;
            int notusen = 0;
            int[] TZ = new int[5];
            byte[] CardNumber = new byte[10];
            byte[] groupbyte = new byte[50];
            byte[] notused = new byte[10];
            byte[] in_EM_No = new byte[24];
            if (dwEnrollNumber != "")
            {
                byte[] in_EM_No_tmp = System.Text.Encoding.Default.GetBytes(dwEnrollNumber);
                Array.Copy(in_EM_No_tmp, in_EM_No, dwEnrollNumber.Length);
            }
            m_LastError = SSR_Z_QueryUserInfo(in_EM_No, groupbyte, ref PIN, ref flag, CardNumber,
                notused, ref privilege, TZ, ref notusen);
            if (1 == m_LastError)
            {
                // If the stored flag already equals bFlag, nothing is sent and true is returned.
                if ((flag ^ bFlag) == 0)
                    return true;
                // A card buffer beginning with byte 45, the '-' character, is cleared before the
                // write.
                if (CardNumber[0] == 45)
                {
                    Array.Clear(CardNumber, 0, CardNumber.Length);
                }
                m_LastError = SSR_Z_SetUserInfo(in_EM_No, groupbyte, PIN, bFlag, CardNumber,
                    notused, privilege, TZ);
                if (1 == m_LastError)
                    return true;
                return false;
            }
            return false;
        }

        /// <summary>
        /// Deletes a user by the 24-byte PIN2 string, not the internal PIN. Returns 0 only when the
        /// device replies 2001 and SendCmd returns 2, and -2 for any other non-2000 reply.
        /// </summary>
        int SSR_Z_DelUserExt(byte[] PIN2)
        {
            ushort cmd = 133;
            int ret = 0;
            if (!Connected)
            {
                return -1;
            }

            //Ext Command for SS-Face Resolution 
            ret = myInterface.SendCmd(ref cmd,
                PIN2,
                0,
                24,
                2000 + WaitTimeForACommand);
            if (cmd == CMD_ACK_ERROR && ret == 2)
                return 0;
            if (CMD_ACK_OK != cmd)
            {
                return -2;
            }
            return 1;
        }


        /// <summary>
        /// Copies the enroll number into a zero-padded 24-byte buffer and deletes the given
        /// finger's template through SSR_Z_DelUserTmpExt. Returns true only when that returns 1.
        /// </summary>
        public bool SSR_DelUserTmpExt(int dwMachineNumber, string dwEnrollNumber, int dwFingerIndex)
        {
            {
                byte[] In_No = new byte[24];

                Array.Copy(System.Text.Encoding.Default.GetBytes(dwEnrollNumber), In_No, dwEnrollNumber.Length);
                m_LastError = SSR_Z_DelUserTmpExt(In_No, dwFingerIndex);
                if (1 == m_LastError)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Sends a 28-byte payload: the 24-byte enroll number, then the finger index at byte 24 and
        /// three zero bytes. The timeout has an extra 2000 over the plain wait.
        /// </summary>
        int SSR_Z_DelUserTmpExt(byte[] byEnrollNumber, int iTmpNo)
        {
            ushort Cmd = 134;
            if (!Connected)
            {
                return -1;
            }

            byte[] PassData = new byte[24 + 4];
            Array.Copy(byEnrollNumber, PassData, 24);
            PassData[24] = (byte)iTmpNo;
            IMyInterface myInterface = this.myInterface;

            int ret = myInterface.SendCmd(ref Cmd, PassData, 0, I_VThreshold, 2000 + 2000 + WaitTimeForACommand);
            if (CMD_ACK_ERROR == Cmd && 2 == ret)
            {
                return 0;
            }
            else if (CMD_ACK_OK != Cmd)
            {
                return -2;
            }
            return 1;
        }

        /// <summary>
        /// Fetches one fingerprint template into TmpData and sets TmpLen to the length returned by
        /// the transfer. The request is the 2-byte internal PIN plus the finger ID in byte 2.
        /// </summary>
        int SSR_Z_GetUserTmp(byte[] EnrollNumber, int FingerID, byte[] TmpData, ref int TmpLen)
        {
            ushort Cmd = 9;
            if (!Connected)
            {
                return -1;
            }
            int pin = SSR_GetPIN1(EnrollNumber);
            // A PIN of -1 means the enroll number was not found in the cached table. The cache is
            // then cleared and reread once before giving up with 0.
            if (0 < pin)
            {
                Array.Copy(BitConverter.GetBytes(pin), 0, TmpData, 0, 2);
            }
            else if (-1 == pin)
            {
                Array.Clear(UserBuffer, 0, (int)this.UserBufferLen);
                Z_ReadUserInfo();
                pin = SSR_GetPIN1(EnrollNumber);
                if (-1 == pin)
                {
                    return 0;
                }
                Array.Copy(BitConverter.GetBytes(pin), TmpData, 2);
            }
            else
            {
                return 0;
            }
            TmpData[2] = (byte)FingerID;
            string output = "";

            // The device option read here chooses the transfer: values beginning with "10" use the
            // block-wise ZEMBPRO_READDATA path, others a single SendCmd.
            GetSysOption(1, "~ZKFPVersion", ref output);
            if (output.Length >= 2 && '1' == output[0] && '0' == output[1])
            {
                TmpLen = myInterface.ZEMBPRO_READDATA(ref Cmd, TmpData, TmpLen, 3, BlockSize, WaitTimeFor1KData);
            }
            else
            {
                TmpLen = myInterface.SendCmd(ref Cmd,
                    TmpData,
                    TmpLen,
                    3,
                    WaitTimeFor1KData);
            }
            if (CMD_ACK_ERROR == Cmd)
            {
                return 0;
            }
            if (CMD_ACK_OK != Cmd)
            {
                return -2;
            }

            return 1;
        }

        /// <summary>
        /// Deletes a user by its internal PIN, found with SSR_GetPIN1 and sent as 2 little-endian
        /// bytes. Returns 0 if the enroll number is not in the cached table.
        /// </summary>
        int SSR_Z_DelUser(byte[] EnrollNumber)
        {
            ushort Cmd = 18;
            if (!Connected)
            {
                return -1;
            }
            int PIN = SSR_GetPIN1(EnrollNumber);
            if (-1 == PIN)
            {
                return 0;
            }
            byte[] PIN0 = BitConverter.GetBytes((ushort)PIN);

            int ret = myInterface.SendCmd(ref Cmd, PIN0, 0, 2, 2000 + WaitTimeForACommand);
            if (CMD_ACK_ERROR == Cmd)
            {
                return 0;
            }
            if (CMD_ACK_OK != Cmd)
            {
                return -2;
            }
            return 1;
        }

        /// <summary>
        /// Deletes one finger's template by sending a 3-byte payload: the little-endian internal
        /// PIN, then the finger ID.
        /// </summary>
        int SSR_Z_DelUserTmp(byte[] EnrollNumber, int FingerID)
        {
            ushort Cmd = 19;
            byte[] PIN2 = new byte[6];
            if (!Connected)
            {
                return -1;
            }
            int pin1 = SSR_GetPIN1(EnrollNumber);
            if (-1 == pin1)
            {
                return 0;
            }
            ushort PIN = (ushort)pin1;
            byte[] PIN0 = BitConverter.GetBytes(PIN);
            Array.Copy(PIN0, PIN2, 2);
            PIN2[2] = (byte)FingerID;

            int ret = myInterface.SendCmd(ref Cmd, PIN2, 0, 3, 4000 + WaitTimeForACommand);
            // A 2001 reply maps to 0 only when SendCmd also returns 2. A 2001 reply with any other
            // return falls through and gives -2.
            if (CMD_ACK_ERROR == Cmd && 2 == ret)
            {
                return 0;
            }
            if (Cmd != CMD_ACK_OK)
            {
                return -2;
            }
            return 1;
        }
    }
}
