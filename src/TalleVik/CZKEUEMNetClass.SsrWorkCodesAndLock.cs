/*
 * Sends work-code, lock and user-holiday requests to a connected terminal and turns each device
 * reply into a result code. Every public method checks its arguments, then calls a private Z_
 * helper. The helper returns -1 when not connected, -2 when the reply command is not 2000, and 1
 * on success. The public method stores that value in m_LastError and returns true only when it is
 * 1. Argument failures set m_LastError to 0 or 4 and skip the device entirely. The _Spa variants
 * share helpers with the plain ones and differ only in text encoding or trimming.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;

namespace TalleVik
{
    public partial class CZKEUEMNetClass
    {
        /// <summary>
        /// 根据考勤点号码获取名称
        /// </summary>
        /// <param name="AWorkCode">考试点号码</param>
        /// <param name="Name">名字</param>
        /// <returns>操作是否成功标志</returns>
        public bool SSR_GetWorkCode(int AWorkCode, ref string Name)
        {
            // Fixed-size buffer of I_VThreshold bytes that receives the name; unused bytes stay
            // zero, which is what the NUL trimming below relies on.
            byte[] bTemp = new byte[I_VThreshold];

            //判断验证考试点号码
            if ((AWorkCode.ToString().Length <= 9)
                    && (Name != null))
            {
                // The code must be at most nine characters as text, so a minus sign counts toward
                // the limit. Name must be non-null even though it is only written, or the call is
                // rejected with m_LastError set to 0.
                m_LastError = Z_SSR_GetWorkCode(AWorkCode, bTemp);
                if (1 == m_LastError)
                {
                    // Vietnamese names are decoded as UTF-16 (Encoding.Unicode); every other
                    // language uses the system ANSI code page.
                    if (m_nLanguage == LanguageVietnamese) //越语
                    {
                        Name = Encoding.Unicode.GetString(bTemp); //这才是越语文字
                    }
                    else //其他语言
                    {
                        Name = System.Text.Encoding.Default.GetString(bTemp);
                    }

                    // The buffer is zero-padded to I_VThreshold bytes, so everything from the
                    // first NUL onward is cut to leave only the name text.
                    if (Name.IndexOf("\0") != -1)   //去掉后面无用的0x00
                    {
                        Name = Name.Remove(Name.IndexOf("\0"));
                    }

                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // 0 marks a rejected argument, which no Z_ helper returns here, so callers can
                // tell it apart from -1, -2 and 1.
                m_LastError = 0;
                return false;
            }
        }

        /// <summary>
        /// 根据考勤点号码获取名称
        /// </summary>
        /// <param name="AWorkCode">考试点号码</param>
        /// <param name="Name">名字</param>
        /// <returns>操作是否成功标志</returns>
        public bool SSR_GetWorkCode_Spa(int AWorkCode, ref string Name)
        {
            byte[] bTemp = new byte[I_VThreshold];
            //判断验证考试点号码
            if ((AWorkCode.ToString().Length <= 9)
                    && (Name != null))
            {
                m_LastError = Z_SSR_GetWorkCode(AWorkCode, bTemp);
                if (1 == m_LastError)
                {
                    // Unlike SSR_GetWorkCode, this always uses the ANSI code page and keeps the
                    // trailing NUL characters in Name.
                    Name = System.Text.Encoding.Default.GetString(bTemp);

                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                m_LastError = 0;
                return false;
            }
        }


        /// <summary>
        /// 设置考勤点编号及名称
        /// </summary>
        /// <param name="AWorkCode">考勤点号</param>
        /// <param name="Name">名字</param>
        /// <returns>操作是否成功标志</returns>
        private int Z_SSR_SetWorkCode(int AWorkCode, byte[] Name)
        {
            ushort outCmd = 0x52; //82
            // Scratch area for the code's text digits; it must hold at least tTemp.Code.Length
            // bytes, because that many are copied out of it next.
            byte[] pOutPutData = new byte[I_STOPBIT];

            if (Connected == false)
            {
                return -1;
            }

            TWORKCODE_TFT tTemp = new TWORKCODE_TFT();

            tTemp.PIN = 0;
            // The code goes out as ASCII digits, not as a number, e.g. 123 becomes the bytes
            // '1','2','3' followed by zeros up to Code's length.
            string strWorkCode = AWorkCode.ToString();
            byte[] bWorkCode = System.Text.Encoding.Default.GetBytes(strWorkCode);
            Array.Copy(bWorkCode, pOutPutData, strWorkCode.Length);
            Array.Copy(pOutPutData, tTemp.Code, tTemp.Code.Length);


            // Name must supply at least tTemp.Name.Length bytes; callers pass an
            // I_VThreshold-sized zero-padded buffer.
            Array.Copy(Name, tTemp.Name, tTemp.Name.Length);
            byte[] bData = new byte[Marshal.SizeOf(tTemp)];
            // The struct is flattened to its marshaled byte layout so it can be sent as the
            // command payload.
            Array.Copy(RawSerialize(tTemp), bData, Marshal.SizeOf(tTemp));

            // The byte count returned by SendCmd is ignored; success is judged only by the reply
            // command written back into outCmd.
            int ret = myInterface.SendCmd(ref outCmd, bData, Marshal.SizeOf(tTemp), Marshal.SizeOf(tTemp), WaitTimeForACommand);
            if (outCmd != CMD_ACK_OK) //没有返回确认值说明格式不对
            {
                return -2;
            }
            return 1;
        }

        /// <summary>
        /// 设置考勤点编号及名称
        /// </summary>
        /// <param name="AWorkCode">考勤点号</param>
        /// <param name="Name">名字</param>
        /// <returns>操作是否成功标志</returns>
        public bool SSR_SetWorkCode(int AWorkCode, string Name)
        {
            byte[] sName = new byte[I_VThreshold];
            // Code 0, codes longer than nine characters and a null name are refused before any
            // device traffic.
            if ((AWorkCode == 0) || (AWorkCode.ToString().Length > 9)
                    || (Name == null))
            {
                m_LastError = 0;
                return false;
            }
            if (m_nLanguage == LanguageVietnamese)	//越南语
            {
                // The UTF-16 bytes of the name are copied into the zero-padded buffer, matching
                // how SSR_GetWorkCode decodes it, up to the buffer's I_VThreshold bytes.
                byte[] bName = System.Text.Encoding.Unicode.GetBytes(Name);
                Array.Copy(bName, sName, Math.Min(bName.Length, sName.Length));
            }
            else
            {
                byte[] bName = System.Text.Encoding.Default.GetBytes(Name);
                Array.Copy(bName, sName, Math.Min(bName.Length, sName.Length));
            }


            m_LastError = Z_SSR_SetWorkCode(AWorkCode, sName);

            if (1 == m_LastError)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 设置考勤点编号及名称
        /// </summary>
        /// <param name="AWorkCode">考勤点号</param>
        /// <param name="Name">名字</param>
        /// <returns>操作是否成功标志</returns>
        public bool SSR_SetWorkCode_Spa(int AWorkCode, string Name)
        {
            byte[] sNameBytes = new byte[I_VThreshold];
            if ((AWorkCode == 0) || (AWorkCode.ToString().Length > 9)
                    || (Name == null))
            {
                this.m_LastError = 0;
                return false;
            }
            byte[] bTemp = System.Text.Encoding.Default.GetBytes(Name);
            // The encoded bytes are copied up to the buffer's size, and the ANSI code page is
            // always used.
            Array.Copy(bTemp, sNameBytes, Math.Min(bTemp.Length, sNameBytes.Length));

            m_LastError = Z_SSR_SetWorkCode(AWorkCode, sNameBytes);

            if (1 == m_LastError)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 根据标识值获取考勤点扩展信息
        /// </summary>
        /// <param name="WorkCodeID">标识值</param>
        /// <param name="AWorkCode">考勤点号</param>
        /// <param name="FlagValue">时间分类标志</param>
        /// <param name="WorkDetail">备注信息(12字节)</param>
        /// <returns>操作是否成功标志</returns>
        public bool GetWorkCodeEx_Spa(int WorkCodeID, ref int AWorkCode, ref int FlagValue, out String WorkDetail)
        {
            int num = 0;
            int num2 = 0;
            string text = "";
            // Valid IDs run from 0 to 65534. 4 is the result code used here and in the other _Spa
            // checks for an out-of-range argument.
            if (WorkCodeID >= 65535 || WorkCodeID < 0) //标识值非法
            {
                m_LastError = 4;
                WorkDetail = "";
                return false;
            }

            // On failure the outputs are reset to 0 and an empty string, not left with the
            // caller's values.
            m_LastError = Z_GetWorkCodeExValue(WorkCodeID, ref num, ref num2, out text);

            if (m_LastError == 1)
            {
                AWorkCode = num;
                FlagValue = num2;
                WorkDetail = text;
            }
            else
            {
                AWorkCode = 0;
                FlagValue = 0;
                WorkDetail = "";
            }

            // This returns true only when the device call succeeded; the result code is in
            // m_LastError.
            return m_LastError == 1;
        }

        /// <summary>
        /// 根据标识值获取考勤点扩展信息
        /// </summary>
        /// <param name="WorkCodeID">标识值</param>
        /// <param name="AWorkCode">考勤点号</param>
        /// <param name="FlagValue">时间分类标志</param>
        /// <param name="WorkDetail">备注信息(12字节)</param>
        /// <returns>操作是否成功标志</returns>
        private int Z_GetWorkCodeExValue(int WorkCodeID, ref int AWorkCode, ref int FlagValue, out String WorkDetail)
        {
            ushort outCmd = 0x2727; //10023
            TWORKCODEEX b = new TWORKCODEEX();
            // One buffer serves as both request and reply. It is sized for the TWORKCODEEX layout
            // plus a short.
            byte[] bData = new byte[Marshal.SizeOf(b) + sizeof(short)];
            if (!Connected)
            {
                WorkDetail = "";
                return -1;
            }
            // The ID is sent as two bytes, low byte first.
            bData[0] = (byte)WorkCodeID;
            bData[1] = (byte)(WorkCodeID >> 8);

            myInterface.SendCmd(ref outCmd, bData, Marshal.SizeOf(b) + sizeof(short) * 2, sizeof(short), WaitTimeForACommand);
            if (outCmd != CMD_ACK_OK) //没有返回确认值说明格式不对
            {
                WorkDetail = "";
                return -2;
            }
            // The reply is read from bData after SendCmd, so the result is expected in that same
            // buffer.
            b = (TWORKCODEEX)RawDeserialize(bData, 0, typeof(TWORKCODEEX));
            AWorkCode = b.WORKCODE;
            // The flag value comes back in the first byte of Reserver, mirroring how
            // Z_SetWorkCodeExValue stores it.
            FlagValue = b.Reserver[0];
            // The detail text is decoded with the ANSI code page, and trailing NUL bytes from the
            // fixed field stay in the string.
            WorkDetail = System.Text.Encoding.Default.GetString(b.WorkDetail);
            return 1;
        }

        /// <summary>
        /// 根据标识值设置考勤点扩展信息
        /// </summary>
        /// <param name="WorkCodeID">标识值</param>
        /// <param name="AWorkCode">考勤点号</param>
        /// <param name="FlagValue">时间分类标志</param>
        /// <param name="WorkDetail">备注信息(12字节)</param>
        /// <returns>操作是否成功标志</returns>
        public bool SetWorkCodeEx_Spa(int WorkCodeID, int AWorkCode, int FlagValue, string WorkDetail)
        {
            // FlagValue may be 0 to 255, as it is later stored in one byte.
            // AWorkCode must be 1 to 65535.
            if ((WorkCodeID >= 65535 || WorkCodeID < 0) //标识值非法
                    || (AWorkCode <= 0) || (AWorkCode > 65535)
                    || (FlagValue > 255)
                    || (FlagValue < 0))
            {
                m_LastError = 4;
                return false;
            }

            // The detail field is fixed at 12 bytes. A WorkDetail longer than 12 characters makes
            // the copy below throw, and shorter ones are zero-padded.
            byte[] b = new byte[12];
            byte[] workDetail = System.Text.Encoding.Default.GetBytes(WorkDetail);
            Array.Copy(workDetail, b, (WorkDetail.Length));

            m_LastError = Z_SetWorkCodeExValue(WorkCodeID, AWorkCode, FlagValue, b);
            if (m_LastError != 1)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// 根据标识值设置考勤点扩展信息
        /// </summary>
        /// <param name="WorkCodeID">标识值</param>
        /// <param name="AWorkCode">考勤点号</param>
        /// <param name="FlagValue">时间分类标志</param>
        /// <param name="WorkDetail">备注信息(12字节)</param>
        /// <returns>操作是否成功标志</returns>
        private int Z_SetWorkCodeExValue(int WorkCodeID, int AWorkCode, int FlagValue, byte[] WorkDetail)
        {
            ushort outCmd = 0x2726; //10022
            TWORKCODEEX b = new TWORKCODEEX();
            // This allocation is replaced by the serialized struct before it is ever used.
            byte[] bData = new byte[Marshal.SizeOf(b) + sizeof(short)];

            if (!Connected)
            {
                return -1;
            }
            // ID and code are narrowed to ushort. The range checks in SetWorkCodeEx_Spa keep both
            // within range.
            b.WORKID = (ushort)WorkCodeID;
            b.WORKCODE = (ushort)AWorkCode;
            // Reserver[0] carries the flag and Reserver[1] is always zeroed.
            b.Reserver[0] = (byte)FlagValue;
            b.Reserver[1] = 0;
            // WorkDetail must hold at least 12 bytes, which SetWorkCodeEx_Spa guarantees.
            Array.Copy(WorkDetail, b.WorkDetail, 12);
            bData = RawSerialize(b);

            myInterface.SendCmd(ref outCmd, bData, Marshal.SizeOf(b), Marshal.SizeOf(b), WaitTimeForACommand);
            if (outCmd != CMD_ACK_OK) //没有返回确认值说明格式不对
            {
                return -2;
            }
            return 1;
        }
        /// <summary>
        /// 删除指定的考勤点号内容
        /// </summary>
        /// <param name="AWorkCode">工作地点</param>
        /// <returns>操作是否成功标志</returns>
        public bool SSR_DeleteWorkCode(int AWorkCode)
        {
            // Same code rules as SSR_SetWorkCode: not 0 and at most nine characters.
            if ((AWorkCode == 0)
                    || (AWorkCode.ToString().Length > 9))
            {
                m_LastError = 0;
                return false;
            }
            m_LastError = Z_SSR_DeleteWorkCode(AWorkCode);
            if (1 == m_LastError)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 删除指定的考勤点号内容
        /// </summary>
        /// <param name="AWorkCode">工作地点</param>
        /// <returns>操作是否成功标志</returns>
        public bool SSR_DeleteWorkCode_Spa(int AWorkCode)
        {
            if ((AWorkCode == 0)
                    || (AWorkCode.ToString().Length > 9))
            {
                m_LastError = 0;
                return false;
            }
            m_LastError = Z_SSR_DeleteWorkCode(AWorkCode);

            // This compares against 1 exactly as SSR_DeleteWorkCode does, so the two methods
            // behave the same.
            int flag = 1;

            if (flag == m_LastError)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 删除指定的考勤点号内容
        /// </summary>
        /// <param name="AWorkCode">工作地点</param>
        /// <returns>操作是否成功标志</returns>
        private int Z_SSR_DeleteWorkCode(int AWorkCode)
        {
            ushort outCmd = 0x54; //84
            byte[] pOutPutData = new byte[10];
            int iRetByte = 0;

            if (Connected == false)
            {
                return -1;
            }
            // The code's ASCII digits are packed into an 8-byte field. Reading it as Int64 and
            // writing it back with BitConverter keeps the same byte order, e.g. 123 stays
            // '1','2','3',0,0,0,0,0. A ninth digit is left out, as SSR_SetWorkCode's 8-byte Code
            // leaves it out.
            string AWorkCodeStr = AWorkCode.ToString();
            byte[] bName = new byte[pOutPutData.Length];
            byte[] bWorkCode = System.Text.Encoding.Default.GetBytes(AWorkCodeStr);
            Array.Copy(bWorkCode, bName, AWorkCodeStr.Length);
            Int64 WorkCode = BitConverter.ToInt64(bName, 0);
            Array.Copy(BitConverter.GetBytes(WorkCode), pOutPutData, 8);

            // The payload is 10 bytes, the 8-byte code plus a ushort, and 10 bytes are allowed
            // back.
            iRetByte = myInterface.SendCmd(ref outCmd, pOutPutData, Marshal.SizeOf(WorkCode) + sizeof(ushort), 10, WaitTimeForACommand);
            // A 2001 reply with exactly 2 bytes returned gives 0 instead of -2. Any other 2001
            // reply still falls through to -2.
            if (outCmd == CMD_ACK_ERROR)
            {
                if (iRetByte == 2)
                {
                    return 0;
                }
            }
            if (outCmd != CMD_ACK_OK) //没有返回确认值说明格式不对
            {
                return -2;
            }
            return 1;
        }

        /// <summary>
        /// 清空设置的所有考勤点
        /// </summary>
        /// <returns>操作是否成功标志</returns>
        public bool SSR_ClearWorkCode()
        {
            m_LastError = Z_SSR_ClearWorkCode();
            if (1 == m_LastError)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 清空设置的所有考勤点
        /// </summary>
        /// <returns>操作是否成功标志</returns>
        public bool SSR_ClearWorkCode_Spa()
        {
            m_LastError = Z_SSR_ClearWorkCode();
            if (1 != m_LastError)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// 清空设置的所有考勤点
        /// </summary>
        /// <returns>操作是否成功标志</returns>
        private int Z_SSR_ClearWorkCode()
        {
            // This is the only call with a one-byte payload: the value of I_MatchSpeed, cut to its
            // low byte.
            ushort outCmd = 0x0E;
            byte[] pOutPutData = new byte[1];


            if (Connected == false)
            {
                return -1;
            }
            pOutPutData[0] = (byte)I_MatchSpeed;
            // Clearing waits 3000 longer than an ordinary command before timing out.
            myInterface.SendCmd(ref outCmd, pOutPutData, 0x01, 0x01, 3000 + WaitTimeForACommand);
            if (outCmd != CMD_ACK_OK) //没有返回确认值说明格式不对
            {
                return -2;
            }
            return 1;
        }
        /// <summary>
        /// 关闭联网设备的电插锁	
        /// </summary>
        /// <returns>操作是否成功标志</returns>
        private int Z_CloseLock()
        {
            ushort OutCmd = 1709;
            if (!this.Connected)
            {
                return -1;
            }
            int OutBufLength = 0;
            int InBufLength = 0;//返回的字节数
            int timeout = 1000;
            // No payload is sent and none is expected. Only the reply command is checked.
            this.myInterface.SendCmd(ref OutCmd, null, OutBufLength, InBufLength, timeout + this.WaitTimeForACommand);
            // 0x7d0 is 2000, the same acknowledgement value the other helpers compare against.
            if (OutCmd != 0x7d0)
            {
                return -2;
            }
            return 1;
        }

        /// <summary>
        /// 关闭联网设备的电插锁	
        /// </summary>
        /// <returns>操作是否成功标志</returns>
        public bool CloseLock()
        {
            m_LastError = Z_CloseLock();
            if (1 == m_LastError)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 打开联网设备的电插锁
        /// </summary>
        /// <returns>操作是否成功标志</returns>
        private int Z_OpenLock()
        {
            ushort outCmd = 0x06AE; //1710
            if (Connected == false)
            {
                return -1;
            }
            // This mirrors Z_CloseLock with the next command number, and has the same empty
            // payload and timeout.
            myInterface.SendCmd(ref outCmd, null, 0x00, 0x00, 1000 + WaitTimeForACommand);
            if (outCmd != CMD_ACK_OK) //没有返回确认值说明格式不对
            {
                return -2;
            }
            return 1;
        }

        /// <summary>
        /// 打开联网设备的电插锁
        /// </summary>
        /// <returns>操作是否成功标志</returns>
        public bool OpenLock()
        {
            int z_OpenLock = Z_OpenLock();
            m_LastError = z_OpenLock;
            if (m_LastError == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Converts two 10-character date strings into packed integers and passes them to
        /// Z_SetUserHoliday. It sets m_LastError to 1 only when that call returns true; on false,
        /// m_LastError keeps its previous value.
        /// </summary>
        public bool SetUserHoliday_Spa(int dwMachineNumber, int UserNo, string StartDate, string FinishDate)
        {
            int startDateValue = 0;
            int finishDateValue = 0;
            int num2 = 0;
            int num3 = 0;
            int num = 0;
            // Both strings must be exactly 10 characters long. A null string throws here instead
            // of returning false.
            if ((StartDate.Length != 10)
                || (FinishDate.Length != 10)
                || (UserNo < 0))
            {
                m_LastError = 4;
                return false;
            }
            byte[] bStartDate = new byte[24];
            Array.Copy(Encoding.Default.GetBytes(StartDate), bStartDate, StartDate.Length);
            byte[] bFinishDate = new byte[24];
            Array.Copy(Encoding.Default.GetBytes(FinishDate), bFinishDate, FinishDate.Length);
            // Subtracting 48 (the character '0') turns each ASCII digit into its value. Characters
            // 0-3, 5-6 and 8-9 are read, and characters 4 and 7 are skipped without checks, e.g.
            // digits 1,2,3,4 give 1234.
            num = ((((bStartDate[0] - 48) * 1000) + ((bStartDate[1] - 48) * 100)) + ((bStartDate[2] - 48) * 10)) + (bStartDate[3] - 48);
            num2 = ((bStartDate[5] - 48) * 10) + (bStartDate[6] - 48);
            num3 = ((bStartDate[8] - 48) * 10) + (bStartDate[9] - 48);
            // Packs the date in the layout the holiday getters read: year y, month m and day d give
            // (y-2000)<<25 | m<<21 | d<<16, with the time left at 00:00:00.
            startDateValue = ((((num - 2000) & 0xff) << 25) | ((num2 & 0x0f) << 21)) | ((num3 & 0x1f) << 0x10);
            num = ((((bFinishDate[0] - 48) * 1000) + ((bFinishDate[1] - 48) * 100)) + ((bFinishDate[2] - 48) * 10)) + (bFinishDate[3] - 48);
            num2 = ((bFinishDate[5] - 48) * 10) + (bFinishDate[6] - 48);
            num3 = ((bFinishDate[8] - 48) * 10) + (bFinishDate[9] - 48);
            finishDateValue = ((((num - 2000) & 0xff) << 25) | ((num2 & 0x0f) << 21)) | ((num3 & 0x1f) << 0x10);
            // The 1 passed as the last argument is fixed for every call from here.
            if (Z_SetUserHoliday(UserNo, startDateValue, finishDateValue, 1))
            {
                m_LastError = 1;
                return true;
            }
            return false;
        }

    }
}
