/*
 * Wraps terminal commands and system options for the connected device: traffic counters are read
 * or cleared, daylight-saving rules are packed into integers and stored as three string options,
 * the operation log is cleared, and enrolled users are looked up by PIN or enumerated one record
 * at a time. Every device call needs Connected to be true and reports its status through
 * m_LastError or its return value. The user methods share UserBuffer, UserSize and the cursor
 * cUserBuffer: Z_ReadUserInfo fills the buffer on first use, and enumeration moves cUserBuffer
 * forward one fixed-size record per call. A record's privilege byte is mapped to a public level in
 * one of two ways, chosen by bNewFirmware or m_IsNewFirmware.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace TalleVik
{
    public partial class CZKEUEMNetClass
    {
        #region Z_ApiFunction

        #region Data Stream Functions

        /// <summary>
        /// Reads both counters as raw integers, then converts each to a string with GetByteType. A
        /// failure at any step clears both Rx and Tx to empty strings and returns false, so a
        /// caller never gets one counter without the other.
        /// </summary>
        public bool ReadRxAndTx(ref string Rx, ref string Tx)
        {
            int ParamAck = 0;
            int ParamCount = 0;

            if (Z_ReadRxAndTx(ref ParamAck, ref ParamCount))
            {
                if (!GetByteType(ParamAck, ref Rx))
                {
                    Rx = "";
                    Tx = "";
                    return false;
                }
                if (GetByteType(ParamCount, ref Tx))
                {
                    return true;
                }
                else
                {
                    Rx = "";
                    Tx = "";
                    return false;
                }
            }
            else
            {
                Rx = "";
                Tx = "";
                return false;
            }
        }

        /// <summary>
        /// Sends command code 1511 with no payload. Ack carries the command out and the reply code
        /// back, and only a reply of 2000 counts as success. m_LastError becomes -1 when no
        /// connection is open and -2 on any other reply.
        /// </summary>
        public bool Z_ClearRxAndTx()
        {
            ushort Ack = 1511;

            if (Connected == false)
            {
                m_LastError = -1;
                return false;
            }
            myInterface.SendCmd(ref Ack, null, 0, 0, WaitTimeForACommand); //Clear Rx And Tx counters

            if (Ack != CMD_ACK_OK)
            {
                m_LastError = -2;
                return false;
            }
            return true;
        }

        /// <summary>
        /// dwMachineNumber is accepted but not used. The result is that of Z_ClearRxAndTx, which
        /// leaves its m_LastError in place on failure.
        /// </summary>
        public bool ClearRxAndTx(int dwMachineNumber)
        {
            if (!Z_ClearRxAndTx())
                return false;

            bool bRes = true;

            return bRes;
        }

        #endregion

        #region SetDaylight GetDaylight

        /// <summary>
        /// Packs begin and end into one int each: month in the top byte, day shifted left by
        /// I_FunVoice, hour in bits 8-15 and minute in the low byte. For example, month 3, hour 2,
        /// minute 30 give 50331648 + 512 + 30 before the day bits are added. The three options are
        /// written in order, and the method stops at the first failed write, leaving earlier
        /// options already stored.
        /// </summary>
        public bool SetDaylight(int dwMachineNumber, int Support, System.DateTime BeginTime, System.DateTime EndTime)
        {
            int Begin = 0, End = 0;
            int mon = 0, day = 0, hour = 0, min = 0;
            byte[] pValue = null;
            byte[] Item = null;
            string temptime = "";
            string temp = "";

            // When Support is zero, Begin and End stay 0, so both time options are sent as the
            // string "0".
            if (Support != 0)
            {
                mon = BeginTime.Month;
                day = BeginTime.Day;
                hour = BeginTime.Hour;
                min = BeginTime.Minute;

                Begin = ((mon & 0xFF) << 24) | ((day & 0xFF) << I_FunVoice) | ((hour & 0xFF) << 8) | (min & 0xFF);
                mon = EndTime.Month;
                day = EndTime.Day;
                hour = EndTime.Hour;
                min = EndTime.Minute;

                End = ((mon & 0xFF) << 24) | ((day & 0xFF) << I_FunVoice) | ((hour & 0xFF) << 8) | (min & 0xFF);
            }

            temp = (Support != 0) ? "1" : "0";
            // Keys and values are sent as byte arrays sized by character count. Digits and these
            // ASCII keys encode to one byte each under Encoding.Default, so each copy fills its
            // array exactly.
            pValue = new byte[temp.Length];
            System.Text.Encoding encoding = System.Text.Encoding.Default;
            System.Array.Copy(encoding.GetBytes(temp), pValue, temp.Length);

            temptime = "DaylightSavingTimeOn";
            Item = new byte[temptime.Length];
            System.Array.Copy(System.Text.Encoding.Default.GetBytes(temptime), Item, temptime.Length);

            if (!Z_SetSysOption(Item, pValue))
            {
                return false;
            }

            temp = Begin.ToString();
            pValue = new byte[temp.Length];
            System.Array.Copy(System.Text.Encoding.Default.GetBytes(temp), pValue, temp.Length);

            temptime = "DaylightSavingTime";
            Item = new byte[temptime.Length];
            System.Array.Copy(System.Text.Encoding.Default.GetBytes(temptime), Item, temptime.Length);

            if (!Z_SetSysOption(Item, pValue))
            {
                return false;
            }

            temp = End.ToString();
            pValue = new byte[temp.Length];
            System.Array.Copy(System.Text.Encoding.Default.GetBytes(temp), pValue, temp.Length);

            temptime = "StandardTime";
            Item = new byte[temptime.Length];
            System.Array.Copy(System.Text.Encoding.Default.GetBytes(temptime), Item, temptime.Length);

            if (!Z_SetSysOption(Item, pValue))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks the date parts only when DSTEnabled is true. Any rejected value returns false
        /// before anything is sent to the device.
        /// </summary>
        public bool SetDaylightEx(int dwMachineNumber, bool DSTEnabled,
           int BeginTimeMonth, int BeginTimeDay, int BeginTimeHour, int BeginTimeMin,
           int EndTimeMonth, int EndTimeDay, int EndTimeHour, int EndTimeMin)
        {
            // February is capped at day 29. Every other month accepts days 1 to 31 through the
            // range check below, so a value such as April 31 passes.
            if ((DSTEnabled) && (BeginTimeMonth == 2) && (BeginTimeDay > 29))
            {
                return false;
            }
            if ((DSTEnabled) && (EndTimeMonth == 2) && (EndTimeDay > 29))
            {
                return false;
            }

            int Begin = 0, End = 0;
            byte[] pValue = null;
            byte[] Item = null;
            string strTmp = "";

            string temp = "";

            // Hours are bounded by I_MThreshold and minutes by 59. A zero month or day fails,
            // while a zero hour or minute is allowed.
            if ((DSTEnabled)
                && ((BeginTimeMonth <= 0) || (BeginTimeDay <= 0) || (BeginTimeHour < 0) || (BeginTimeMin < 0)
                || (EndTimeMonth <= 0) || (EndTimeDay <= 0) || (EndTimeHour < 0) || (EndTimeMin < 0)
                || (BeginTimeMonth > 12) || (BeginTimeDay > 31) || (BeginTimeHour > I_MThreshold) || (BeginTimeMin > 59)
                || (EndTimeMonth > 12) || (EndTimeDay > 31) || (EndTimeHour > I_MThreshold) || (EndTimeMin > 59)))
            {
                return false;
            }
            if (DSTEnabled)
            {
                Begin = ((BeginTimeMonth & 0xFF) << 24) | ((BeginTimeDay & 0xFF) << I_FunVoice)
                   | ((BeginTimeHour & 0xFF) << 8) | (BeginTimeMin & 0xFF);

                End = ((EndTimeMonth & 0xFF) << 24) | ((EndTimeDay & 0xFF) << I_FunVoice)
                   | ((EndTimeHour & 0xFF) << 8) | (EndTimeMin & 0xFF);

                temp = "1";
            }
            else
            {
                temp = "0";
            }
            pValue = new byte[temp.Length];
            System.Array.Copy(System.Text.Encoding.Default.GetBytes(temp), pValue, temp.Length);

            strTmp = "DaylightSavingTimeOn";
            Item = new byte[strTmp.Length];
            System.Array.Copy(System.Text.Encoding.Default.GetBytes(strTmp), Item, strTmp.Length);

            // The options are written in the order flag, start, end. A failure at any step returns
            // false with earlier options already changed and without calling Z_RefreshData.
            if (!Z_SetSysOption(Item, pValue))
            {
                return false;
            }

            temp = Begin.ToString();
            pValue = new byte[temp.Length];
            System.Array.Copy(System.Text.Encoding.Default.GetBytes(temp), pValue, temp.Length);

            strTmp = "DaylightSavingTime";
            Item = new byte[strTmp.Length];
            System.Array.Copy(System.Text.Encoding.Default.GetBytes(strTmp), Item, strTmp.Length);

            if (!Z_SetSysOption(Item, pValue))
            {
                return false;
            }

            temp = End.ToString();
            pValue = new byte[temp.Length];
            System.Array.Copy(System.Text.Encoding.Default.GetBytes(temp), pValue, temp.Length);

            strTmp = "StandardTime";
            Item = new byte[strTmp.Length];
            System.Array.Copy(System.Text.Encoding.Default.GetBytes(strTmp), Item, strTmp.Length);

            if (!Z_SetSysOption(Item, pValue))
            {
                return false;
            }

            // Runs only after all three writes succeed. Its result is not checked, so the method
            // reports true once the options are stored.
            Z_RefreshData();

            return true;
        }


        /// <summary>
        /// Reads the three options and unpacks start and end into text of the form "2000-MM-DD
        /// HH:mm:00". The year is always 2000 because only month, day, hour and minute are stored.
        /// </summary>
        public bool GetDaylight(int dwMachineNumber, ref int Support, ref string BeginTime, ref string EndTime)
        {
            int Begin = 0, End = 0;
            int mon = 0, day = 0, hour = 0, min = 0;
            string varBegin = "";
            string varEnd = "";
            string varTmpInt = "";
            string strTmp = "";
            byte[] Item = null;

            strTmp = "DaylightSavingTimeOn";
            Item = new byte[strTmp.Length];
            System.Array.Copy(System.Text.Encoding.Default.GetBytes(strTmp), Item, strTmp.Length);

            if (!Z_GetSysOption(Item, ref varTmpInt))
            {
                return false;
            }

            // Convert.ToInt32 throws FormatException on non-numeric text such as an empty string.
            // Support is set before the later reads, so it can change even when the method then
            // returns false.
            Support = System.Convert.ToInt32(varTmpInt);

            strTmp = "DaylightSavingTime";
            Item = new byte[strTmp.Length];
            System.Array.Copy(System.Text.Encoding.Default.GetBytes(strTmp), Item, strTmp.Length);

            if (!Z_GetSysOption(Item, ref varBegin))
            {
                return false;
            }

            Begin = System.Convert.ToInt32(varBegin);
            // Unpacking mirrors the packing in SetDaylight. For 50331648 + 512 + 30, the low byte
            // gives minute 30, the next byte hour 2 and the top byte month 3, and the day comes
            // from the byte at I_FunVoice.
            min = Begin & 0xFF;
            hour = (Begin >> 8) & 0xFF;
            day = (Begin >> I_FunVoice) & 0xFF;
            mon = (Begin >> 24) & 0xFF;

            // A zero month means no usable start is stored, so the method fails here and leaves
            // EndTime unchanged.
            if (mon == 0)
            {
                return false;
            }

            BeginTime = "2000-" + mon.ToString("D2") + "-" + day.ToString("D2") + " " + hour.ToString("D2") + ":"
               + min.ToString("D2") + ":00";

            strTmp = "StandardTime";
            Item = new byte[strTmp.Length];
            System.Array.Copy(System.Text.Encoding.Default.GetBytes(strTmp), Item, strTmp.Length);

            if (!Z_GetSysOption(Item, ref varEnd))
            {
                return false;
            }

            End = System.Convert.ToInt32(varEnd);
            min = End & 0xFF;
            hour = (End >> 8) & 0xFF;
            day = (End >> I_FunVoice) & 0xFF;
            mon = (End >> 24) & 0xFF;

            if (mon == 0)
            {
                return false;
            }

            EndTime = "2000-" + mon.ToString("D2") + "-" + day.ToString("D2") + " " + hour.ToString("D2") + ":"
               + min.ToString("D2") + ":00";

            return true;
        }

        /// <summary>
        /// Unlike GetDaylight, this returns the raw unpacked fields with no zero-month check. A
        /// stored "0" therefore gives all-zero start and end parts and a true result.
        /// </summary>
        public bool GetDaylightEx(int dwMachineNumber, ref bool EnableDST,
           ref int BeginTimeMonth, ref int BeginTimeDay, ref int BeginTimeHour, ref int BeginTimeMin,
           ref int EndTimeMonth, ref int EndTimeDay, ref int EndTimeHour, ref int EndTimeMin)
        {
            int Begin = 0, End = 0;
            string varTmpInt = "";
            string strTmp = "";
            byte[] Item = null;

            strTmp = "DaylightSavingTimeOn";
            Item = new byte[strTmp.Length];
            System.Array.Copy(System.Text.Encoding.Default.GetBytes(strTmp), Item, strTmp.Length);

            if (!Z_GetSysOption(Item, ref varTmpInt))
            {
                return false;
            }

            // Any nonzero flag, not just 1, counts as enabled.
            if (System.Convert.ToInt32(varTmpInt) == 0)
            {
                EnableDST = false;
            }
            else
            {
                EnableDST = true;
            }

            // This key string is encoded byte for byte like the literal keys. varTmpInt is reused
            // for each read, so it holds only the latest value.
            string temptime = f.bw();
            Item = new byte[temptime.Length];
            System.Array.Copy(System.Text.Encoding.Default.GetBytes(temptime), Item, temptime.Length);

            if (!Z_GetSysOption(Item, ref varTmpInt))
            {
                return false;
            }

            Begin = System.Convert.ToInt32(varTmpInt);
            BeginTimeMin = Begin & 0xFF;
            BeginTimeHour = (Begin >> 8) & 0xFF;
            BeginTimeDay = (Begin >> I_FunVoice) & 0xFF;
            BeginTimeMonth = (Begin >> 24) & 0xFF;

            temptime = f.bv();
            Item = new byte[temptime.Length];
            System.Array.Copy(System.Text.Encoding.Default.GetBytes(temptime), Item, temptime.Length);

            if (!Z_GetSysOption(Item, ref varTmpInt))
            {
                return false;
            }

            End = System.Convert.ToInt32(varTmpInt);
            EndTimeMin = End & 0xFF;
            EndTimeHour = (End >> 8) & 0xFF;
            EndTimeDay = (End >> I_FunVoice) & 0xFF;
            EndTimeMonth = (End >> 24) & 0xFF;

            return true;
        }

        #endregion

        #region Time Management Functions

        /// <summary>
        /// Sends command code 33 with no payload and waits 2000 longer than WaitTimeForACommand for
        /// the reply. Reply code 2000 sets m_LastError to 1 and returns true; no connection gives
        /// -1 and any other reply gives -2.
        /// </summary>
        private bool Z_ClearOpLogData()
        {
            ushort Ack = 33;

            if (Connected == false)
            {
                m_LastError = -1;
                return false;
            }
            int Result = myInterface.SendCmd(ref Ack, null, 0, 0, 2000 + WaitTimeForACommand);

            if (Ack == CMD_ACK_OK)
            {
                m_LastError = 1;
                return true;
            }
            else
            {
                m_LastError = -2;
                return false;
            }
        }

        /// <summary>
        /// dwMachineNumber is ignored, and the result is that of Z_ClearOpLogData.
        /// </summary>
        public bool ClearSLog(long dwMachineNumber)
        {
            bool bRes = true;
            if (!Z_ClearOpLogData())
                return false;
            return bRes;
        }
        #endregion

        #endregion

        #region SSR Functions

        /// <summary>
        /// Returns a status code: -1 when not connected, -2 when the user list cannot be loaded, 0
        /// when no record matches TargetPIN, and 1 after the outputs are filled. The list is read
        /// from the device only when UserSize is 0 or UserBuffer is null, so later lookups reuse
        /// the cached buffer.
        /// </summary>
        private int SSR_Z_QueryUserInfo(byte[] TargetPIN, byte[] PIN2, ref int Privilege, ref int ActualEnable,
            byte[] Password, byte[] Card, ref int Group, int[] TZs, ref int SSR_PIN)
        {
            SSR_TUser SSRUser;

            if (!Connected) return -1;
            if (this.UserSize == 0 || this.UserBuffer == null)
            {
                if (!Z_ReadUserInfo()) return -2;
            }

            // A null result from SSR_SearchPIN2 means no match and leaves every output unchanged.
            SSRUser = SSR_SearchPIN2(UserBuffer, UserSize, TargetPIN);

            if (SSRUser == null)
                return 0;  //no data given PIN

            // The record's 24 name bytes go into the PIN2 buffer with a zero at index 24, so a
            // non-null PIN2 must hold at least 25 bytes.
            if (PIN2 != null)
            {
                Array.Copy(SSRUser.Name, PIN2, 24);
                PIN2[24] = 0;
            }
            SSR_PIN = SSRUser.PIN;

            // New firmware stores exact codes: 14 maps to 3, 10 to 4, 8 to 2, 4 to 1, and 0 or 1
            // to 0. Any other code passes through unchanged.
            if (bNewFirmware || m_IsNewFirmware > 0)
            {
                switch (SSRUser.Privillege)
                {
                    case 14:
                        Privilege = 3;
                        break;
                    case 10:
                        Privilege = 4;
                        break;
                    case 8:
                        Privilege = 2;
                        break;
                    case 4:
                        Privilege = 1;
                        break;
                    case 0:
                        Privilege = 0;
                        break;
                    case 1:
                        Privilege = 0;
                        break;
                    default:
                        Privilege = SSRUser.Privillege;
                        break;
                }
            }
            else
            {
                // Older firmware keeps the enable flag in bit 0, so the code is shifted right once
                // before matching. For example, 15 and 14 both give 7 and map to 3. 255 shifts to
                // 127, matches no level and reaches the 255 test, which gives -1.
                if ((SSRUser.Privillege >> 1) == 7)
                {
                    Privilege = 3;
                }
                else if ((SSRUser.Privillege >> 1) == 5)
                {
                    Privilege = 4;
                }
                else if ((SSRUser.Privillege >> 1) == 3)
                {
                    Privilege = 2;
                }
                else if ((SSRUser.Privillege >> 1) == 1)
                {
                    Privilege = 1;
                }
                else if ((SSRUser.Privillege >> 1) == 0)
                {
                    Privilege = 0;
                }
                else if (SSRUser.Privillege == 255)
                {
                    Privilege = -1;
                }
                else
                {
                    Privilege = SSRUser.Privillege;
                }
            }

            // Bit 0 set means disabled on both firmware paths, so 11 gives ActualEnable 0 and 10
            // gives 1.
            ActualEnable = ((SSRUser.Privillege & 1) != 0) ? 0 : 1;
            // Password must hold at least 8 bytes and Card at least the record's card length;
            // neither is checked for null here. A non-null TZs needs four entries.
            Array.Copy(SSRUser.Password, Password, 8);
            Array.Copy(SSRUser.Card, Card, SSRUser.Card.Length);
            Group = SSRUser.Group;
            if (TZs != null)
            {
                TZs[0] = SSRUser.TimeZones[0];
                TZs[1] = SSRUser.TimeZones[1];
                TZs[2] = SSRUser.TimeZones[2];
                TZs[3] = SSRUser.TimeZones[3];
            }

            return 1;

        }

        /// <summary>
        /// Looks up one user by enrollment number and returns name, password, privilege and enabled
        /// state. Card, group and time zones go into the shared fields m_CardNumber, m_Group and
        /// m_TZs, and the record's numeric PIN into m_SSRPin.
        /// </summary>
        public bool SSR_GetUserInfo(int dwMachineNumber, string dwEnrollNumber, ref string Name, ref string Password, ref int Privilege, ref bool Enabled)
        {
            int ActualEnable = 0;

            // New arrays are zero-filled, so the bytes after the copied PIN act as its terminator.
            byte[] TTargetPIN = new byte[I_VThreshold];
            byte[] TName = new byte[I_VThreshold];
            byte[] TPassword = new byte[FCT_USERWORKCODE];

            // The copy length is the string's character count, so an enrollment number longer than
            // I_VThreshold characters makes Array.Copy throw.
            System.Array.Copy(System.Text.Encoding.Default.GetBytes(dwEnrollNumber), TTargetPIN, dwEnrollNumber.Length);

            int SSR_PIN = 0;

            m_ValueSet = false;

            // m_LastError keeps the lookup's status code. After a false return it tells apart no
            // connection (-1), load failure (-2) and not found (0).
            m_LastError = SSR_Z_QueryUserInfo(TTargetPIN, TName, ref Privilege, ref ActualEnable,
                TPassword, m_CardNumber, ref m_Group, m_TZs, ref SSR_PIN);

            if (1 == m_LastError)
            {
                // Vietnamese names are decoded as UTF-16 and all others with Encoding.Default.
                // Either way the text is cut at the first NUL, which drops the buffer's zero
                // padding.
                if (m_nLanguage == LanguageVietnamese)
                {
                    Name = Encoding.Unicode.GetString(TName);
                }
                else
                {
                    Name = Encoding.Default.GetString(TName);
                }
                if (Name.IndexOf('\0') != -1)
                    Name = Name.Remove(Name.IndexOf('\0'));

                Password = System.Text.Encoding.Default.GetString(TPassword);
                if (Password.IndexOf('\0') != -1)
                    Password = Password.Remove(Password.IndexOf('\0'));
                //Map to SSR define
                Enabled = ActualEnable == 1 ? true : false;

                m_SSRPin = SSR_PIN;
                m_ValueSet = false;

                return true;
            }
            return false;
        }
        #endregion

        #region Support functions

        /// <summary>
        /// Each call deserializes the SSR_TUser at offset cUserBuffer, moves the cursor forward by
        /// the record's marshalled size and fills the outputs. The cursor is never reset here, so a
        /// new pass needs cUserBuffer reset first. m_LastError becomes 1 for a record, 0 at the end
        /// or for an empty list, -1 without a connection and -2 when loading fails.
        /// </summary>
        private bool SSR_Z_GetUserInfo(ref int TargetPIN, byte[] PIN2, byte[] Name, ref int Privilege,
            ref int ActualEnable, byte[] Password, byte[] Card, ref int Group, int[] TZs)
        {
            SSR_TUser SSRUser;

            if (!Connected)
            {
                m_LastError = -1;
                return false;
            }

            if (UserSize == 0 || UserBuffer == null)
            {
                if (!Z_ReadUserInfo())
                {
                    m_LastError = -2;
                    return false;
                }
            }

            // Checked again after loading because Z_ReadUserInfo can succeed with no users; that
            // ends the enumeration at once with code 0.
            if (UserSize == 0 || UserBuffer == null)
            {
                m_LastError = 0;
                return false;
            }


            // Reaching UserSize marks the end of the list, and code 0 lets callers tell this apart
            // from an error.
            if (cUserBuffer >= UserSize)  //maybe the data is the last
            {
                m_LastError = 0;
                return false;
            }

            SSRUser = new SSR_TUser();
            SSRUser = (SSR_TUser)RawDeserialize(UserBuffer, cUserBuffer, typeof(SSR_TUser));
            // Moving by Marshal.SizeOf keeps the cursor on record boundaries as long as UserBuffer
            // holds whole SSR_TUser records. lastpin records the PIN just read.
            cUserBuffer = cUserBuffer + Marshal.SizeOf(SSRUser);
            TargetPIN = SSRUser.PIN;
            lastpin = SSRUser.PIN;

            // PIN2 needs m_PINWidth + 1 bytes and Name needs 25, because each copy is followed by
            // a zero at that index.
            if (PIN2 != null)
            {
                Array.Copy(SSRUser.PIN2, PIN2, m_PINWidth);
                PIN2[m_PINWidth] = 0;

            }

            if (Name != null)
            {
                Array.Copy(SSRUser.Name, Name, 24);
                Name[24] = 0;
            }

            // Privilege and the enable flag are derived exactly as in SSR_Z_QueryUserInfo, so a
            // change to one mapping must be made in both methods.
            if (bNewFirmware || m_IsNewFirmware > 0)
            {
                switch (SSRUser.Privillege)
                {
                    case 14:
                        Privilege = 3;
                        break;
                    case 10:
                        Privilege = 4;
                        break;
                    case 8:
                        Privilege = 2;
                        break;
                    case 4:
                        Privilege = 1;
                        break;
                    case 0:
                        Privilege = 0;
                        break;
                    case 1:
                        Privilege = 0;
                        break;
                    default:
                        Privilege = SSRUser.Privillege;
                        break;
                }
            }
            else
            {
                if ((SSRUser.Privillege >> 1) == 7)
                {
                    Privilege = 3;
                }
                else if ((SSRUser.Privillege >> 1) == 5)
                {
                    Privilege = 4;
                }
                else if ((SSRUser.Privillege >> 1) == 3)
                {
                    Privilege = 2;
                }
                else if ((SSRUser.Privillege >> 1) == 1)
                {
                    Privilege = 1;
                }
                else if ((SSRUser.Privillege >> 1) == 0)
                {
                    Privilege = 0;
                }
                else if (SSRUser.Privillege == 255)
                {
                    Privilege = -1;
                }
                else
                {
                    Privilege = SSRUser.Privillege;
                }
            }

            ActualEnable = ((SSRUser.Privillege & 1) != 0) ? 0 : 1;

            if (Password != null)
            {
                Array.Copy(SSRUser.Password, Password, 8);
            }

            Password[8] = 0;

            if (Card != null)
            {
                Array.Copy(SSRUser.Card, Card, SSRUser.Card.Length);
            }

            Group = SSRUser.Group;

            if (TZs != null)
            {
                TZs[0] = SSRUser.TimeZones[0];
                TZs[1] = SSRUser.TimeZones[1];
                TZs[2] = SSRUser.TimeZones[2];
                TZs[3] = SSRUser.TimeZones[3];
            }
            m_LastError = 1;
            return true;
        }

        #endregion


    }
}
