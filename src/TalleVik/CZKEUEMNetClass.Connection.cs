/*
 * Sets up a session with a terminal over the default network transport, TCP or a serial port, then
 * reads device options such as PIN width, extended format, device ID, work code, platform and
 * firmware version into fields that the rest of the class consults. User lookups scan the raw user
 * table cached in UserBuffer, and fill it through Z_ReadUserInfo when it is empty. These scans
 * translate between internal PINs and PIN2 display numbers and find a free number. Time-zone
 * rights are packed into a user's TimeZones and the upper bits of Group, then unpacked again.
 * UnpackAttLog decodes one attendance record from a byte buffer. A connect method has to run
 * first, because the lookups depend on the Connected flag and the version string it sets.
 */
using System;
using System.Runtime.InteropServices;
namespace TalleVik
{
    public partial class CZKEUEMNetClass
    {
        //查表一
        private TUser SearchUID(byte[] bufSource, int len, int PIN)
        {
            // Walks the raw table one record at a time. Records start at offset 4 and are
            // Marshal.SizeOf(TUser) bytes each, and the 16-bit PIN sits at the start of each
            // record. For example, with 28-byte records and len 84, offsets 4, 32 and 60 are
            // checked. A PIN that is negative or above 65535 can never match, and null means no
            // match.
            TUser t = new TUser();
            int size = 4, index = 0;
            while (index < len / Marshal.SizeOf(t))
            {
                if (BitConverter.ToUInt16(bufSource, size) == PIN)
                {
                    TUser user = (TUser)CZKEUEMNetClass.RawDeserialize(bufSource, size, typeof(TUser));
                    return user;
                }
                size += Marshal.SizeOf(t);
                index++;
            }
            return null;
        }
        //查表二
        private TUser SearchPIN2(byte[] bufSource, int len, int PIN2)
        {
            int index = 0;
            TUser tuser = new TUser();
            int size = 4;
            // Firmware whose version compares below this fixed string gets no PIN2 lookup at all.
            // Each record holds a 32-bit PIN2 at offset 24, so the compare reads at size + 24
            // while the record itself is unpacked from size.
            if (string.Compare(version, "A5.2.2.6") < 0)
                return null;
            while (index < len / Marshal.SizeOf(tuser))
            {
                if (BitConverter.ToInt32(bufSource, size + 24) == PIN2)
                {
                    TUser user = (TUser)CZKEUEMNetClass.RawDeserialize(bufSource, size, typeof(TUser));
                    return user;
                }
                size += Marshal.SizeOf(tuser);
                index++;
            }
            return null;
        }

        //convert PIN2 to PIN1(OverallPIN)
        private int GetPIN1(int PIN2)
        {
            // At every step that cannot resolve the number, the display number is returned
            // unchanged as the internal PIN.
            if (string.Compare(version, "A5.2.2.6") < 0)
                return PIN2;
            // With a PIN2 width of five digits or fewer and a value below 65535, the input is
            // returned without touching the user table.
            if (m_PINWidth <= 5 && PIN2 < 65535)
                return PIN2;
            // The device's user table is loaded into the cache only when nothing is cached yet.
            if (UserBuffer == null || UserBufferLen == 0)
                Z_ReadUserInfo();
            TUser user = SearchPIN2(UserBuffer, UserSize, PIN2);
            // When there is no match and the width is five or fewer, the input comes back
            // directly, so the batch buffer is searched only for wider PIN2 widths.
            if (user != null)
                return user.PIN;
            else if (m_PINWidth <= 5)
                return PIN2;
            // During a batch update, users not yet written to the device are searched in
            // BatchTmpUserInfo instead.
            if (IsBatchUpdate)
            {
                user = SearchPIN2(BatchTmpUserInfo, BatchTmpSize, PIN2);
                if (user != null)
                    return user.PIN;
                else
                    return PIN2;
            }
            return PIN2;
        }

        //convert PIN1(OverallPIN) to PIN2
        private int GetPIN2(int PIN)
        {
            // On older firmware, the internal PIN and the display number are the same value.
            if(string.Compare(version, "A5.2.2.6")<0)
                return PIN;
            TUser user = new TUser();
            if (UserBuffer == null || UserBufferLen == 0)
                Z_ReadUserInfo();
            user = (TUser)SearchUID(UserBuffer, UserSize, PIN);
            if (user != null)
            {
                // A PIN2 of zero counts as unset, so the internal PIN then serves as the display
                // number.
                if (user.PIN2 > 0)
                    return (int)user.PIN2;
                else
                    return PIN;
            }
            else
            {
                return PIN;
            }
        }

        private int Z_QueryUserByPIN2(int PIN)
        {
            // Returns 0 both when not connected (with m_LastError -1) and when no user carries
            // this PIN2. It returns -2 only when the user table cannot be read.
            if (!Connected)
            {
                m_LastError = -1;
                return 0;
            }
            //当UserBuffer已经有值时，直接在UserBuffer中寻找
            //When the UserBuffer already has any information,  directly to find the information in UserBuffer
            if (UserSize == 0 || UserBuffer == null)
            {
                //当UserBuffer没有信息时，从机具中寻找
                //When the UserBuffer without any information,  through finding  information in the machine
                if (!Z_ReadUserInfo())
                    return -2;
            }
            TUser user = SearchPIN2(UserBuffer, UserSize, PIN);
            if (user != null)
            {
                return user.PIN;
            }
            else
            {
                return 0;
            }   
        }

        /// <summary>
        ///  Query idle user to register space
        ///  查询空闲用户以登记空间
        /// </summary>
        /// <param name="PIN2">Each user expects permissions 每个用户期望的权限</param>
        /// <returns>0-Query Failed 查询失败，1-Number targeted registration space 目标注册号空间，n-the target name 目标名字</returns>
        public int QueryFreeUserID(int PIN2)
        {
            if (Connected == false)
            {
                m_LastError = -1;
                return 0;
            }
            // Occupancy map indexed by the 16-bit PIN read from each record, where 1 marks a taken
            // number. Its 65536 entries cover every value a UInt16 can hold.
            byte[] FreePIN = new byte[65536];
            // The table is read from the device only when nothing is cached. If that read fails, 1
            // is returned, the same value a free first slot would give.
            if (UserBuffer == null && !Z_ReadUserInfo())
            {
                return 1;
            }

            //first PIN
            int size = 4;
            int NumOfUser = UserSize / Marshal.SizeOf(tuser);
            for (int c = 0; c < NumOfUser; c++)
            {
                FreePIN[BitConverter.ToUInt16(UserBuffer, size)] = 1;
                size += Marshal.SizeOf(tuser);
            }

            int Index = 0;

            Index = 0;
            // The requested number is used as is when it is below 65535 and not yet taken.
            if (PIN2 < 65535 && FreePIN[PIN2] == 0)
            {
                Index = PIN2;
            }
            // If no usable number was requested (including a request for 0), the scan starts at 1
            // and takes the first unmarked entry, stopping at 65535. For example, with PINs 1, 2
            // and 4 taken and a request for 2, the result is 3.
            if (Index == 0)
            {
                Index = 1;
                while (FreePIN[Index] != 0)
                {
                    Index++;
                    if (Index >= 65535)
                    {
                        break;
                    }
                }
            }
            return Index;
        }

        private int SetUserTZValue(TUser user, int[] TZValue)
        {
            uint ValueHigh = 0, ValueLow;
            int j = 0;
            // A null array or -1 in the first slot clears the upper nibble of Group, which removes
            // the user's own time-zone rights. It keeps the lower nibble and returns 0.
            if (TZValue == null || TZValue[0] == -1)
            {
                user.Group &= 0x000F;
                return j;
            }
            // Packs up to three zone numbers, each masked to 6 bits, at bit offsets 0, 6 and 12. A
            // zero entry ends the list early, and j becomes the count packed.
            for (; j < 3; j++)
            {
                if (TZValue[j] == 0)
                    break;
                ValueLow = (uint)TZValue[j] & 0x3F;
                ValueLow = ValueLow << (j * 6);
                ValueHigh |= ValueLow;
            }
            // The low 16 bits go to TimeZones. Bits 16-17, which hold the upper part of the third
            // zone, move into Group bits 4-5, and bit 7 is set. For example, zones {1, 2, 33} pack
            // to 0x21081, giving TimeZones 0x1081 and a Group upper nibble of 0xA.
            user.TimeZones = (UInt16)(ValueHigh & 0xFFFF);
            user.Group = (byte)((user.Group & 0x0F) | ((ValueHigh >> 0x10) & 0xF) << 4 | 0x80);
            return j;
        }

        private int GetUserTZValue(TUser user, int[] TZValue)
        {
            // If there are no zone bits and the upper nibble of Group is zero, the user has no own
            // zones, which is reported as -1 in the first slot and as the return value.
            if (user.TimeZones == 0 && (user.Group & 0xF0) == 0)
            {
                TZValue[0] = -1;
                return -1;
            }
            // Reverses SetUserTZValue. The third zone is the top 4 bits of TimeZones plus Group
            // bits 4-5 placed at bits 4-5. For example, TimeZones 0x1081 with Group 0xA0 gives 1,
            // 2 and 33.
            TZValue[0] = user.TimeZones & 0x3F;
            TZValue[1] = (user.TimeZones >> 6) & 0x3F;
            TZValue[2] = (user.TimeZones >> 12) + (((user.Group >> 4) & 0x3) << 4);
            // The return value counts the leading non-zero zones.
            if (TZValue[0] == 0)
                return 0;
            if (TZValue[1] == 0)
                return 1;
            if (TZValue[2] == 0)
                return 2;
            // A terminating zero is written only when all three zones are set, so the array must
            // then hold at least four entries.
            TZValue[3] = 0;
            return 3;
        }
        /// <summary>
        /// Establish connection with the access control device in the ethernet environment
        /// 在以太网环境中与门禁设备建立连接
        /// </summary>
        /// <param name="strIPAddress">the IP address of the device 设备的IP地址</param>
        /// <param name="Port">the port of device  设备的端口</param>
        public bool Connect_Net(string strIPAddress, int Port)
        {
            int resutl = 0;
            int machinenumber = 0;
            string strPlatform = "";
            // The chosen transport is stored in myInterface, and every later command goes through
            // it.
            Commpro Z_CommPro = new Commpro();
            myInterface = Z_CommPro;
            try
            {
                // An exception from Init is reported as -2. Otherwise m_LastError takes Init's
                // result, where 0 means success.
                resutl = myInterface.Init(strIPAddress, Port, new ReadCallBack(readcallback), m_CommKey, ConnTimeOutMS);
            }
            catch 
            {
                m_LastError = -2;
                return false;
            }
            m_LastError = resutl;
            if (resutl == 0)
            {
                // These are the timeouts and block size for this transport. The command wait ends
                // up at 8000 because it is set again below.
                this.WaitTimeForACommand = 4000;
                this.WaitTimeFor1KData = 4000;
                BlockSize = 65472;
                try
                {
                    WaitTimeForACommand = 8000;
                    Connected = true;
                    m_PINWidth = getIntOption("~PIN2Width", 5);
                    m_ExtendFmt = getIntOption("~ExtendFmt", 0) == 1;
                    MachineNumber = getIntOption("DeviceID", 1);
                    m_SupportWorkCode = getIntOption("WorkCode", 0);
                    strPlatform = ReadOption("~Platform");
                    // A platform string containing "TFT" switches Is_TFTMachine and NewSmsFormat
                    // on together, and any other platform switches both off.
                    if (strPlatform.Contains("TFT"))
                    {
                        Is_TFTMachine = 1;
                        NewSmsFormat = 1;
                    }
                    else
                    {
                        Is_TFTMachine = 0;
                        NewSmsFormat = 0;
                    }
                    InitCompatibleEnvirment();
                    // A machine number above 0 from this query leads to reading the table
                    // structure.
                    if (Z_IsNewFirmwareMachine(ref machinenumber) > 0)
                    {
                        m_IsNewFirmware = machinenumber;
                        Z_ReadTableStruct();
                    }
                    getLanguage();
                    // The firmware version must be read before getDeviceBaseInfo, which receives
                    // it. If that call fails, the link is closed and marked disconnected.
                    GetFirmwareVersion(1, ref version);
                    if (!getDeviceBaseInfo(version))
                    {
                        myInterface.Close();
                        Connected = false;
                        return false;
                    }
                    // With libusb_flag set, a different block size, 1K-data timeout and buffer
                    // length are applied.
                    if (libusb_flag == 1)
                    {
                        BlockSize = 0x9FB0;
                        WaitTimeFor1KData = 20000;
                        BufferLen = 512;
                    }
                    if (onConnected != null)
                        onConnected(this);
                    return true;
                }
                catch
                {
                    // An exception from any option read or setup step closes the interface and
                    // reports failure.
                    myInterface.Close();
                    return false;
                }
            }
            myInterface.Close();
            Connected = false;
            return false;
        }

        /// <summary>
        /// 在以太网环境中与门禁设备建立TCP连接
        /// </summary>
        /// <param name="strIPAddress">设备的IP地址</param>
        /// <param name="Port">设备的端口</param>
        public bool Connect_Net_Tcp(string strIPAddress, int Port)
        {
            int result = 0;
            int machinenumber = 0;
            String strPlatform = "";
            // Same option-reading sequence as Connect_Net, but with a 16384-byte block size and no
            // getDeviceBaseInfo check.
            commproTcp Z_CommPro = new commproTcp();
            myInterface = Z_CommPro;
            result = myInterface.Init(strIPAddress, Port, new ReadCallBack(readcallback), m_CommKey, ConnTimeOutMS);
            m_LastError = result;
            if (result == 0)
            {
                BlockSize = 16384;
                try
                {
                    WaitTimeForACommand = 8000;
                    Connected = true;
                    m_PINWidth = getIntOption("~PIN2Width", 5);
                    m_ExtendFmt = getIntOption("~ExtendFmt", 0) == 1;
                    MachineNumber = getIntOption("DeviceID", 1);
                    m_SupportWorkCode = getIntOption("WorkCode", 0);
                    GetFirmwareVersion(1, ref version);
                    InitCompatibleEnvirment();
                    // IsNewRTStru is set only when the version compares above this fixed string
                    // and the device is not flagged as TFT.
                    if (string.Compare(version, "AC Ver 6.60 Mar  9 2006") > 0 && Is_TFTMachine == 0)
                        IsNewRTStru = 1;
                    // ZKFPVersion becomes 9 when SecondCamera is blank or "NONE", and otherwise
                    // the option's integer value. A non-numeric value throws, which the catch
                    // below turns into a closed link and false.
                    string strZKFPVersion = ReadOption("SecondCamera");
                    if (strZKFPVersion.Trim() == "" || strZKFPVersion == "NONE")
                        EmKeyOptions.ZKFPVersion = 9;
                    else
                        EmKeyOptions.ZKFPVersion = int.Parse(strZKFPVersion);
                    WaitTimeFor1KData = 10000;
                    getLanguage();
                    if (onConnected != null)
                        onConnected(this);
                    return true;
                }
                catch
                {
                    myInterface.Close();
                    return false;
                }
            }
            myInterface.Close();
            Connected = false;
            return false;//如果连接失败就断开连接

        }


        /// <summary>
        /// Establish a connection with a serial device in serial mode
        /// 在串口方式中与设备建立连接
        /// </summary>
        public bool Connect_Com(string ComPort, int MachineNumber, int BaudRate)
        {
            // m_com is reset so that ConnectDevice does not take its early "already connected"
            // return.
            m_com = 0;
            BlockSize = 4096;
            commproCom Z_CommPro = new commproCom();
            myInterface = Z_CommPro;
            if (!ConnectDevice(ComPort, MachineNumber, BaudRate))
            {
                myInterface.Close();
                return false;
            }
            try
            {
                WaitTimeForACommand = 8000;
                Connected = true;
                m_PINWidth = getIntOption("~PIN2Width", 5);
                m_ExtendFmt = getIntOption("~ExtendFmt", 0) == 1;
                MachineNumber = getIntOption("DeviceID", 1);
                m_SupportWorkCode = getIntOption("WorkCode", 0);
                GetFirmwareVersion(1, ref version);
                InitCompatibleEnvirment();
                if (string.Compare(version, "AC Ver 6.60 Mar  9 2006") > 0 && Is_TFTMachine == 0)
                    IsNewRTStru = 1;
                string strZKFPVersion = ReadOption("SecondCamera");
                if (strZKFPVersion.Trim() == "" || strZKFPVersion == "NONE")
                    EmKeyOptions.ZKFPVersion = 9;
                else
                    EmKeyOptions.ZKFPVersion = int.Parse(strZKFPVersion);
                // The serial link gets the longest 1K-data timeout of the three connect paths.
                WaitTimeFor1KData = 80000;
                if (onConnected != null)
                    onConnected(this);
                return true;
            }
            catch
            {
                myInterface.Close();
                return false;
            }
        }


        /// <summary>
        /// Establish connection with the device
        /// 与设备建立连接
        /// </summary>
        /// <param name="dwMachineNumber">the device number 设备编号</param>
        public bool ConnectDevice(string comport, int dwMachineNumber , int BaudRate)
        {
            // Returns true at once, with m_LastError 1, when the serial link is already up.
            if (m_com != 0 && Connected)
            {
                m_LastError = 1;
                return true;
            }
            // Machine number 0 is treated as 1, and values above 255 are rejected with error 4.
            if (dwMachineNumber == 0)
                dwMachineNumber = 1;
            if (dwMachineNumber > 255)
            {
                m_LastError = 4;
                return false;
            }
            // Like the check above, only a serial link that is up to the same machine at the same
            // rate needs no new port.
            if (m_com != 0 && Connected && (m_MachineNumber == dwMachineNumber) && (BaudRate == m_BaudRate))
            {
                m_LastError = 1;
                return true;
            }
            if (!Connected)
                Disconnect();
            // The number and baud rate are stored before opening the port, then device
            // capabilities are read the same way as on the network path.
            m_MachineNumber = dwMachineNumber;
            m_BaudRate = BaudRate;
            if (!Z_Connect_COM(comport, dwMachineNumber, BaudRate, m_CommKey))
                return false;
            // The link is up: the reads below need Connected, and getDeviceBaseInfo needs the
            // firmware version, which a fresh instance has not read yet.
            Connected = true;
            GetFirmwareVersion(dwMachineNumber, ref version);
            int machinenumber = 0;
            if (Z_IsNewFirmwareMachine(ref machinenumber) > 0 )
            {
                m_IsNewFirmware = machinenumber;
                Z_ReadTableStruct();
            }
            InitCompatibleEnvirment();
            getDeviceBaseInfo(version);
            getLanguage();
            m_NeedRefresh = false;
            // 1 in m_LastError marks success on this path.
            m_LastError = 1;
            return true;
        }


        /// <summary>
        /// Through connected options to establish serial connection
        /// </summary>
        /// <param name="PortName">the com port no. 串口号</param>
        /// <param name="MachineNumber">the device number 设备编号</param>
        /// <param name="Baudrate">the Baud rate 波特率</param>
        /// <returns></returns>
        private bool Z_Connect_COM( string PortName , int MachineNumber , int Baudrate , int CommKey )
        {
            int result = 0;
            BlockSize = 4096;
            // Both timeouts scale inversely with the baud rate. At 115200 the command wait is 8000
            // and the 1K wait is 16000. At 9600 they are 96000 and 192000.
            if (Baudrate != 0)
            {
                result = myInterface.Init(PortName, Baudrate, new ReadCallBack(readcallback), CommKey, ConnTimeOutMS);
                this.WaitTimeForACommand = ((115200000 / Baudrate) * 8);
                this.WaitTimeFor1KData = ((115200000 / Baudrate) * 16);
            }
            if (result == 0)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Disconnect establishing connection with the device, and release system resources
        /// 断开与机具的连接，并释放系统资源
        /// </summary>
        public bool Disconnect()
        {
            if (Connected)
            {
                byte[] tmpbuff = null;
                int size = 0;
                // Command 1001 is sent before the transport is closed, and its result is not
                // checked.
                ushort Command = 1001;
                myInterface.SendCmd(ref Command, tmpbuff, size, 0, WaitTimeForACommand);
            }
            else
            {
                // With no connection, nothing is closed and the call returns false with error -1.
                m_LastError = -1;
                return false;
            }
            myInterface.Close();
            Connected = false;
            return true;
        }

        private int CalcThreshold(int percent)
        {
            // Maps a percentage to a threshold. Values over 50 give 70, 10 to 50 give value + 20
            // (10 gives 30), negatives give 0, and 0 to 9 give value × 3 (9 gives 27).
            if (percent > 50)
                return 70;
            else if (percent >= 10)
                return percent + 20;
            else if (percent < 0)
                return 0;
            else
                return percent * 3;
        }

        private int CalcNewThreshold(int threshold)
        {
            // Inverse of CalcThreshold. Values over 70 give 50, 30 to 70 give value − 20, and
            // below 30 give value / 3. Integer percentages from 0 to 50 round-trip exactly, for
            // example 27 back to 9.
            if (threshold > 70)
                return 50;
            else if (threshold >= 30)
                return threshold - 20;
            else if (threshold < 0)
                return 0;
            else
                return threshold / 3;
        }

        /// <summary>
        /// 解析消息
        /// </summary>
        /// <param name="buff">缓冲区</param>
        /// <param name="size">消息长度</param>
        /// <param name="att">消息结构</param>
        /// <returns></returns>
        private int UnpackAttLog(byte[] buff, int size, TAttLog att)
        {
            // The record starts at offset size, with a 16-bit PIN first. The third byte holds
            // verified in bits 3-4 and status in bits 5-7.
            att.PIN = (ushort)(BitConverter.ToUInt16(buff, size) & 0xffff);
            att.verified = (byte)((buff[size + 2] >> 3) & 3);
            att.status = (byte)((buff[size + 2] >> 5) & 7);
            // Bit 2 set means a 4-byte record. Its time is 10 bits, taken from the fourth byte
            // plus the low two bits of the third. For example, third byte 0x05 and fourth byte
            // 0x10 give 272.
            if ((buff[size + 2] & 4) != 0)
            {
                att.time_second = (uint)(buff[size + 3] + ((buff[size + 2] & 3) << 8));
                return 4;
            }
            // Otherwise the record is 8 bytes with a 32-bit time at offset 4. The return value is
            // the record's length in bytes.
            if ((size + 4) >= buff.Length)
                att.time_second = 0;
            else
                att.time_second = (uint)BitConverter.ToInt32(buff, size + 4);
            return 8; 
        }



    }//end of class CZEUEMNetClass

}
