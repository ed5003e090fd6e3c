/*
 * Reads attendance logs and user records from a connected terminal into byte buffers held by the
 * class, then hands them out one record at a time. It also sends single commands for status
 * counters, extended user settings, the IP address, event registration, template testing and
 * firmware upload. Every public call checks Connected and reports through m_LastError: -1 not
 * connected, -2 device or length failure, 0 no data or not found, 1 success, 4 bad argument or
 * empty firmware. The bulk readers fill a buffer whose first four bytes hold the payload length
 * and set a cursor just past it. GetAllUserID and Z_GetUserInfo then walk UserBuffer one TUser per
 * call, so a read must come before iteration. m_PINWidth decides whether a caller's number is a
 * PIN or a PIN2.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace TalleVik
{
    public partial class CZKEUEMNetClass
    {
        /// <summary>
        /// Read all attendance log data from the device into the buffer.
        /// </summary>
        /// <param name="NewLog">Not used.</param>
        /// <returns>Return true if read log data succeed, otherwise return false.</returns>
        public bool ReadLog(int NewLog)
        {
            ushort iReadState;

            // The connection check comes first, so a disconnected client never allocates the large
            // buffer.
            if (Connected == false)
            {
                m_LastError = -1;
                return false;
            }
            // The log buffer is created only once and reused by later calls, so its length stays
            // fixed at 6291456 bytes unless something else changes BufferLen.
            if (BufferLen == 0 || Buffer == null)
            {
                BufferLen = 6291456;
                Buffer = new byte[BufferLen];
            }
            // iReadState goes in as the request code and comes back as the device's result, and
            // 2000 is the only value treated as a successful read.
            iReadState = 13;
            int TransferSize = myInterface.ZEMBPRO_READDATA2(ref iReadState, Buffer, this.BufferLen, 0, this.BlockSize, this.WaitTimeFor1KData);
            if (iReadState == CMD_ACK_OK && TransferSize > 0)
            {
                // The cursors and sizes for the other buffer sections (Tmp, UData, OLog) are
                // zeroed. After this read only the ALog section describes valid data in Buffer.
                this.TmpSize = 0;
                this.TmpBuffer = 0;
                this.cTmpBuffer = 0;
                this.UDataSize = 0;
                this.UDataBuffer = 0;
                this.cUDataBuffer = 0;
                this.cOLogBuffer = 0;
                this.OLogBuffer = 0;
                this.OLogSize = 0;
                // The first four bytes of the reply give the log payload length. For example, a
                // header of 1000 means log records sit at bytes 4 through 1003.
                this.ALogSize = BitConverter.ToInt32(this.Buffer, 0);
                // This rejects a negative length or one that would run past the buffer. With the
                // default buffer, the largest accepted ALogSize is 6291452.
                if (this.ALogSize < 0 || this.ALogSize > this.Buffer.Length - 4)
                {
                    this.ALogSize = 0;
                    m_LastError = -2;
                    return false;
                }
                // ALogBuffer marks where the log data starts, and cALogBuffer is the moving cursor
                // that later record readers advance from that start.
                this.ALogBuffer = 4;
                this.cALogBuffer = this.ALogBuffer;
                this.m_LastError = 1;
                return true;
            }
            else
            {
                // An empty log still returns false, but m_LastError 0 lets callers tell "nothing
                // stored" apart from the -2 failure below.
                if (iReadState == CMD_ACK_ERROR)//No Data Query Return Success
                {
                    m_LastError = 0;
                    return false;
                }
                else
                {
                    m_LastError = -2;
                    return false;
                }
            }
        }


        /// <summary>
        /// Loads the firmware image and sends it to the device in one command, which is allowed
        /// four times the normal command timeout. A zero-length image is reported as error 4 and is
        /// never sent.
        /// </summary>
        public bool UpdateFirmware(string FirmwareFile)
        {
            if (Connected == false)
            {
                m_LastError = -1;
                return false;
            }
            byte[] Firm;
            ushort iReadState = 110;
            byte[] bCommanByte = new byte[8];
            byte[] tempBuf = new byte[32];
            int DataSize = 0;

            // LoadFirmware fills DataSize, and DataSize rather than the array length decides how
            // many bytes are sent.
            if ((Firm = LoadFirmware(FirmwareFile, tempBuf, ref DataSize)).Length > 0)
            {
                // The 8-byte command header holds the integer 2 followed by 0xa0000000, each
                // written with BitConverter in the machine's byte order.
                Array.Copy(BitConverter.GetBytes(2), bCommanByte, 4);
                Array.Copy(BitConverter.GetBytes(0xa0000000), 0, bCommanByte, 4, 4);
                myInterface.ZEMBPRO_SENDCMDDATA(ref iReadState, Firm, DataSize, bCommanByte, bCommanByte.Length, 4 * this.WaitTimeForACommand);
                if (iReadState != CMD_ACK_OK)
                {
                    m_LastError = -2;
                    return false;
                }
                else
                {
                    m_LastError = 1;
                    return true;
                }
            }
            else
            {
                m_LastError = 4;
                return false;
            }
        }

        /// <summary>
        /// Sends EventMask as a four-byte value. Success depends only on the device returning state
        /// 2000.
        /// </summary>
        public bool RegEvent(int dwMachineNumber, int EventMask)
        {
            if (Connected == false)
            {
                m_LastError = -1;
                return false;
            }
            ushort iReadState = 500;
            // The mask is both the buffer and the four bytes of input, so the device receives
            // exactly the mask bytes.
            myInterface.SendCmd(ref iReadState, BitConverter.GetBytes(EventMask), 4, 4, this.WaitTimeForACommand);
            if (iReadState != CMD_ACK_OK)
            {
                m_LastError = -2;
                return false;
            }
            else
            {
                m_LastError = 1;
                return true;
            }
        }

		/// <summary>
        /// Get device's status infomation
		/// </summary>
		/// <param name="dwMachineNumber"></param>
		/// <param name="StatusItem">Status Item.</param>
		/// <param name="Value">The status value of the specified item.</param>
		/// <returns></returns>
		public bool GetDeviceStatus(int dwMachineNumber, int StatusItem, ref int Value)
		{
			// The device returns all counters in one 200-byte block of 4-byte integers. StatusItem
			// picks one of them through _ITEM_OFFSET.
			ushort wState = 50;
			const int _MIN_DEVICE_STATUS = 1;
			const int _MAX_DEVICE_STATUS = 20;
			byte[] rBuffer = new byte[200];
			const int STATUS_SIZE = 4;
			// This table maps StatusItem 1..20 to a slot in the reply. For example, item 1 reads
			// slot 12 at byte 48, item 3 reads slot 6 at byte 24, and the highest slot, 19, ends
			// at byte 79, inside the 200-byte buffer.
			int[] _ITEM_OFFSET = {
									 12, 4, 6, 13, 10,
									 8, 14, 15, 16, 17,
									 18, 19, 0, 1, 2,
									 3, 5, 7, 9, 11
			};

			// The range check runs before the connection check, so an out-of-range item gives
			// error 4 even when disconnected, and Value is left unchanged.
			if ((StatusItem < _MIN_DEVICE_STATUS) || (StatusItem > _MAX_DEVICE_STATUS))
			{
				this.m_LastError = 4;
				return false;
			}
			if (Connected == false)
			{
				this.m_LastError = -1;
				return false;
			}

			myInterface.SendCmd(ref wState, rBuffer, rBuffer.Length, 0, WaitTimeForACommand);
			if (wState != CMD_ACK_OK)
			{
				this.m_LastError = -2;
				return false;
			}

			Value = BitConverter.ToInt32(rBuffer, _ITEM_OFFSET[StatusItem - 1] * STATUS_SIZE);
			this.m_LastError = 1;
			return true;
		}

        /// <summary>
        /// Read all user's ID number and relative data from the device to the PC.
        /// It must be called before call GetAllUserID.
        /// </summary>
        /// <param name="dwMachineNumber">Device index index.(user machinenumber)</param>
        /// <returns>If operation success return true, or else return false,you can get the 
        /// additional error information by calling GetLastError</returns>
        public bool ReadAllUserID(int dwMachineNumber)
        {
            return Z_ReadUserInfo();
        }

        /// <summary>
        /// Downloads all user records into UserBuffer and sets the cursor used by Z_GetUserInfo. If
        /// the first request does not succeed with data, it falls back to a second request code
        /// with a smaller block size and a 1000 timeout.
        /// </summary>
        public bool Z_ReadUserInfo()
        {
            int TransferSize = 0;

            if (Connected == false)
            {
                m_LastError = -1;
                return false;
            }

            if (this.UserBufferLen == 0)
            {
                UserBufferLen = 6291456;
                UserBuffer = new byte[UserBufferLen];
            }
            // Any existing buffer is replaced with a fresh zeroed one and UserSize is reset. A
            // repeated read therefore restarts iteration and drops the records of the previous
            // read.
            if (this.UserBuffer != null)
            {
                this.UserBuffer = new byte[this.UserBufferLen];
                this.UserSize = 0;
            }
            ushort iReadState = 9;
            UserBuffer[0] = 5;
            // This read uses a block size 64 times BlockSize.
            TransferSize = myInterface.ZEMBPRO_READDATA2(ref iReadState, UserBuffer, this.UserBufferLen, 1, this.BlockSize * 8 * 8, WaitTimeFor1KData);
            if (iReadState == CMD_ACK_OK && TransferSize > 0)
            {
                // As with the log buffer, the first four bytes are the payload length. Records
                // start at offset 4, where cUserBuffer is placed.
                UserSize = BitConverter.ToInt32(UserBuffer, 0);
                if (UserSize < 0 || UserSize > UserBuffer.Length - 4)
                {
                    UserSize = 0;
                    m_LastError = -2;
                    return false;
                }
                cUserBuffer = 4;
                this.m_LastError = 1;
                return true;
            }
            else
            {
                // Only an explicit 2001 with no bytes transferred counts as "no users" (error 0).
                // Every other failure goes on to the fallback request.
                if (iReadState == CMD_ACK_ERROR && TransferSize == 0)
                {
                    m_LastError = 0;  // no user
                    return false;
                }
                iReadState = 7;
                TransferSize = myInterface.ZEMBPRO_READDATA2(ref iReadState, UserBuffer, this.UserBufferLen, 1, this.BlockSize, 1000);
                // The fallback result is judged on TransferSize. A
                // success from this branch starts the cursor at 0, not 4.
                if (TransferSize > 0)
                {
                    this.UserSize = TransferSize;
                    this.cUserBuffer = 0;
                    m_LastError = 1;
                    return true;
                }
                else
                {
                    if (TransferSize == 0)
                    {
                        m_LastError = 0;
                        return false; // no user
                    }
                    else
                    {
                        m_LastError = -2;
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Get the next user's relative data from the memory of current connection.
        /// </summary>
        /// <param name="dwEnrollNumber">Will return the User ID number.</param>
        /// <param name="dwMachineNumber">Machine number.</param>
        /// <param name="dwBackupNumber">Will return 0.</param>
        /// <param name="dwEMachineNumber">Will return the User's machine number.</param>
        /// <param name="dwMachinePrivilege">Will return the User's premission.</param>
        /// <param name="dwEnable">Will return the User's enable identity.</param>
        /// <returns>If function success return true,or else return false.</returns>
        public bool GetAllUserID(int dwMachineNumber, ref int dwEnrollNumber, ref int dwEMachineNumber, ref int dwBackupNumber,
            ref int dwMachinePrivilege, ref int dwEnable)
        {
            // Returns the next user from the cursor in UserBuffer by delegating to Z_GetUserInfo,
            // so repeated calls enumerate users until it returns false.
            int lPIN = 0;
            int lPrivilege = 0;
            int lEnable = 0;

            byte[] Password = new byte[5], Name = new byte[8], Card = new byte[10];
            int PIN2 = 0;
            int Group = 0;
            int[] iTZ = new int[5];

            // PIN2 and Group go in as 0. Z_GetUserInfo fills them only when their incoming values
            // are positive.
            if (Z_GetUserInfo(ref lPIN, Name, ref lPrivilege, ref lEnable, Password, Card, ref PIN2, ref Group, iTZ))
            {
                dwEMachineNumber = dwMachineNumber;
                // With PIN width above 5, a nonzero PIN2 is reported as the enroll number instead
                // of the internal PIN.
                if (m_PINWidth > 5 && PIN2 != 0)
                    lPIN = PIN2;
                dwEnrollNumber = lPIN;
                dwBackupNumber = 0;
                dwMachinePrivilege = lPrivilege;
                dwEnable = lEnable;
                m_LastEnrollNumber = lPIN;
                // Only the first four card bytes are kept in m_CardNumber, and m_ValueSet is
                // cleared so stored values are marked as not set for this user.
                Array.Copy(Card, m_CardNumber, 4);
                m_ValueSet = false;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Looks up one user by PIN, or by PIN2 when PIN is 0, and returns 1 when found and 0
        /// otherwise. It loads the user buffer first if none has been read. Unlike Z_GetUserInfo,
        /// it does not move the iteration cursor.
        /// </summary>
        public int Z_QueryUserInfo(int PIN, byte[] Name, ref int Privillege, ref int Valid, byte[] Password, byte[] Card, ref int PIN2, ref int Group, int[] TZs)
        {
            if (Connected == false)
            {
                m_LastError = -1;
                return 0;
            }
            if ((this.UserSize == 0) || (this.UserBuffer == null))
            {
                if (!Z_ReadUserInfo())
                    return 0;
            }

            TUser tUserInfo;
            if (PIN == 0)
                tUserInfo = SearchPIN2(this.UserBuffer, this.UserSize, PIN2);
            else
                tUserInfo = SearchUID(this.UserBuffer, this.UserSize, PIN);

            if (tUserInfo == null)
                return 0;

            Array.Copy(tUserInfo.Name, Name, 8);

            // On older firmware the low bit of the privilege byte is the disabled flag, so the
            // byte is shifted right before mapping. For example, raw 14 and raw 15 both become 7
            // and map to 3. Raw 255 shifts to 127, misses every shift case, and then maps to -1.
            if (!bNewFirmware && m_IsNewFirmware <= 0)
            {
                if (tUserInfo.Privillege >> 1 == 7)
                    Privillege = 3;
                else if (tUserInfo.Privillege >> 1 == 5)
                    Privillege = 4;
                else if (tUserInfo.Privillege >> 1 == 3)
                    Privillege = 2;
                else if (tUserInfo.Privillege >> 1 == 1)
                    Privillege = 1;
                else if (tUserInfo.Privillege >> 1 == 0)
                    Privillege = 0;
                else if (tUserInfo.Privillege == 255)
                    Privillege = -1;
                else
                    Privillege = tUserInfo.Privillege;
            }
            else
            {
                // On newer firmware exact byte values are mapped: 14→3, 10→4, 8→2, 4→1, 0 or 1→0.
                // Any other value passes through unchanged.
                if (tUserInfo.Privillege == 14)
                    Privillege = 3;
                else if (tUserInfo.Privillege == 10)
                    Privillege = 4;
                else if (tUserInfo.Privillege == 8)
                    Privillege = 2;
                else if (tUserInfo.Privillege == 4)
                    Privillege = 1;
                else if (tUserInfo.Privillege == 0)
                    Privillege = 0;
                else if (tUserInfo.Privillege == 1)
                    Privillege = 0;
                else
                    Privillege = tUserInfo.Privillege;
            }

            // An enabled user has the low privilege bit clear. For example, raw 14 gives Valid 1
            // and raw 15 gives Valid 0.
            Valid = (tUserInfo.Privillege & 1) == 0 ? 1 : 0;
            Array.Copy(tUserInfo.Password, Password, tUserInfo.Password.Length);
            // Device versions that sort below Constants.VERSION_NUMBER in string order get Group 1
            // and PIN2 0 instead of the stored values.
            if (String.Compare(version, Constants.VERSION_NUMBER) < 0)
            {
                Group = 1;
                TZs = null;
                PIN2 = 0;
                Card = new byte[5];
            }
            else
            {
                if (Card != null)
                    Array.Copy(tUserInfo.Card, Card, tUserInfo.Card.Length);
                // Positive incoming PIN2 and Group values act as requests. Only then are they
                // overwritten with the record's values, and Group keeps only the low four bits.
                // For example, a stored 0x23 gives 3.
                if (PIN2 > 0)
                    PIN2 = (int)tUserInfo.PIN2;
                if (Group > 0)
                    Group = tUserInfo.Group & 0x0f;
                if (TZs != null)
                {
                    GetUserTZValue(tUserInfo, TZs);
                    return 1;
                }

            }

            return 1;
        }

        /// <summary>
        /// Get user's relative information in the memory of the index(dwMachineNumber)machine from the 
        /// specified index(dwEnrollNumber)position.
        /// </summary>
        /// <param name="dwMachineNumber">Machine index.</param>
        /// <param name="dwEnrollNumber">The user's index in the memory of the Machine index previous.</param>
        /// <param name="Name">The user's name get from the device index</param>
        /// <param name="Password">The user password of the specified index in the device</param>
        /// <param name="Privilege">The user's privilege of the specified index in the device</param>
        /// <param name="Enabled">The user's identity whether enable of the specified index in the device</param>
        /// <returns>If the user is found return true,or else return false.You can get 
        /// the additional error information by calling GetLastError</returns>
        public bool GetUserInfo(int dwMachineNumber, int dwEnrollNumber, ref string Name, ref string Password,
            ref int Privilege, ref bool Enabled)
        {
            // With PIN width above 5 the caller's number is a PIN2. It is stored in m_PIN2 and the
            // PIN is zeroed, so Z_QueryUserInfo searches by PIN2.
            int lPrivilege = 0, lEnabled = 0;
            byte[] elName = new byte[20], elPassword = new byte[20];
            if (m_PINWidth > 5)
            {
                m_PIN2 = dwEnrollNumber;
                dwEnrollNumber = 0;
            }
            m_ValueSet = false;

            // The query's 1/0 result is stored directly as m_LastError. Card, PIN2, Group and
            // time-zone results land in the member fields m_CardNumber, m_PIN2, m_Group and m_TZs.
            if ((m_LastError = Z_QueryUserInfo(dwEnrollNumber, elName, ref lPrivilege, ref lEnabled, elPassword, m_CardNumber, ref m_PIN2, ref m_Group, m_TZs)) == 1)
            {
                // The raw name bytes are decoded as UTF-16 for the Vietnamese language setting and
                // with the system default code page otherwise, and then cut at the first NUL.
                if (m_nLanguage == LanguageVietnamese)
                    Name = Encoding.Unicode.GetString(elName);   // Save Exactly String in Memory
                else
                    Name = Encoding.Default.GetString(elName);
                if (Name.IndexOf('\0') != -1)
                    Name = Name.Remove(Name.IndexOf('\0')); // remove the \0

                Password = Encoding.Default.GetString(elPassword);
                Privilege = lPrivilege;
                Enabled = (lEnabled == 1);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Returns the user record at cUserBuffer and advances the cursor by one TUser. It loads
        /// all users first when no buffer is held. It returns false with error 0 once the cursor
        /// reaches UserSize.
        /// </summary>
        public bool Z_GetUserInfo(ref int PIN, byte[] Name, ref int Privillege,
            ref int Valid, byte[] Password, byte[] Card, ref int PIN2, ref int Group, int[] TZs)
        {
            if (Connected == false)
            {
                m_LastError = -1;
                return false;
            }
            if ((this.UserSize == 0) || (this.UserBuffer == null))
            {
                if (!ReadAllUserID(1))
                {
                    m_LastError = -2;
                    return false;
                }
            }
            // This second check catches a read that succeeded but left no users, and reports it as
            // 0 rather than -2.
            if ((this.UserSize == 0) || (this.UserBuffer == null))
            {
                m_LastError = 0;
                return false;
            }
            // The record must start before UserSize and fit entirely inside the buffer, so a
            // truncated last record ends iteration instead of being deserialized.
            if (this.cUserBuffer >= this.UserSize
                || this.cUserBuffer + Marshal.SizeOf(typeof(TUser)) > this.UserBuffer.Length)
            {
                m_LastError = 0;
                return false;
            }

            TUser tUserInfo = (TUser)RawDeserialize(this.UserBuffer, this.cUserBuffer, typeof(TUser));
            // The cursor moves by the marshalled size of TUser. Each call therefore consumes
            // exactly one fixed-size record, starting from offset 4 after a normal read.
            this.cUserBuffer += Marshal.SizeOf(tUserInfo);
            PIN = tUserInfo.PIN;
            Array.Copy(tUserInfo.Name, Name, tUserInfo.Name.Length);

            // This uses the same privilege mapping and enabled-bit rule as Z_QueryUserInfo. Keep
            // the two copies in step when changing either.
            if (!bNewFirmware && m_IsNewFirmware <= 0)
            {
                if (tUserInfo.Privillege >> 1 == 7)
                    Privillege = 3;
                else if (tUserInfo.Privillege >> 1 == 5)
                    Privillege = 4;
                else if (tUserInfo.Privillege >> 1 == 3)
                    Privillege = 2;
                else if (tUserInfo.Privillege >> 1 == 1)
                    Privillege = 1;
                else if (tUserInfo.Privillege >> 1 == 0)
                    Privillege = 0;
                else if (tUserInfo.Privillege == 255)
                    Privillege = -1;
                else
                    Privillege = tUserInfo.Privillege;
            }
            else
            {
                if (tUserInfo.Privillege == 14)
                    Privillege = 3;
                else if (tUserInfo.Privillege == 10)
                    Privillege = 4;
                else if (tUserInfo.Privillege == 8)
                    Privillege = 2;
                else if (tUserInfo.Privillege == 4)
                    Privillege = 1;
                else if (tUserInfo.Privillege == 0)
                    Privillege = 0;
                else if (tUserInfo.Privillege == 1)
                    Privillege = 0;
                else
                    Privillege = tUserInfo.Privillege;
            }

            Valid = (tUserInfo.Privillege & 1) == 0 ? 1 : 0;
            // Exactly five password bytes are copied, so the caller's Password array must hold at
            // least five bytes.
            Array.Copy(tUserInfo.Password, Password, 5);
            if (String.Compare(version, Constants.VERSION_NUMBER) < 0)
            {
                Group = 1;
                TZs = null;
                PIN2 = 0;
                Card = new byte[5];
            }
            else
            {
                if (Card != null)
                    Array.Copy(tUserInfo.Card, Card, tUserInfo.Card.Length);
                if (PIN2 > 0)
                    PIN2 = (int)tUserInfo.PIN2;
                if (Group > 0)
                    Group = tUserInfo.Group & 0x0f;
                if (TZs != null)
                    GetUserTZValue(tUserInfo, TZs);
            }

            m_LastError = 1;
            return true;
        }

        /// <summary>
        /// Get user's extened information from device,operated by PIN number and PIN2 number.
        /// </summary>
        /// <param name="dwMachineNumber">Machine index number.</param>
        /// <param name="dwEnrollNumber">PIN number.</param>
        /// <param name="VerifyStyle">Will return the user's verify style.</param>
        /// <param name="Reserved">Reserved.</param>
        /// <returns>If function success return true,or else return false.</returns>
        public bool GetUserInfoEx( int dwMachineNumber, int dwEnrollNumber, ref int VerifyStyle, ref byte Reserved)
        {
            // With PIN width above 5 the enroll number is sent as PIN2 with PIN 0. Otherwise it is
            // sent as PIN with PIN2 0.
            int PIN1 = 0, PIN2 = 0;
            if(m_PINWidth > 5)
            {
                PIN2 = dwEnrollNumber;
            }
            else
            {
                  PIN1 = dwEnrollNumber;
            }

            if(Z_GetUserInfoEx(PIN1, PIN2, ref VerifyStyle, ref Reserved)) 
                  return true;
            else
                return false;
        }

        /// <summary>
        /// Resolves the internal PIN for a user, sends it to the device and reads the user's verify
        /// style from the TExtUser reply. Reserved is never written.
        /// </summary>
        public bool Z_GetUserInfoEx(int PIN, int PIN2, ref int VerifyStyle, ref byte Reserved)
        {
            if (Connected == false)
            {
                m_LastError = -1;
                return false;
            }

            TExtUser tUserInfo = new TExtUser();
            byte[] ReadBuffer = new byte[Marshal.SizeOf(tUserInfo) + 2];
            byte[] tPinTemp = new byte[MAX_TASK_NAME_LEN];
            ushort ReadState = OptionCount;

            // On TFT machines the number is turned into its decimal text and resolved with
            // SSR_GetPIN1, where -1 means not found. For example, PIN 0 and PIN2 12345 search
            // "12345".
            if (Is_TFTMachine != 0)
            {
                System.Text.Encoding ascTemp = System.Text.Encoding.Default;

                int SearchPIN= (PIN > 0) ? PIN : PIN2;
                Array.Copy(ascTemp.GetBytes(SearchPIN.ToString()), tPinTemp, SearchPIN.ToString().Length);
                int PIN1 = SSR_GetPIN1(tPinTemp);
                if (-1 == PIN1)
                {
                    m_LastError = 0;
                    return false;
                }
                else
                    PIN = PIN1;
            }
            else
            {
                // 根据PIN2求出PIN
                if (PIN == 0)
                {
                    PIN = Z_QueryUserByPIN2(PIN2);
                    if (PIN == 0)
                    {
                        m_LastError = 0;
                        return false;
                    }
                }
            }

            Array.Copy(BitConverter.GetBytes(PIN), ReadBuffer, Math.Min(4, PIN.ToString().Length));
            // The reply overwrites ReadBuffer, and TExtUser is deserialized from its first byte.
            myInterface.SendCmd(ref ReadState, ReadBuffer, Marshal.SizeOf(tUserInfo) + 2 + 2, 2, this.WaitTimeForACommand);
            if (ReadState != CMD_ACK_OK)
            {
                m_LastError = -2;
                return false;
            }

            tUserInfo = (TExtUser)RawDeserialize(ReadBuffer, 0, typeof(TExtUser));
            VerifyStyle = tUserInfo.VerifyStyle;
            m_LastError = 1;
            return true;
        }

        /// <summary>
        /// Read the IP address of the index(dwMachineNumber)Machine.
        /// </summary>
        /// <param name="dwMachineNumber">Device index index.(user machinenumber)</param>
        /// <param name="IPAddress">IPAddress of the indexed device.</param>
        /// <returns>Return true if get IP address successfully, otherwise return false.</returns>
        public bool GetIPAddress(int dwMachineNumber, ref string IPAddress)
        {
            // Sends the text command from Constants.CMD_GET_CURRENT_IP_DATA and reads the address
            // from the reply.
            ushort iReadState = 11;

            byte[] Buffer = new byte[100];
            string GetIPCommand = Constants.CMD_GET_CURRENT_IP_DATA;

            if (Connected == false)
            {
                m_LastError = -1;
                return false;
            }

            // The command is copied using its character count as the byte count, which matches the
            // encoded length for single-byte text.
            Array.Copy(Encoding.Default.GetBytes(GetIPCommand), Buffer, GetIPCommand.Length);

            myInterface.SendCmd(ref iReadState, Buffer, 100, GetIPCommand.Length, this.WaitTimeForACommand);
            if (iReadState != CMD_ACK_OK)
            {
                m_LastError = -2;
                return false;
            }

            Encoding ascTemp = Encoding.Default;
            // The address is taken from the 20 bytes starting at offset 10 of the reply, decoded
            // with the system default code page.
            IPAddress = ascTemp.GetString(Buffer, 10, 20);
            m_LastError = 1;
            return true;
        }
        
        /// <summary>
        /// Reads the general log through ReadLog.
        /// </summary>
        public bool ReadGeneralLogData(int dwMachineNumber)
        {
            return ReadLog(0); // Read General Log
        }

        /// <summary>
        /// Sends a template to the device and receives the PIN it matches in the first four bytes
        /// of the reply. When PIN width is above 5 that value is converted with GetPIN2.
        /// </summary>
        private bool Z_TestUserTmp(ref int PIN, byte[] pTmpData, int TmpLen)
        {
            const int BUFFERSIZE = 2048;
            ushort iReadState = 1011;

            byte[] bTempData = new byte[BUFFERSIZE];

            if (Connected == false)
            {
                m_LastError = -1;
                return false;
            }

            // The 2048-byte buffer is zeroed and the template copied to its start. A TmpLen larger
            // than 2048 or longer than pTmpData makes Array.Copy throw before anything is sent.
            Array.Clear(bTempData, 0, bTempData.Length);
            Array.Copy(pTmpData, bTempData, TmpLen);

            myInterface.SendCmd(ref iReadState, bTempData, 1024, TmpLen, this.WaitTimeForACommand);
            if (iReadState != CMD_ACK_OK)
            {
                m_LastError = -2;
                return false;
            }

            if (m_PINWidth <= 5)
            {
                PIN = BitConverter.ToInt32(bTempData, 0);
            }
            else
            PIN = GetPIN2(BitConverter.ToInt32(bTempData, 0));
            m_LastError = 1;
            return true;
        }

    }
}
