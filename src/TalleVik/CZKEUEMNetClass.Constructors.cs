/*
 * Configures shortcut keys and state keys on terminals with new firmware, writes a short text
 * message to the terminal screen (also at a row and column, WriteLCD, and cleared, ClearLCD),
 * and clears the terminal's concept information. SetShortkey
 * checks its arguments and queries the device through Z_GetDeviceData, then writes the keyfunc,
 * statekey, statetimezone and comanyface records in that order through Z_SetDeviceData. It stops
 * at the first write that does not return 1. Every public method records its outcome in
 * m_LastError: 1 on success, and on failure the first error code met. Both screen and clear
 * commands need a live connection and go through myInterface.SendCmd, which treats a returned code
 * of 2000 as success. The constructor and static constructor set fixed sizes, limits, error codes
 * and lookup tables that the rest of the partial class reads.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace TalleVik
{
    public partial class CZKEUEMNetClass
    {
        /// <summary>
        /// Nine ints in the same field order as C's struct tm: seconds, minutes, hours, day of
        /// month, month, year, weekday, day of year and daylight-saving flag.
        /// </summary>
        private struct TmTime
        {
            public int tm_sec;
            public int tm_min;
            public int tm_hour;
            public int tm_mday;
            public int tm_mon;
            public int tm_year;
            public int tm_wday;
            public int tm_yday;
            public int tm_isdst;
        }

        /// <summary>
        /// Defines shortcut key ShortKeyID, which must be in 1..I_FunRS485, with ShortKeyFun in
        /// 0..3; fun 1 also creates a state key with weekly switch times, so it needs StateCode
        /// 0..255, a ShortKeyName of at most STATE_NAME_LEN + 2 (16) characters, and a non-blank
        /// StateAutoChangeTime. Returns false with m_LastError -100 on old firmware, 4 on bad
        /// arguments, a repeat-state code on a failed device check, or the first non-1 result of a
        /// device write. StateAutoChangeTime must not be null, because Trim is called on it.
        /// </summary>
        public bool SetShortkey(int dwMachineNumber, int ShortKeyID, string ShortKeyName, string FunctionName, int ShortKeyFun,
            int StateCode, string StateName, string Description, int StateAutoChange, string StateAutoChangeTime)
        {
            byte[] stateAutoTime = null;
            if (m_IsNewFirmware != 1)
            {
                m_LastError = -100;
                return false;
            }
            stateAutoTime = null;
            string timeZoneName = "";
            int monNormalCount = 0;
            int tueNormalCount = 0;
            int wedNormalCount = 0;
            int thuNormalCount = 0;
            int friNormalCount = 0;
            int satNormalCount = 0;
            int sunNormalCount = 0;
            string dataString = "";
            string dataDescriptionString = "";
            byte[] tmpOutByteBuffer = new byte[4096];
            // The range check runs before any device query, so a rejected call sends nothing to
            // the terminal.
            if ((ShortKeyID < 1) || (ShortKeyID > I_FunRS485) || ((ShortKeyFun < 0) || (ShortKeyFun > 3)))
            {
                m_LastError = 4;
                return false;
            }
            // The text must hold at least seven semicolon-separated integers, Monday to Sunday;
            // "0800;0800;0800;0800;0800;0960;0960" gives monNormalCount 800 and so on. With fewer
            // than seven parts, indexing throws IndexOutOfRangeException; a non-numeric part makes
            // int.Parse throw FormatException.
            if (StateAutoChangeTime.Trim() != "")
            {
                char[] chArray2 = new char[1];
                dataString = StateAutoChangeTime;
                chArray2[0] = ';';
                string[] strArray = dataString.Split(chArray2);
                monNormalCount = int.Parse(strArray[0]);
                tueNormalCount = int.Parse(strArray[1]);
                wedNormalCount = int.Parse(strArray[2]);
                thuNormalCount = int.Parse(strArray[3]);
                friNormalCount = int.Parse(strArray[4]);
                satNormalCount = int.Parse(strArray[5]);
                sunNormalCount = int.Parse(strArray[6]);
                // stateAutoTime is only checked for null later; it is set only here, so a blank
                // time string makes fun 1 fail the check below.
                stateAutoTime = Encoding.Default.GetBytes(StateAutoChangeTime);
            }
            if (ShortKeyFun == 1)
            {
                if ((((StateCode < 0) || (StateCode > 0xFF)) || (ShortKeyName.Length > (STATE_NAME_LEN + 2))) || (stateAutoTime == null))
                {
                    m_LastError = 4;
                    return false;
                }
            }
            if (ShortKeyFun == 1)
            {
                int rdLen;
                dataString = "key";
                dataDescriptionString = "funcname=" + FunctionName;
                // Reads the keyfunc record for FunctionName into the 4096-byte buffer. When the
                // device returns data and that data does not contain ShortKeyName, the call fails
                // with Z_ERROR_REPEATSTATEVALUE.
                rdLen = Z_GetDeviceData(ref tmpOutByteBuffer, 4096, "keyfunc", dataString, dataDescriptionString, "");
                if ((rdLen > 0) && (Encoding.Default.GetString(tmpOutByteBuffer).IndexOf(ShortKeyName) == -1))
                {
                    m_LastError = Z_ERROR_REPEATSTATEVALUE;
                    return false;
                }
                dataString = "funcname";
                dataDescriptionString = "statename=" + Description;
                // Looks up the function names whose state name equals Description; any reply is
                // then checked line by line below.
                rdLen = Z_GetDeviceData(ref tmpOutByteBuffer, 4096, "statekey", dataString, dataDescriptionString, "");
                if (rdLen > 0)
                {
                    string str4 = Encoding.ASCII.GetString(tmpOutByteBuffer);
                    string str5 = "";
                    str5 = str4.Replace("funcname\r\n", "");
                    // Removing "\n" and splitting on "\r" turns each "\r\n"-terminated line of the
                    // reply into one entry.
                    string s = str5.Replace("\n", "");
                    char[] chArray3 = new char[1];
                    char[] chArray4 = chArray3;
                    chArray3[0] = '\r';
                    string[] strArray2 = s.Split(chArray4);
                    for (int i = 0; i < strArray2.Length; i++)
                    {
                        string str6 = strArray2[i].Trim();
                        if (str6 == "")
                        {
                            // The first blank entry ends the scan, so entries after it are never
                            // checked.
                            break;
                        }
                        str5 = strArray2[i];
                        dataString = "key";
                        dataDescriptionString = "funcname=" + str5;
                        // Looks up the keyfunc record of each returned function name; a reply that
                        // lacks ShortKeyName fails with Z_ERROR_REPEATSTATDES.
                        rdLen = Z_GetDeviceData(ref tmpOutByteBuffer, 4096, "keyfunc", dataString, dataDescriptionString, "");
                        str4 = Encoding.ASCII.GetString(tmpOutByteBuffer);
                        if ((rdLen > 0) && !str4.Contains(ShortKeyName))
                        {
                            m_LastError = Z_ERROR_REPEATSTATDES;
                            return false;
                        }
                    }
                }
            }
            // Flag is 1 only for fun 0; funs 1, 2 and 3 all send 0.
            int tagValue = 0;
            if (ShortKeyFun == 0)
            {
                tagValue = 1;
            }
            else if (ShortKeyFun == 1)
            {
                tagValue = 0;
            }
            // Tab-separated key=value record; ID 3, key "F1", function "In", fun 1 gives
            // "keyid=3\tkey=F1\tfuncname=In\tflag=0".
            dataString = "keyid=" + ShortKeyID.ToString() + "\tkey=" + ShortKeyName + "\tfuncname=" + FunctionName + "\tflag=" + tagValue;
            m_LastError = Z_SetDeviceData("keyfunc", dataString, "");
            // When the keyfunc write fails, no state records are written and m_LastError keeps the
            // device's code.
            if (1 != m_LastError) return false;
            if (ShortKeyFun == 1)
            {
                int monNormalFlag;
                int tueNormalFlag;
                int wedNormalFlag;
                int thuNormalFlag;
                int friNormalFlag;
                int satNormalFlag;
                int sunNormalFlag;

                // A day gets flag 0 when its parsed value equals 0x960 and 1 otherwise; with the
                // example above, Monday to Friday get 1 and Saturday and Sunday get 0.
                monNormalFlag = (monNormalCount == 0x960) ? 0 : 1;
                tueNormalFlag = (tueNormalCount == 0x960) ? 0 : 1;
                wedNormalFlag = (wedNormalCount == 0x960) ? 0 : 1;
                thuNormalFlag = (thuNormalCount == 0x960) ? 0 : 1;
                friNormalFlag = (friNormalCount == 0x960) ? 0 : 1;
                satNormalFlag = (satNormalCount == 0x960) ? 0 : 1;
                sunNormalFlag = (sunNormalCount == 0x960) ? 0 : 1;
                // The StateAutoChange argument is replaced here by the OR of the seven day flags,
                // so it is 1 when any day has flag 1 and 0 only when all seven values equal 0x960.
                StateAutoChange = (((((monNormalFlag | tueNormalFlag) | wedNormalFlag) | thuNormalFlag) | friNormalFlag) | satNormalFlag) | sunNormalFlag;
                dataString = "statecode=" + StateCode.ToString() + "\tfuncname=" + StateName + "\tstatename=" + Description +
                    "\tautochange=" + StateAutoChange.ToString() + "\tmon=" + monNormalFlag.ToString() + "\ttue=" + tueNormalFlag.ToString() + "\twed=" + wedNormalFlag.ToString() + "\tthu=" + thuNormalFlag.ToString() + "\tfri=" + friNormalFlag.ToString() + "\tsat=" + satNormalFlag.ToString() + "\tsun=" + sunNormalFlag.ToString();
                // Writes the state key after the shortcut key. A failure here leaves the keyfunc
                // record as already written, because this method reverts no earlier write.
                m_LastError = Z_SetDeviceData("statekey", dataString, "");
                if (1 != m_LastError)
                {
                    return false;
                }
                DateTime now = DateTime.Now;
                // The time-zone record name is "TimeZone" followed by EncodeTime of the current
                // local time. The same name links the statetimezone record to the comanyface
                // record below.
                timeZoneName = "TimeZone" + EncodeTime(now).ToString();
                // D4 pads each day value to four digits, so 800 is sent as "0800"; values wider
                // than four digits are sent in full.
                dataString = "statetimezonename=" + timeZoneName + "\tmontime=" + monNormalCount.ToString("D4") + "\ttuetime=" + tueNormalCount.ToString("D4") + "\twedtime=" + wedNormalCount.ToString("D4") + "\tthutime=" + thuNormalCount.ToString("D4") + "\tfritime=" + friNormalCount.ToString("D4") + "\tsattime=" + satNormalCount.ToString("D4") + "\tsuntime=" + sunNormalCount.ToString("D4");
                m_LastError = Z_SetDeviceData("statetimezone", dataString, "");
                if (1 == m_LastError)
                {
                    dataString = "statetimezonename=" + timeZoneName + "\tfuncname=" + StateName;
                    // The last of the four writes links the time-zone name to StateName; the
                    // method's result is its result.
                    m_LastError = Z_SetDeviceData("comanyface", dataString, "");
                    return (1 == m_LastError);
                }
                return false;
            }
            // Reached only for funs other than 1, where m_LastError still holds the keyfunc
            // result.
            return (1 == m_LastError);
        }

        /// <summary>
        /// Shows content on the terminal screen. Blank or whitespace-only text returns false
        /// without changing m_LastError; not connected sets -1; otherwise m_LastError takes
        /// Z_WriteTFT's result and true means 1.
        /// </summary>
        public bool CustomWriteTFT(string content)
        {
            byte[] content_byte = new byte[100];
            if (content.Trim() == "")
            {
                return false;
            }
            else
            {
                byte[] contentBytes = System.Text.Encoding.Default.GetBytes(content);
                // Encoding.Default is the system ANSI code page here. Bytes beyond 100 are
                // dropped, and shorter text leaves the rest of the 100-byte array zero.
                System.Array.Copy(contentBytes, content_byte, Math.Min(contentBytes.Length, content_byte.Length));
                if (!Connected)
                {
                    m_LastError = -1;
                    return false;
                }
                m_LastError = Z_WriteTFT(ref content_byte);
                if (m_LastError == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Writes text on the terminal screen at a row and column through the screen-message
        /// command (3000), which carries text only: the row goes before it as line breaks and the
        /// column as spaces. m_LastError as for CustomWriteTFT.
        /// </summary>
        public bool WriteLCD(int Row, int Col, string Text)
        {
            return CustomWriteTFT(new string('\n', Row) + new string(' ', Col) + Text);
        }

        /// <summary>
        /// Clears what the screen-message command wrote (3038, as CustomClearConceptInfo).
        /// </summary>
        public bool ClearLCD()
        {
            return CustomClearConceptInfo();
        }

        /// <summary>
        /// Builds a 100-byte packet: a 4-byte length in the machine's byte order, then the text
        /// bytes. It sends command 3000 and returns 1 when the reply code is 2000, -2 for any other
        /// reply, and -1 when not connected.
        /// </summary>
        private int Z_WriteTFT(ref byte[] content)
        {
            byte[] sendBuffer = new byte[100];

            int contentLen = content.Length;
            if (!Connected)
            {
                return -1;
            }
            // The length is the encoded byte count of the decoded text once zero bytes are removed,
            // capped at 96 so that the length prefix and text fit in 100 bytes. For "Hello" the
            // packet starts 05 00 00 00, then the five text bytes, and 9 bytes are sent.
            contentLen = System.Text.Encoding.Default.GetByteCount(System.Text.Encoding.Default.GetString(content).Replace("\0", ""));
            if (contentLen > sendBuffer.Length - 4)
            {
                contentLen = sendBuffer.Length - 4;
            }
            System.Array.Copy(System.BitConverter.GetBytes(contentLen), sendBuffer, 4);
            System.Array.Copy(content, 0, sendBuffer, 4, contentLen);
            contentLen += 4;
            // Carries command 3000 into SendCmd, which overwrites it with the device's reply code.
            ushort pdwResultCode = 3000;
            int ret = myInterface.SendCmd(ref pdwResultCode, sendBuffer, 100, contentLen, this.WaitTimeForACommand);
            if (pdwResultCode != CMD_ACK_OK)
            {
                return -2;
            }
            return 1;
        }

        /// <summary>
        /// Public entry point for clearing the concept information; m_LastError is set by the
        /// private call.
        /// </summary>
        public bool CustomClearConceptInfo()
        {
            return Z_SSR_CustomClearConceptInfo();
        }

        /// <summary>
        /// Sends command 3038 with an empty FILE_ATTRIBUTE_NORMAL-byte buffer and a payload length
        /// of 0. It allows 3000 plus WaitTimeForACommand for the reply and sets m_LastError to 1 on
        /// reply 2000, -2 on any other reply, and -1 when not connected.
        /// </summary>
        private bool Z_SSR_CustomClearConceptInfo()
        {
            if (!this.Connected)
            {
                m_LastError = -1;
                return false;
            }
            ushort outCmd = 3038;
            byte[] sendBuffer = new byte[FILE_ATTRIBUTE_NORMAL];
            int ret = myInterface.SendCmd(ref outCmd, sendBuffer, FILE_ATTRIBUTE_NORMAL, 0, 3000 + this.WaitTimeForACommand);
            if (outCmd != CMD_ACK_OK)
            {
                this.m_LastError = -2;
                return false;
            }
            this.m_LastError = 1;
            return true;
        }

        /// <summary>
        /// User record with fixed-length inline arrays when marshalled: 5-byte password, 8-byte
        /// name and 5-byte card. The constructor allocates each array at its SizeConst length, so
        /// marshalling never meets an array of the wrong size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public class TUser
        {
            public ushort PIN;
            public byte Privillege;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] Password;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] Name;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] Card;
            public byte Group;
            public ushort TimeZones;
            public uint PIN2;

            public TUser()
            {
                Password = new byte[5];
                Name = new byte[8];
                Card = new byte[5];
            }
        }

        /// <summary>
        /// Wider user record: 8-byte password, 24-byte name, 4-byte card, four ushort time zones
        /// and a 24-byte PIN2. The constructor allocates each array at its SizeConst length.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public class SSR_TUser
        {
            public ushort PIN;
            public byte Privillege;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] Password;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
            public byte[] Name;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Card;
            public byte Group;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public ushort[] TimeZones;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
            public byte[] PIN2;

            public SSR_TUser()
            {
                Password = new byte[8];
                Name = new byte[24];
                Card = new byte[4];
                TimeZones = new ushort[4];
                PIN2 = new byte[24];
            }
        }

        /// <summary>
        /// Callback signatures for terminal events; each takes the sender object first and then
        /// event-specific positional values.
        /// </summary>
        public delegate void OnAlarmEvent(object p0, _IZKEMEvents_OnAlarmEvent p1);
        public delegate void OnAttTransactionEvent(object p0, uint p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8, int p9, int p10);
        public delegate void OnAttTransactionExEvent(object p0, uint p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8, int p9, int p10, int p11);
        public delegate void OnConnectedEvent(object p0);
        public delegate void OnDeleteTemplateEvent(object p0, uint p1, int p2);
        public delegate void OnDisConnectedEvent(object p0);
        public delegate void OnDoorEvent(object p0, _IZKEMEvents_OnDoorEvent p1);
        public delegate void OnEmptyCardEvent(object p0, _IZKEMEvents_OnEmptyCardEvent p1);
        public delegate void OnEnrollFingerEvent(object p0, uint p1, int p2, int p3, int p4, byte[] p5);
        public delegate void OnEnrollFingerExEvent(object p0, string p1, int p2, int p3, int p4, byte[] p5);
        public delegate void OnEnterMenuEvent(object p0, string p1);
        public delegate void OnEventNumEvent(object p0, int p1);
        public delegate void OnFingerEvent(object p0);
        public delegate void OnFingerFeatureEvent(object p0, _IZKEMEvents_OnFingerFeatureEvent p1);
        public delegate void OnHIDNumEvent(object p0, _IZKEMEvents_OnHIDNumEvent p1);
        public delegate void OnIsInvalidUserEvent(object p0, uint p1, byte[] p2);
        public delegate void OnJobCostingTransactionExEvent(object p0, uint p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8, int p9, int p10, string p11, string p12, int p13, int p14, int p15);
        public delegate void OnKeyPressEvent(object p0, _IZKEMEvents_OnKeyPressEvent p1);
        public delegate void OnNewUserEvent(object p0, uint p1, byte[] p2, byte[] p3, byte[] p4);
        public delegate void OnVerifyEvent(object p0, int p1, int p2);
        public delegate void OnWriteCardEvent(object p0, _IZKEMEvents_OnWriteCardEvent p1);

        /// <summary>
        /// Sets the instance defaults that other methods read, such as buffer sizes, limits, error
        /// codes, language codes and option names. proStruct is allocated after
        /// TABLE_STRUCTURE_DATA_LEN is set, so it gets 0x1000 bytes; moving the two lines apart
        /// would change its size.
        /// </summary>
        public CZKEUEMNetClass()
        {
            this.m_BASE64 = 1;
            this.m_TZs = new int[5];
            this.m_CardNumber = new byte[8];
            this.m_CommPort = 1;
            this.m_MachineNumber = 1;
            this.m_BaudRate = 0x1c200;
            this.m_comport = "";
            this.MAX_PIN2_LEN = 0x18;
            this.monname = new string[] { 
                "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec"
             };
            this.SDKBULIDVER_NAME = "SDKBuild";
            this.SDKBULIDVER_VALUE = "1";
            this.MAXVALIDTMPSIZE = 0x256;
            this.PARAMETERCODE_COMPATOLDFIRMWARE = 1;
            this.MIN_BATCH_COUNT = 100;
            this.MAX_WORKCODE_LEN_NEW = 0x18;
            this.BROADCAST_PORT = 0xffff;
            this.TABLE_STRUCTURE_DATA_LEN = 0x1000;
            this.proStruct = new byte[this.TABLE_STRUCTURE_DATA_LEN];
            this.TABLESTRUCT_PULL = 1;
            this.TABLESTRUCT_COMPATIABLE = 2;
            this.ROW_DATA_LEN = 0x8000;
            this.DATA_BUFFER_SIZE = 0x1000000;
            this.Z_ERROR_NEWMODE = -199;
            this.Z_ERROR_DEVBUSY = -201;
            this.Z_ERROR_NOTABLE_STRUCT = -15100;
            this.Z_ERROR_NOFIELD_INSTRUCT = -15101;
            this.Z_ERROR_FIELD_DIFFER = -15102;
            this.Z_ERROR_FIELDORDER_DIFFER = -15103;
            this.Z_ERROR_NO_MEM = -15104;
            this.Z_ERROR_DATA_ERROR = -15105;
            this.Z_ERROR_BUFFER_OVER = -15106;
            this.Z_ERROR_INVALID_OPTIONS = -15108;
            this.Z_ERROR_DATA_TABLEID_ERROR = -15113;
            this.Z_ERROR_DATA_FIELD_COUNT_ERROR = -15114;
            this.Z_ERROR_DATA_FIELD_COUNT_VARIANCE = -15115;
            // These two codes are the ones SetShortkey returns for a failed shortcut key check and
            // a failed state description check.
            this.Z_ERROR_REPEATSTATEVALUE = -15001;
            this.Z_ERROR_REPEATSTATDES = -15002;
            this.EmKeyOptions = new TEmKeyOptions();
            this.LanguageTraditionalChinese = 'T';
            this.LanguageSimplifiedChinese = 'S';
            this.LanguageEnglish = 'E';
            this.LanguageThailand = 'L';
            this.LanguageIndonesian = 'I';
            this.LanguageJapanese = 'J';
            this.LanguageKorean = 'K';
            this.LanguageMalaysia = 'M';
            this.LanguageMongolia = 'm';
            this.LanguageVietnamese = 'V';
            this.LanguageTurkish = 't';
            this.LanguageSpa = 'a';
            this.LanguageLatinSpa = 'e';
            this.LanguageSpaHit = 'b';
            this.LanguageArab = 'B';
            this.LanguageHebRew = 'H';
            this.LanguagePers = 'A';
            this.LanguageFra = 'F';
            this.LanguageCze = 'C';
            this.LanguageRus = 'R';
            this.LanguageIta = 'i';
            this.LanguageGer = 'G';
            this.LanguageNel = 'D';
            this.LanguagePor = 'P';
            this.LanguageSol = 'Y';
            this.LanguageGre = 'g';
            this.LanguagePol = 'p';
            this.LanguageMayar = 'h';
            this.LanguageFinnish = 'f';
            this.LanguageDansk = 'd';
            this.LanguageSwedish = 'W';
            this.LINE_SIZE = 0x40;
            this.MAXLINEC = 0x400;
            this.MAXFILELINE = 0x800;
            this.ENVENT_CardNumver = new byte[8];
            this.MINHOLIDAYNO = 0x18;
            this.NEWMINHOLIDAYNO = 0x63;
            this.HTZ_END = 1;
            this.HTZ_DAY = 1;
            this.HTZID = 0x67;
            this.MAXCOMBNO = 10;
            this.MAXGROUPNO = 0x63;
            this.MAXTZNO = 50;
            this.FACE_BUF_LEN = 0x20000;
            this.RTLOGSIZE = 14;
            this.TFTRTLOGSIZE = 0x24;
            this.DataBuffer = new byte[0x2000];
            this.ZKFPV10_FINGER_INDEX = 15;
            this.TMP_BUF_LEN = 0x8000;
            this.MAX_BARCODE_NAME_LEN = 0x18;
            // SetShortkey accepts key names up to this value plus 2 characters.
            this.STATE_NAME_LEN = 14;
            this.tuser = new TUser();
            this.tssr_user = new SSR_TUser();
            this.HEXCHAR = "0123456789ABCDEF".ToCharArray();
            // The standard Base64 alphabet in its usual order; Base64Mask entry n is (1 << n) - 1
            // for n from 0 to 8, so entry 3 is 7.
            this.Base64Alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";
            this.Base64Mask = new int[] { 
                0, 1, 3, 7, 15, 0x1f, 0x3f, 0x7f, 0xff
             };
            // Eighty option names in a fixed order, eight rows of ten.
            this.OptionStrs = new string[] { 
                "DeviceID", "NewLng", "UserNum", "FingerNum", "AttLogNum", "PassWord", "IPAddress", "NetMask", "GATEIPAddress", "ZKFPVersion", 
                "", "NetworkOn", "RS232On", "RS485On", "VoiceOn", "MSpeed", "IdlePower", "AutoPowerOff", "AutoPowerOn", "AutoPowerSuspend", 
                "AutoAlarm1", "MThreshold", "EThreshold", "VThreshold", "ShowScore", "UnlockPerson", "OnlyPINCard", "HiSpeedNet", "MustEnroll", "TOState", 
                "TOPin", "TOMenu", "DtFmt", "Must1To1", "AutoAlarm2", "AutoAlarm3", "AutoAlarm4", "AutoAlarm5", "AutoAlarm6", "AS1", 
                "AS2", "AS3", "AS4", "AS5", "AS6", "AS7", "AS8", "AS9", "AS10", "AS11", 
                "AS12", "AS13", "AS14", "AS15", "AS16", "WGFailedID", "WGDuressID", "WGSiteCode", "WGPulseWidth", "WGPulseInterval", 
                "~RFSStart", "~RFSLen", "~RFFPC", "CardKey", "~ShowState", "ControlOn", "ControlStartTime", "ControlMinute", "TCPPort", "UDPPort", 
                "~ZKFPVersion", "ZKFaceVersion", "~ZKFVVersion", "FaceFunOn", "~PIN2Width", "IsSupportABCPin", "IMEFunOn", "isSupportAlarmExt", "~DCTZ", "~DOTZ"
             };
            this.ConnTimeOutMS = 0x1f40;
            this.userBufferPos = 4;
        }

        /// <summary>
        /// Builds the shared lookup table map and sets CAP_SIZE once, before first use of the type,
        /// so every instance reads the same values.
        /// </summary>
        static CZKEUEMNetClass()
        {
            map = new int[] { 
                0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xfd, 0xff, 0xff, 0xfd, 0xff, 0xff, 
                0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                0xfd, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0x3e, 0xff, 0xff, 0xff, 0x3f, 
                0x34, 0x35, 0x36, 0x37, 0x38, 0x39, 0x3a, 0x3b, 60, 0x3d, 0xff, 0xff, 0xff, 0xfe, 0xff, 0xff, 
                0xff, 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 
                15, 0x10, 0x11, 0x12, 0x13, 0x14, 0x15, 0x16, 0x17, 0x18, 0x19, 0xff, 0xff, 0xff, 0xff, 0xff, 
                0xff, 0x1a, 0x1b, 0x1c, 0x1d, 30, 0x1f, 0x20, 0x21, 0x22, 0x23, 0x24, 0x25, 0x26, 0x27, 40, 
                0x29, 0x2a, 0x2b, 0x2c, 0x2d, 0x2e, 0x2f, 0x30, 0x31, 50, 0x33, 0xff, 0xff, 0xff, 0xff, 0xff, 
                0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 
                0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff
             };
            CAP_SIZE = 0x100;
        }
    }
}
