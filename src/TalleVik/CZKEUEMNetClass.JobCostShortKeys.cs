/*
 * Reads, writes and deletes profile and job-cost shortkeys and shortkey state rules on a connected
 * device, each by one command sent through myInterface.SendCmd. Each public SSR_ method checks its
 * arguments, calls a private Z_SSR_ helper, stores that helper's code in m_LastError and returns
 * true only when the code is 1. The helpers return -1 when Connected is false, -2 when the reply
 * code left in ef is not 0x07D0, and 1 on success. Every helper sends the caller's shortkey ID
 * plus one as the first four bytes of the request, so ID 0 goes out as 1.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace TalleVik
{
    public partial class CZKEUEMNetClass
    {
        /// <summary>
        /// Sends command 0xbc1 with the 4-byte key number and, on a 0x07D0 reply, copies the first
        /// MAX_TASK_NAME_LEN bytes of the reply buffer into _ShortKeyFun. The caller must pass an
        /// array at least MAX_TASK_NAME_LEN long, or Array.Copy throws.
        /// </summary>
        private int Z_SSR_GetProfShortKey(int ShortKeyID, byte[] _ShortKeyFun)
        {
            UInt16 ef = (UInt16)0xbc1;
            byte[] _m_SendBuffer = new byte[FILE_ATTRIBUTE_NORMAL];
            int _dwRet = 0;
            if (Connected == false) return -1;
            _dwRet = ShortKeyID + 1;
            // BitConverter writes the number in the machine's byte order into bytes 0 to 3. The
            // rest of the buffer stays zero.
            Array.Copy(BitConverter.GetBytes(_dwRet), _m_SendBuffer, 4);
            // SendCmd takes ef by reference and the code then reads it as the reply code. The same
            // buffer is read back as the reply, so request and reply share _m_SendBuffer.
            myInterface.SendCmd(ref ef, _m_SendBuffer, FILE_ATTRIBUTE_NORMAL, 4, 3000 + WaitTimeForACommand);
            if (ef != (UInt16)0x07D0)
            {
                return -2;
            }
            Array.Copy(_m_SendBuffer, _ShortKeyFun, MAX_TASK_NAME_LEN);
            return 1;
        }

        /// <summary>
        /// A negative ID sets m_LastError to 4 and returns false without contacting the device.
        /// Otherwise both fields are decoded with Encoding.Default, and the ref strings are
        /// assigned only when the helper returns 1.
        /// </summary>
        public bool SSR_GetJobCostShortkey(Int32 ShortKeyID, ref string ShortKeyFun, ref string ShortKeyCustomName)
        {
            byte[] _ShortKeyFun = new byte[MAX_TASK_NAME_LEN];
            byte[] _ShortKeyCustomName = new byte[MAX_TASK_NAME_LEN];
            Int32 mode = 0;
            if (ShortKeyID < 0)
            {
                m_LastError = 4;
                return false;
            }
            else
            {
                mode = ShortKeyID;
                m_LastError = Z_SSR_GetJobCostShortKey(mode, _ShortKeyFun, _ShortKeyCustomName);
            }
            if (1 == m_LastError)
            {
                ShortKeyFun = System.Text.Encoding.Default.GetString(_ShortKeyFun);
                // Drops every NUL from the function text, then removes a few fixed character
                // sequences wherever they appear in it.
                ShortKeyFun = ShortKeyFun.Replace("\0", "").Replace("u\u000C\u0090É\u0004\u00A0Ø‡", "").Replace("¥", "").Replace("*v,", "");
                if (ShortKeyFun.IndexOf("\0") != -1)
                {
                    ShortKeyFun = ShortKeyFun.Remove(ShortKeyFun.IndexOf("\0"));
                }
                // Only the text before the first NUL is kept. The NUL padding of the fixed-length
                // field, and anything after it, is discarded.
                ShortKeyCustomName = Encoding.Default.GetString(_ShortKeyCustomName);
                if (ShortKeyCustomName.IndexOf("\0") != -1)
                {
                    ShortKeyCustomName = ShortKeyCustomName.Remove(ShortKeyCustomName.IndexOf("\0"));
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends command 0xbce and splits the reply into two fixed fields of MAX_TASK_NAME_LEN
        /// bytes. The function comes from bytes 0 onward and the custom name from byte
        /// MAX_TASK_NAME_LEN onward. Both target arrays must be at least that long.
        /// </summary>
        int Z_SSR_GetJobCostShortKey(int ShortKeyID, byte[] _ShortKeyFun, byte[] _ShortKeyCustomName)
        {
            UInt16 ef = (UInt16)0xbce;
            byte[] _m_SendBuffer = new byte[FILE_ATTRIBUTE_NORMAL];
            int _dwRet = 0;
            if (Connected == false) return -1;
            _dwRet = ShortKeyID + 1;
            Array.Copy(BitConverter.GetBytes(_dwRet), _m_SendBuffer, 4);
            myInterface.SendCmd(ref ef, _m_SendBuffer, FILE_ATTRIBUTE_NORMAL, 4, 3000 + WaitTimeForACommand);
            if (ef == (UInt16)0x07D0)
            {
                Array.Copy(_m_SendBuffer, 0, _ShortKeyFun, 0, MAX_TASK_NAME_LEN);
                Array.Copy(_m_SendBuffer, MAX_TASK_NAME_LEN, _ShortKeyCustomName, 0, MAX_TASK_NAME_LEN);
                return 1;
            }
            return -2;
        }

        /// <summary>
        /// The string is encoded with Encoding.Default before any ID check. A null ShortKeyFun
        /// makes GetBytes throw before m_LastError is touched.
        /// </summary>
        public bool SSR_SetProfShortkey(Int32 ShortKeyID, string ShortKeyFun)
        {
            byte[] buffer = Encoding.Default.GetBytes(ShortKeyFun);
            if (ShortKeyID < 0)
            {
                m_LastError = 4;
                return false;
            }
            else
            {
                m_LastError = Z_SSR_SetProfShortKey(ShortKeyID, buffer);
            }
            if (1 == m_LastError)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private int Z_SSR_SetProfShortKey(int ShortKeyID, byte[] buffer)
        {
            UInt16 ef = (UInt16)0xbc2;
            byte[] _m_SendBuffer = new byte[FILE_ATTRIBUTE_NORMAL];
            int _dwRet = 0;
            if (Connected == false)
            {
                return -1;
            }
            _dwRet = ShortKeyID + 1;
            Array.Copy(BitConverter.GetBytes(_dwRet), _m_SendBuffer, 4);
            // The encoded text follows the 4-byte key number. An array longer than
            // FILE_ATTRIBUTE_NORMAL minus 4 makes Array.Copy throw.
            Array.Copy(buffer, 0, _m_SendBuffer, 4, buffer.Length);
            // Only the first 34 bytes are declared as request length: 4 for the number and 30 for
            // text. Any encoded bytes past offset 34 are not part of the sent length.
            myInterface.SendCmd(ref ef, _m_SendBuffer, FILE_ATTRIBUTE_NORMAL, 34, 3000 + WaitTimeForACommand);
            if (ef != (UInt16)0x07D0)
            {
                return -2;
            }
            return 1;
        }

        /// <summary>
        /// Both strings are encoded with Encoding.Default. Only a negative ID is rejected here, and
        /// lengths are not checked at this level.
        /// </summary>
        public bool SSR_SetJobCostShortkey(Int32 ShortKeyID, string ShortKeyFun, string ShortKeyCustomName)
        {
            byte[] KeyFun = Encoding.Default.GetBytes(ShortKeyFun);
            byte[] KeyName = Encoding.Default.GetBytes(ShortKeyCustomName);
            if (ShortKeyID < 0)
            {

                m_LastError = 4;
                return false;
            }
            else
            {
                m_LastError = Z_SSR_SetJobCostShortKey(ShortKeyID, KeyFun, KeyName);
                if (1 == m_LastError)
                {
                    bool ret = true;
                    return ret;
                }
                else
                {
                    return false;
                }
            }
        }

        int Z_SSR_SetJobCostShortKey(int ShortKeyID, byte[] _ShortKeyFun, byte[] _ShortKeyCustomName)
        {
            UInt16 ef = (UInt16)0xbcf;
            byte[] _m_SendBuffer = new byte[FILE_ATTRIBUTE_NORMAL];
            int _dwRet = 0;
            if (Connected == false) return -1;
            _dwRet = ShortKeyID + 1;
            Array.Copy(BitConverter.GetBytes(_dwRet), _m_SendBuffer, 4);
            // Request layout: key number at 0, function text at 4, custom name at
            // MAX_TASK_NAME_LEN + 4. This mirrors the two-field layout that
            // Z_SSR_GetJobCostShortKey reads back. The declared request length is 64 bytes.
            Array.Copy(_ShortKeyFun, 0, _m_SendBuffer, 4, _ShortKeyFun.Length);
            Array.Copy(_ShortKeyCustomName, 0, _m_SendBuffer, MAX_TASK_NAME_LEN + 4, _ShortKeyCustomName.Length);
            myInterface.SendCmd(ref ef, _m_SendBuffer, FILE_ATTRIBUTE_NORMAL, 64, 3000 + WaitTimeForACommand);
            if (ef == (UInt16)0x07D0)
            {
                return 1;
            }
            else
            {
                return -2;
            }
        }

        /// <summary>
        /// Fetches one state rule of a shortkey, selected by FirstRule, and fills the ref outputs.
        /// Weekday, StateCode, WorkCode, SetDefault and AllowPunch are passed straight to the
        /// helper, so they may be written even when the call later returns false. StateRuleID,
        /// StateName, StartTime and EndTime are set only on success.
        /// </summary>
        public bool SSR_GetProfStateRule(Int32 ShortKeyID, Int32 FirstRule, ref Int32 StateRuleID, ref Int32 Weekday, ref string StartTime, ref string EndTime,
            ref Int32 StateCode, ref Int32 WorkCode, ref string StateName, ref Int32 SetDefault, ref Int32 AllowPunch)
        {
            string StateNameString = "";
            string StartTimeString = "";
            string EndTimeString = "";
            Int32 _ShortKeyID = 0;
            Int32 _FirstRule = 0;
            Int32 _StateRuleID = 0;
            if (ShortKeyID < 0)
            {
                m_LastError = 4;
                return false;
            }
            _ShortKeyID = ShortKeyID;
            _FirstRule = FirstRule;
            m_LastError = Z_SSR_GetProfStateRule(_ShortKeyID, _FirstRule, ref _StateRuleID, ref Weekday, ref StartTimeString, ref EndTimeString, ref StateCode, ref WorkCode, ref StateNameString, ref SetDefault, ref AllowPunch);
            if (1 == m_LastError)
            {
                StateRuleID = _StateRuleID;
                // Removes several fixed character sequences from the decoded name, then cuts it at
                // the first remaining NUL.
                StateName = StateNameString.Replace("\0?", "");
                StateName = StateName.Replace("ÿÿÿE¥çv", "").Replace("u\u000C\u0090É\u0004\u00A0Ø‡", "");
                StateName = StateName.Replace("¥", "").Replace("*v,", "");
                StateName = StateName.Replace("", "");

                if (StateName.IndexOf("\0") != -1)
                {
                    StateName = StateName.Remove(StateName.IndexOf("\0"));
                }
                StartTime = StartTimeString;
                EndTime = EndTimeString;
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends command 0xbcb with an 8-byte request: key number plus one, then FirstRule
        /// unchanged. On a 0x07D0 reply, the first bytes of the 1024-byte reply are turned into an
        /// _eu_shortkey by RawDeserialize, and each field is copied into the ref outputs.
        /// </summary>
        int Z_SSR_GetProfStateRule(int ShortKeyID, int FirstRule, ref int StateRuleID, ref int Weekday, ref string StartTime, ref string EndTime, ref int StateCode, ref int WorkCode, ref string StateName, ref int SetDefault, ref int AllowPunch)
        {
            UInt16 ef = (UInt16)0xbcb;
            _eu_shortkey s_ep_describe = new _eu_shortkey();
            Int32 _ShortKeyID = 0;
            Int32 _FirstRule = 0;

            byte[] _m_SendBuffer = new byte[1024];

            if (_m_SendBuffer == null)
            {

                return -4;
            }
            _ShortKeyID = ShortKeyID + 1;
            _FirstRule = FirstRule;
            // Unlike the key number, FirstRule is written as given, with no offset.
            Array.Copy(BitConverter.GetBytes(_ShortKeyID), _m_SendBuffer, 4);
            Array.Copy(BitConverter.GetBytes(_FirstRule), 0, _m_SendBuffer, 4, 4);
            if (!Connected)
            {
                return -1;
            }
            myInterface.SendCmd(ref ef, _m_SendBuffer, 1024, 8, 1000 + WaitTimeForACommand);
            if (ef != (UInt16)0x07D0)
            {
                _m_SendBuffer = null;
                // Buffer_Aux is a field of the class, so both the failure and the success path
                // clear it for other members too.
                Buffer_Aux = null;
                return -2;
            }
            s_ep_describe = (_eu_shortkey)(RawDeserialize(_m_SendBuffer, 0, typeof(_eu_shortkey)));
            {
                Int32 from_time = s_ep_describe.from_time;
                Int32 to_time = s_ep_describe.to_time;
                // Times arrive as minutes since midnight and become hours:minutes without zero
                // padding. For example, from_time 545 gives 545/60 = 9 and 545%60 = 5, so "9:5".
                StartTime = (from_time / 60).ToString() + ":" + (from_time % 60).ToString();
                EndTime = (to_time / 60).ToString() + ":" + (to_time % 60).ToString();
                StateCode = (Int32)s_ep_describe.att_code;
                Encoding buffer = Encoding.Default;
                // The whole showtext array is decoded, padding included. The public caller later
                // trims it at the first NUL.
                StateName = buffer.GetString(s_ep_describe.showtext, 0, s_ep_describe.showtext.Length);
                Weekday = s_ep_describe.active_weekday;
                WorkCode = s_ep_describe.workcode_code;
                SetDefault = s_ep_describe.set_default;
                AllowPunch = s_ep_describe.allow_punch;
                StateRuleID = s_ep_describe.id;
                _m_SendBuffer = null;
                Buffer_Aux = null;
                return 1;
            }
        }

        /// <summary>
        /// Rejects a StateCode outside 0 to 255, a name longer than 32 bytes once encoded, or a
        /// Weekday of 0, by setting m_LastError to 4. ShortKeyID is not range-checked here.
        /// </summary>
        public bool SSR_SetProfStateRule(Int32 ShortKeyID, Int32 StateRuleID, Int32 Weekday, string StartTime, string EndTime,
            Int32 StateCode, Int32 WorkCode, string StateName, Int32 SetDefault, Int32 AllowPunch)
        {
            byte[] _StateName = System.Text.Encoding.Default.GetBytes(StateName);

            if (StateCode < 0 || StateCode > 255 || _StateName.Length > 32 || Weekday == 0)
            {
                m_LastError = 4;
                return false;
            }
            m_LastError = Z_SSR_SetProfStateRule(ShortKeyID, StateRuleID, Weekday, StartTime, EndTime, StateCode, WorkCode, _StateName, SetDefault, AllowPunch);
            if (1 == m_LastError)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Builds command 0xbcc. The request is an 8-byte header (key number plus one, then the
        /// rule ID) followed by a serialized _eu_shortkey holding the same values, plus the parsed
        /// times and the name bytes.
        /// </summary>
        int Z_SSR_SetProfStateRule(int ShortKeyID, int StateRuleID, int Weekday, string StartTime, string EndTime, int StateCode, int WorkCode, byte[] StateName, int SetDefault, int AllowPunch)
        {
            UInt16 ef = (UInt16)0xbcc;
            _eu_shortkey s_epd = new _eu_shortkey();
            Int32 _ShortKeyID = 0;
            Int32 _StateRuleID = 0;
            byte[] _m_SendBuffer = new byte[256];

            if (!Connected)
            {
                return -1;
            }
            _ShortKeyID = ShortKeyID + 1;
            _StateRuleID = StateRuleID;
            Array.Copy(BitConverter.GetBytes(_ShortKeyID), _m_SendBuffer, 4);
            Array.Copy(BitConverter.GetBytes(_StateRuleID), 0, _m_SendBuffer, 4, 4);


            Int32 hour1 = 0;
            Int32 hour2 = 0;
            Int32 minu1 = 0;
            Int32 minu2 = 0;
            string[] TempTime = null;
            try
            {
                // Expects "H:M". If parsing fails, the empty catch leaves whatever was parsed so
                // far and zero for the rest, so "abc" becomes 0:00 and "7:xx" becomes 7:00.
                TempTime = StartTime.Split(':');
                hour1 = int.Parse(TempTime[0]);
                minu1 = int.Parse(TempTime[1]);
            }
            catch
            {
            }
            // Hours may run from 0 to I_MThreshold and minutes from 0 to 59. Out-of-range values
            // return 4, which the caller stores in m_LastError and reports as false.
            if (hour1 < 0 || hour1 > (Int32)CZKEUEMNetClass.I_MThreshold || minu1 < 0 || minu1 > 59)
            {
                return 4;
            }
            try
            {
                TempTime = EndTime.Split(':');
                hour2 = int.Parse(TempTime[0]);
                minu2 = int.Parse(TempTime[1]);
            }
            catch
            {
            }
            if (hour2 < 0 || hour2 > (Int32)CZKEUEMNetClass.I_MThreshold || minu2 < 0 || minu2 > 59)
            {
                return 4;
            }
            s_epd.shortkey_index = _ShortKeyID;
            s_epd.id = _StateRuleID;
            s_epd.active_weekday = Weekday;
            // Converts back to minutes since midnight, the form Z_SSR_GetProfStateRule reads. For
            // example, "9:05" gives 9*60+5 = 545.
            s_epd.from_time = hour1 * 60 + minu1;
            s_epd.to_time = hour2 * 60 + minu2;
            s_epd.att_code = (UInt32)StateCode;
            s_epd.workcode_code = WorkCode;
            // Name bytes fill showtext from index 0, and the rest keeps whatever the new struct
            // holds. The public method has already limited the name to 32 bytes.
            Array.Copy(StateName, s_epd.showtext, StateName.Length);
            s_epd.set_default = SetDefault;
            s_epd.allow_punch = AllowPunch;
            // Copies all but the last four bytes of the serialized rule after the 8-byte header.
            // The command length sent is the struct size plus 8, within the 256-byte buffer.
            Array.Copy(RawSerialize(s_epd), 0, _m_SendBuffer, 8, Marshal.SizeOf(s_epd) - 4);
            myInterface.SendCmd(ref ef, _m_SendBuffer, Marshal.SizeOf(s_epd) + 8, Marshal.SizeOf(s_epd) + 8, WaitTimeForACommand);
            if (ef != (UInt16)0x07D0)
            {
                return -2;
            }
            return 1;
        }

        /// <summary>
        /// A negative ID returns false with m_LastError set to 0, not the 4 used by the getters and
        /// setters.
        /// </summary>
        public bool SSR_DelProfStateRule(Int32 ShortKeyID, Int32 StateRuleID)
        {
            if (ShortKeyID < 0)
            {
                m_LastError = 0;
                return false;
            }
            m_LastError = Z_SSR_DeleteProfStateRule(ShortKeyID, StateRuleID);
            if (1 == m_LastError)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sends command 0xbcd with the key number plus one and the rule ID as given. Only a 0x07D0
        /// reply counts as success.
        /// </summary>
        int Z_SSR_DeleteProfStateRule(int ShortKeyID, int StateRuleID)
        {
            UInt16 ef = (UInt16)0xbcd;
            Int32 _ShortKeyID = 0;
            Int32 _StateRuleID = 0;
            byte[] _m_SendBuffer = new byte[FILE_ATTRIBUTE_NORMAL];

            if (Connected == false) return -1;
            _ShortKeyID = ShortKeyID + 1;
            _StateRuleID = StateRuleID;
            Array.Copy(BitConverter.GetBytes(_ShortKeyID), 0, _m_SendBuffer, 0, 4);
            Array.Copy(BitConverter.GetBytes(_StateRuleID), 0, _m_SendBuffer, 4, 4);
            myInterface.SendCmd(ref ef, _m_SendBuffer, FILE_ATTRIBUTE_NORMAL, 8, 3000 + WaitTimeForACommand);
            if ((UInt16)0x07D0 == ef)
            {
                return 1;
            }
            return -2;
        }

        public bool SSR_DeleteProfShortkey(Int32 ShortKeyID)
        {
            if (ShortKeyID < 0)
            {
                m_LastError = 0;
                return false;
            }
            m_LastError = Z_SSR_DeleteProfShortKey(ShortKeyID);
            if (1 == m_LastError)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sends command 0xbc3, using the 4-byte key number array itself as the buffer, with a
        /// declared size of 0. A 0x07D1 reply whose returned size is 2 maps to 0, 0x07D0 maps to 1,
        /// and anything else maps to -2. The public caller treats both 0 and -2 as failure.
        /// </summary>
        private int Z_SSR_DeleteProfShortKey(int ShortKeyID)
        {
            UInt16 ef = (UInt16)0xbc3;
            Int32 _dwRet = 0;
            if (Connected == false) return -1;
            _dwRet = ShortKeyID + 1;
            Int32 _dwSize;
            _dwSize = myInterface.SendCmd(ref ef, BitConverter.GetBytes(_dwRet), 0, 4, 4000 + WaitTimeForACommand);
            if ((UInt16)0x07D1 == ef)
            {
                if (_dwSize == 2)
                {
                    return 0;
                }
            }
            if ((UInt16)0x07D0 == ef)
            {
                return 1;
            }
            return -2;
        }

        /// <summary>
        /// A negative ID sets m_LastError to 0 and returns false. Otherwise the helper's code
        /// becomes m_LastError, and only 1 yields true.
        /// </summary>
        public bool SSR_DeleteJobCostShortkey(Int32 ShortKeyID)
        {
            if (ShortKeyID < 0)
            {
                m_LastError = 0;
                bool ret = false;
                return ret;
            }
            m_LastError = Z_SSR_DeleteJobCostShortKey(ShortKeyID);
            if (m_LastError == 1)
            {
                return true;
            }
            return false;
        }
    }
}
