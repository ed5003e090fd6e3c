/*
 * Each public method turns its arguments into a byte buffer and calls a private Z_ helper. The
 * helper checks Connected, sends one command through myInterface.SendCmd with WaitTimeForACommand,
 * and maps the reply code that comes back in ackNum to m_LastError. Callers get the outcome from
 * the bool return and from m_LastError, which EnableUser, GetBackupNumber and the option getters
 * and setters read after the call. When Connected is false, every helper sets RET_ERR_COMM and
 * sends nothing. Once the terminal acknowledges a restart, the interface is closed and Connected
 * is cleared, so the device must be reconnected before any further call.
 */
namespace TalleVik
{
    using System;
    using System.Text;
    using System.Runtime.InteropServices;
    public partial class CZKEUEMNetClass
    {
        /// <summary>
        /// Command code sent by Z_RebootDevice.
        /// </summary>
        private const int T_RESTART = 1004;

        /// <summary>
        /// Result codes stored in m_LastError and returned by Z_GetSensorSN.
        /// </summary>
        private const int RET_SUCCESS = 1;
        private const int RET_ERR_COMM = -1;
        private const int RET_FAIL = -2;
        private const int RET_ERROR = 4;
        private const int RET_NODATAFOUND = 4;

        /// <summary>
        /// Reply codes that SendCmd writes back into ackNum; any other value is treated as a
        /// failure.
        /// </summary>
        private const int CMD_ACK_OK = 2000;
        private const int CMD_ACK_ERROR = 2001;

        /// <summary>
        /// Number of leading reply bytes that Z_GetSensorSN drops before copying the sensor serial
        /// number out.
        /// </summary>
        private const int EMACHINE_NUMBER_BIT_COUNT = 2;

        /// <summary>
        /// Reads the user record, changes its enabled flag and writes it back. Privilege (the
        /// query's enabled flag) is set from bFlag (1 or 0) after the query, and Z_SetUserInfo
        /// writes it. The result reflects m_LastError from whichever call ran last.
        /// </summary>
        public bool EnableUser(int dwMachineNumber, int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber, bool bFlag)
        {
            int PIN = 0;
            int iBackupNumber = 0;
            int Privilege = 0;
            int iEMachineNumber = 0;
            int TimeZone1 = 0;
            int[] Total = new int[5];
            byte[] Password = new byte[10];
            byte[] Name = new byte[10];
            byte[] Card = new byte[10];

            // With a PIN width above 5, the enroll number is passed as iEMachineNumber and PIN
            // stays 0. For example, width 9 and enroll number 123456 give PIN 0 and
            // iEMachineNumber 123456. Otherwise the enroll number is the PIN itself.
            if (m_PINWidth > 5)
            {
                PIN = 0;
                iEMachineNumber = dwEnrollNumber;
            }
            else
            {
                PIN = dwEnrollNumber;
            }
            m_LastError = Z_QueryUserInfo(PIN, Name, ref iBackupNumber, ref Privilege, Password, Card, ref iEMachineNumber, ref TimeZone1, Total);

            if (bFlag)
            {
                Privilege = 1;
            }
            else
            {
                Privilege = 0;
            }

            // The record is written back only if the query succeeded; otherwise the query's error
            // stays in m_LastError and false is returned.
            if (m_LastError == RET_SUCCESS)
            {
                // A stored password whose first byte is 45 is zeroed completely, so the write
                // sends an empty password instead.
                if (Password[0] == 45) // '-'
                {
                    Array.Clear(Password, 0, Password.Length);
                }

                Z_SetUserInfo(PIN, Name, iBackupNumber, Privilege, Password, Card, iEMachineNumber, TimeZone1, Total);
            }

            return (m_LastError == RET_SUCCESS);
        }
        /// <summary>
        /// Version is passed to SendCmd as both the request buffer and the reply buffer, with no
        /// request payload. Only CMD_ACK_OK counts as success.
        /// </summary>
        private bool Z_GetFirmwareVersion(byte[] Version)
        {
            ushort ackNum = 1100;
            if (Connected)
            {
                myInterface.SendCmd(ref ackNum, Version, 50, 0, WaitTimeForACommand);
                if (ackNum == CMD_ACK_OK)
                {
                    m_LastError = RET_SUCCESS;
                    return true;
                }
                else
                {
                    m_LastError = RET_FAIL;
                    return false;
                }
            }
            else
            {
                m_LastError = RET_ERR_COMM;
                return false;
            }
        }
        /// <summary>
        /// The 100-byte reply is decoded with the system ANSI code page and every NUL is removed,
        /// so "ABC\0\0..." becomes "ABC". On failure strVersion is left unchanged.
        /// </summary>
        public bool GetFirmwareVersion(int dwMachineNumber, ref string strVersion)
        {
            byte[] TmpBuffer;
            TmpBuffer = new byte[100];
            if (Z_GetFirmwareVersion(TmpBuffer) == true)
            {
                strVersion = Encoding.Default.GetString(TmpBuffer);
                strVersion = strVersion.Replace("\0", "");
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// The request text comes from f.be() and goes into a 100-byte buffer, and all 100 bytes
        /// are sent. The reply overwrites the same buffer. An error reply is treated as "no data":
        /// SerialNumber gets a single NUL and m_LastError is set to RET_SUCCESS, yet the method
        /// returns false.
        /// </summary>
        private bool Z_GetSerialNumber(byte[] SerialNumber)
        {
            byte[] baTmp;
            ushort ackNum = I_STOPBIT;

            baTmp = new byte[100];

            if (Connected)
            {
                string strTemp = f.be();
                // The copy length is the character count, which equals the byte count only for
                // single-byte code pages. Text longer than 100 bytes makes Array.Copy throw.
                Array.Copy(Encoding.Default.GetBytes(strTemp), baTmp, strTemp.Length);
                myInterface.SendCmd(ref ackNum, baTmp, 100, baTmp.Length, WaitTimeForACommand);
                if (ackNum == CMD_ACK_ERROR)
                {
                    // Empty string No Get Data
                    String strEmpty = "\0";
                    Array.Copy(Encoding.Default.GetBytes(strEmpty), SerialNumber, strEmpty.Length);
                    m_LastError = RET_SUCCESS;
                    return false;
                }
                if (ackNum == CMD_ACK_OK)
                {
                    // All 100 reply bytes are copied, so SerialNumber must hold at least 100
                    // bytes; GetSerialNumber passes 200.
                    Array.Copy(baTmp, 0, SerialNumber, 0, baTmp.Length);
                    m_LastError = RET_SUCCESS;
                    return true;
                }
                m_LastError = RET_FAIL;
                return false;
            }
            else
            {
                m_LastError = RET_ERR_COMM;
                return false;
            }
        }
        /// <summary>
        /// Removes the "~SerialNumber=" prefix and cuts the text at the first NUL. For example,
        /// "~SerialNumber=ABC123\0..." yields "ABC123".
        /// </summary>
        public bool GetSerialNumber(int dwMachineNumber, ref string dwSerialNumber)
        {
            byte[] bytSerialNumber;
            string str;
            bytSerialNumber = new byte[200];
            if (Z_GetSerialNumber(bytSerialNumber) == true)
            {
                dwSerialNumber = Encoding.Default.GetString(bytSerialNumber);
                dwSerialNumber = dwSerialNumber.Replace("~SerialNumber=", "");
                if (dwSerialNumber.IndexOf("\0") != -1)
                {
                    str = dwSerialNumber;
                    dwSerialNumber = str.Remove(str.IndexOf("\0"));
                }
                return true;
            }

            return false;
        }
        /// <summary>
        /// Returns a result code instead of setting m_LastError, and the caller stores it. Exactly
        /// 4 bytes of the f.bp() text are copied into the request, so that text must encode to at
        /// least 4 bytes. On success the first two reply bytes are skipped and the remaining 98 are
        /// copied, so SensorSerialNumber needs at least 98 bytes.
        /// </summary>
        private int Z_GetSensorSN(ref byte[] SensorSerialNumber)
        {
            byte[] baTmp;
            ushort ackNum = I_STOPBIT;
            baTmp = new byte[100];

            if (Connected)
            {
                Array.Copy(Encoding.Default.GetBytes(f.bp()), baTmp, 4);
                myInterface.SendCmd(ref ackNum, baTmp, 100, baTmp.Length, WaitTimeForACommand);
                if (ackNum == CMD_ACK_ERROR)
                {
                    return RET_ERROR;
                }
                else if (ackNum == CMD_ACK_OK)
                {
                    Array.Copy(baTmp, EMACHINE_NUMBER_BIT_COUNT, SensorSerialNumber, 0, baTmp.Length - EMACHINE_NUMBER_BIT_COUNT);
                    return RET_SUCCESS;
                }
                else
                {
                    return RET_FAIL;
                }
            }
            else
            {
                return RET_ERR_COMM;
            }
        }
        public bool GetSensorSN(int dwMachineNumber, ref string SensorSN)
        {
            byte[] bytSensorSN;
            bytSensorSN = new byte[100];
            // The helper's code becomes m_LastError here, including RET_ERROR for an error reply.
            m_LastError = Z_GetSensorSN(ref bytSensorSN);
            if (m_LastError == RET_SUCCESS)
            {
                SensorSN = Encoding.Default.GetString(bytSensorSN);
                SensorSN = SensorSN.Replace("\0", "");
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Sends the restart command with no payload. The interface is closed as soon as the
        /// terminal acknowledges, because the connection does not survive the restart.
        /// </summary>
        private bool Z_RebootDevice()
        {
            ushort ackNum = T_RESTART;
            int iLen = 0;

            if (!Connected)
            {
                m_LastError = RET_ERR_COMM;
                return false;
            }

            myInterface.SendCmd(ref ackNum, null, 0, iLen, WaitTimeForACommand);
            if (ackNum == CMD_ACK_OK)
            {
                myInterface.Close();


                m_LastError = RET_SUCCESS;
                return true;
            }
            else
            {
                m_LastError = RET_FAIL;
                return false;
            }
        }
        /// <summary>
        /// On success, also calls Disconnect and clears Connected, so later calls fail with
        /// RET_ERR_COMM until the device is reconnected. On failure the connection is left as it
        /// was.
        /// </summary>
        public bool RestartDevice(int dwMachineNumber)
        {
            if (Z_RebootDevice())
            {
                Disconnect();
                Connected = false;
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Multiplies the local-time ticks (100 ns units) by 1000 in 64-bit unchecked arithmetic
        /// and keeps only the low 32 bits. The result therefore wraps around and does not increase
        /// steadily.
        /// </summary>
        private uint GetUS()
        {
            long utcnow;

            utcnow = DateTime.Now.Ticks;
            long temp;
            int toMultiplier = 1000;
            temp = utcnow * toMultiplier;
            return (uint)temp;
        }
        private string ToHexString(byte[] bytes) // 0xae00cf => "AE00CF"
        {
            byte b;
            var s = new StringBuilder(bytes.Length * 2);
            foreach (byte b_loopVariable in bytes)
            {
                b = b_loopVariable;
                s.Append(b.ToString("X2"));
            }
            return s.ToString();
        }

        /// <summary>
        /// Builds a 140-byte zero-padded buffer: the option name, one separator byte 61, then the
        /// value. All 140 bytes are always sent. For example, a 3-byte name and a 2-byte value fill
        /// indexes 0-2, 3 and 4-5. A name and value longer than 139 bytes together make Array.Copy
        /// throw.
        /// </summary>
        private bool Z_SetSysOption(byte[] Option, byte[] Value)
        {
            byte[] NamePlusValue = new byte[140];
            ushort ackNum;

            ackNum = 12;
            if (!Connected)
            {
                m_LastError = RET_ERR_COMM;
                return false;
            }
            if (Option.Length == 0)
            {
                m_LastError = RET_NODATAFOUND;
                return false;
            }
            Array.Copy(Option, NamePlusValue, Option.Length);
            // DeviceType is set to 1 whenever the checks pass, even if the command later fails.
            DeviceType = 1;

            NamePlusValue[Option.Length] = (byte)61;
            Array.Copy(Value, 0, NamePlusValue, Option.Length + 1, Value.Length);


            myInterface.SendCmd(ref ackNum, NamePlusValue, 0, NamePlusValue.Length, WaitTimeForACommand);
            if (ackNum != CMD_ACK_OK)
            {
                m_LastError = RET_FAIL;
            }
            else
            {
                m_LastError = RET_SUCCESS;
            }
            return (m_LastError == RET_SUCCESS);
        }
        /// <summary>
        /// An empty value or option is rejected with RET_NODATAFOUND before anything is sent. Both
        /// strings are copied by character count into exactly sized arrays, and the result is read
        /// from m_LastError.
        /// </summary>
        public bool SetSysOption(int dwMachineNumber, string Option, string Value)
        {
            byte[] tmpbyte1; // use to connect "Option+Value"
            byte[] tmpbyte2;
            byte[] tmpbyte;

            if (Value.Length == 0)
            {
                m_LastError = RET_NODATAFOUND;
                return false;
            }
            tmpbyte1 = new byte[Value.Length];
            tmpbyte2 = new byte[Option.Length];
            if (Option.Length == 0)
            {
                m_LastError = RET_NODATAFOUND;
                return false;
            }
            Array.Copy(Encoding.Default.GetBytes(Option), tmpbyte2, Option.Length);
            Array.Copy(Encoding.Default.GetBytes(Value), tmpbyte1, Value.Length);
            tmpbyte = tmpbyte2;
            Z_SetSysOption(tmpbyte, tmpbyte1);
            if (m_LastError == RET_SUCCESS)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Sends only the option name (Option.Length bytes) in a 100-byte buffer. The value is read
        /// from the reply starting one byte past the name, for MAX_SMS_CONTENT_SIZE bytes, with
        /// NULs removed. For example, the name "ABC" puts the value at index 4. Option.Length + 1 +
        /// MAX_SMS_CONTENT_SIZE must not exceed 100, or GetString throws. On failure Value is left
        /// unchanged.
        /// </summary>
        public bool Z_GetSysOption(byte[] Option, ref string Value)
        {
            byte[] opt = new byte[100];
            ushort ackNum = I_STOPBIT;

            if (!Connected)
            {
                m_LastError = RET_ERR_COMM;
                return false;
            }
            Array.Copy(Option, opt, Option.Length);
            myInterface.SendCmd(ref ackNum, opt, 100, Option.Length, WaitTimeForACommand);
            if (ackNum != CMD_ACK_OK)
            {
                m_LastError = RET_FAIL;
                return false;
            }
            m_LastError = RET_SUCCESS;
            Value = Encoding.Default.GetString(opt, Option.Length + 1, MAX_SMS_CONTENT_SIZE);
            Value = Value.Replace("\0", "");
            return (m_LastError == RET_SUCCESS);
        }
        public bool GetSysOption(int dwMachineNumber, string Option, ref string Value)
        {
            byte[] opt;
            opt = new byte[Option.Length];
            byte[] tmpOption = Encoding.Default.GetBytes(Option);
            Array.Copy(tmpOption, opt, Option.Length);
            Z_GetSysOption(opt, ref Value);
            if (m_LastError == RET_SUCCESS)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Value carries the request and receives the reply. Exactly 5 request bytes are sent,
        /// whatever the buffer holds.
        /// </summary>
        public bool Z_GetDeviceMAC(ref byte[] Value)
        {
            ushort ackNum;

            if (!Connected)
            {
                m_LastError = RET_ERR_COMM;
                return false;
            }
            ackNum = I_STOPBIT;

            myInterface.SendCmd(ref ackNum, Value, 100, 5, WaitTimeForACommand);
            if (ackNum != CMD_ACK_OK)
            {
                m_LastError = RET_FAIL;
                return false;
            }
            m_LastError = RET_SUCCESS;
            return true;
        }
        /// <summary>
        /// The f.bq() text goes into a 100-byte buffer. The whole reply buffer is decoded without
        /// removing NULs, so sMAC keeps any trailing '\0' characters.
        /// </summary>
        public bool GetDeviceMAC(int dwMachineNumber, ref String sMAC)
        {
            byte[] tempbyte;
            string strTmp = f.bq();
            byte[] tmpByte = Encoding.Default.GetBytes(strTmp);
            tempbyte = new byte[100];
            Array.Copy(tmpByte, tempbyte, strTmp.Length);
            Z_GetDeviceMAC(ref tempbyte);
            byte[] tempbyte2;
            byte[] tmpbyte;
            if (m_LastError == RET_SUCCESS)
            {
                tempbyte2 = new byte[100];
                Array.Copy(tempbyte, 0, tempbyte2, 0, tempbyte.Length);
                tmpbyte = tempbyte2;
                sMAC = Encoding.Default.GetString(tmpbyte);
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Sends nothing; it only reports whether the most recent operation left m_LastError at
        /// RET_SUCCESS.
        /// </summary>
        public bool GetBackupNumber(int dwMachineNumber)
        {
            if (m_LastError == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Scans the cached user buffer. Records start at offset 4 and are
        /// Marshal.SizeOf(SSR_TUser) bytes apart. The PIN2 field is 24 bytes at record offset 48
        /// and is cut at the first NUL. For example, with a 72-byte record the third record's PIN2
        /// is read at 4 + 144 + 48 = 196. A blank PIN2 stops the search with null. The comparison
        /// is the culture-sensitive, case-sensitive String.Compare.
        /// </summary>
        private SSR_TUser SSR_SearchPIN2(byte[] bUserBuffer, int iUserBufferLen, byte[] bPIN2)
        {
            int iCounter;
            SSR_TUser TUser = new SSR_TUser();
            int iOffset = 4;
            int iUserSize = Marshal.SizeOf(TUser);
            string strTmp = Encoding.Default.GetString(bPIN2).Replace("\0", "");
            string bPIN2String = strTmp;
            try
            {
                for (iCounter = 0; iCounter < bUserBuffer.Length; iCounter++)
                {
                    string strTmp2 = Encoding.Default.GetString(bUserBuffer, iOffset + 48, 24);
                    String PIN2String = strTmp2;
                    if (PIN2String.Contains("\0"))
                    {
                        PIN2String = PIN2String.Remove(PIN2String.IndexOf("\0"));
                    }
                    if (PIN2String.Trim() == "")
                    {
                        return null;
                    }
                    if (String.Compare(bPIN2String, PIN2String) == 0)
                    {
                        TUser = (SSR_TUser)RawDeserialize(bUserBuffer, iOffset, typeof(SSR_TUser));
                        return TUser;
                    }
                    iOffset = iOffset + iUserSize;
                }
            }
            catch
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// Loads the user buffer through Z_ReadUserInfo when the cache is empty, then searches it
        /// by PIN2. It returns the matching record's PIN, otherwise InnerID if that is nonzero,
        /// otherwise -1.
        /// </summary>
        private int SSR_GetPIN1(byte[] bPIN2)
        {
            byte[] bUserBuffer;
            int iUserSize;
            SSR_TUser TUser = new SSR_TUser();

            if (UserBuffer == null || UserBufferLen == 0 || (UserSize == 0 && TUser.PIN == 0))
            {
                Z_ReadUserInfo();
            }

            bUserBuffer = UserBuffer;
            iUserSize = UserSize;
            TUser = SSR_SearchPIN2(bUserBuffer, iUserSize, bPIN2);
            if (TUser != null)
                return TUser.PIN;
            if (InnerID != 0)
                return InnerID;
            return -1;
        }


        /// <summary>
        /// Resolves the internal user number, stores it with VerifyStyle set to Privilege in a
        /// TExtUser, serializes the record and sends it. On TFT machines, PIN is used when positive
        /// and PIN2 otherwise; the number is written as decimal text and looked up, so PIN 0 with
        /// PIN2 1234 searches for "1234". Otherwise a nonzero PIN is used directly and a zero PIN
        /// is resolved through Z_QueryUserByPIN2.
        /// </summary>
        private bool Z_SetUserInfoEx(int PIN, int PIN2, int Privilege, ref string Name)
        {
            TExtUser STUser;
            byte[] bytes1;
            byte[] bytes2;
            ushort ackNum;
            int intPIN1;
            int newPIN1;

            STUser = new TExtUser();
            int size = Marshal.SizeOf(STUser);
            bytes1 = new byte[size];
            bytes2 = new byte[MAX_TASK_NAME_LEN];
            ackNum = 79;

            if (!Connected)
            {
                m_LastError = RET_ERR_COMM;
                return false;
            }
            if (Is_TFTMachine != 0)
            {
                if (PIN > 0)
                {
                    intPIN1 = PIN;
                }
                else
                {
                    intPIN1 = PIN2;
                }
                Array.Copy(Encoding.Default.GetBytes(intPIN1.ToString()), bytes2, intPIN1.ToString().Length);

                newPIN1 = SSR_GetPIN1(bytes2);
                if (-1 == newPIN1)
                {
                    // m_LastError is set to 0, a value matching none of the RET_ constants, when
                    // no user is found.
                    m_LastError = 0;
                    return false;
                }
                // The cast to ushort keeps only the low 16 bits, so 70000 becomes 4464.
                STUser.PIN = (ushort)newPIN1;
            }
            else
            {
                if (PIN != 0)
                {
                    STUser.PIN = (ushort)PIN;
                }
                else
                {//read pin1
                    newPIN1 = Z_QueryUserByPIN2(PIN2);
                    if (newPIN1 == 0)
                    {
                        // A PIN2 query that returns 0 means no matching user, and it is reported
                        // the same way as in the TFT branch.
                        m_LastError = 0;
                        return false;
                    }
                    STUser.PIN = (ushort)newPIN1;
                }
            }

            STUser.VerifyStyle = (byte)Privilege;
            bytes1 = RawSerialize(STUser);
            myInterface.SendCmd(ref ackNum, bytes1, Marshal.SizeOf(STUser), Marshal.SizeOf(STUser), WaitTimeForACommand);
            if (ackNum != CMD_ACK_OK)
            {
                m_LastError = RET_FAIL;
                return false;
            }
            m_LastError = RET_SUCCESS;
            return true;
        }

    }
}
