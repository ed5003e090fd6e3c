/*
 * Provides holiday, holiday-time-zone, face-template, card-number and real-time-log operations
 * against a connected device. Most public methods delegate to a private Z_ helper, store its
 * integer result in the shared m_LastError, and return true only when that result is 1. Each Z_
 * helper first returns -1 when Connected is false, then builds a byte request, sends it through
 * myInterface under a numeric command code, and maps the reply command to a result. Successful
 * face writes and deletes set m_NeedRefresh. The card number is kept in m_CardNumber between
 * calls, and ReadRTLog leaves its reply buffers and counters on the instance.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace TalleVik
{
    public partial class CZKEUEMNetClass
    {
        //清除假日
        public bool ClearUserHoliday_Spa(int dwMachineNumber)
        {
            // Z_ClearUserHoliday has already set m_LastError; on failure this wrapper overwrites
            // its -1 or -2 with 0, so callers only ever see 0 or 1 here.
            if (Z_ClearUserHoliday())
            {
                m_LastError = 1;
                return true;
            }
            m_LastError = 0;

            return false;
        }


        //带返回值的ClearUserHoliday(int dwMachineNumber)
        public bool SSR_ClearUserHoliday_Spa(int dwMachineNumber)
        {
            // Same outcome as ClearUserHoliday_Spa: a -1 or -2 from the helper is replaced by 0.
            if (Z_ClearUserHoliday() == false)
            {
                m_LastError = 0;   //不知道具体是什么原因，但应该是命令不支持引起
                return false;
            }
            else
            {
                m_LastError = 1;
                return true;
            }
        }

        private bool Z_ClearUserHoliday()
        {
            ushort Command = 1723;
            if (Connected == false)
            {
                m_LastError = -1;
                return false;
            }
            // The command carries no payload, and its wait is 3000 added to the usual
            // WaitTimeForACommand.
            myInterface.SendCmd(ref Command, null, 0, 0, 3000 + WaitTimeForACommand);

            if (Command != CMD_ACK_OK)
            {
                m_LastError = -2;       //不知道具体是什么原因，但应该是命令不支持引起
                return false;
            }

            m_LastError = 1;
            return true;
        }

        public Boolean GetHoliday(int dwMachineNumber, ref string Holiday)
        {
            byte[] buffer = new byte[210];
            byte[] btHoliday = new byte[210];

            int iHoliday = 0;

            //以24小时为单位取
            m_LastError = Z_GetHoliday(ref btHoliday, ref iHoliday);
            if (m_LastError == 1)
            {
                Array.Copy(btHoliday, buffer, btHoliday.Length);
                // The whole 210-byte buffer is decoded, so any unwritten tail turns into NUL
                // characters at the end of Holiday.
                Holiday = System.Text.Encoding.Default.GetString(buffer);
                return true;
            }
            return false;
        }
        private int Z_GetHoliday(ref byte[] rgsInterval, ref int iInterval)
        {
            UInt16 Command;
            Command = 300;
            byte[] buffer = new Byte[210];
            int Holi;
            THoliday holi;
            if (Connected == false) return -1;
            // The request is just HTZID in the first four bytes; the reply is read back into the
            // same buffer before being mapped onto THoliday.
            Array.Copy(BitConverter.GetBytes(HTZID), buffer, 4);
            myInterface.SendCmd(ref Command, buffer, buffer.Length, 4, WaitTimeForACommand);
            if (Command != CMD_ACK_OK)
                return -2;
            Holi = 0;
            holi = new THoliday();
            holi = (THoliday)RawDeserialize(buffer, 0, typeof(THoliday));
            for (int iIndex = 0; iIndex < 24; iIndex++)
            {
                // Entries whose four interval values do not add up to exactly 1 are skipped, and
                // Holi counts them so kept entries pack together: if entries 0 and 2 are skipped,
                // entry 1 lands at offset 0 and entry 3 at offset 8.
                if (1 != (int)(holi.intervals[iIndex, 0, 0] + holi.intervals[iIndex, 0, 1] + holi.intervals[iIndex, 1, 0] + holi.intervals[iIndex, 1, 1]))
                {
                    Holi = Holi + 1;
                    continue;
                }
                String se = string.Format(Commands.HOLIDAY, holi.intervals[iIndex, 0, 0], holi.intervals[iIndex, 0, 1], holi.intervals[iIndex, 1, 0], holi.intervals[iIndex, 1, 1]);
                // Each written interval takes the next eight characters.
                Array.Copy(System.Text.Encoding.Default.GetBytes(se), 0, rgsInterval, (iIndex - Holi) * 8, se.Length);
            }

            // The reported length is eight per skipped entry, so 20 skipped entries give 160.
            iInterval = Holi * 8;
            return 1;
        }

        public Boolean SSR_GetHoliday(int dwMachineNumber, int HolidayID, ref int BeginMonth, ref int BeginDay, ref int EndMonth, ref int EndDay, ref int TimeZoneID)
        {
            int month1 = 0;
            int day1 = 0;
            int month2 = 0;
            int day2 = 0;
            int sTZID = 0;

            m_LastError = Z_GetHolidayTZ(HolidayID, ref month1, ref day1, ref month2, ref day2, ref sTZID);
            if (m_LastError == 1)
            {
                BeginMonth = month1;
                BeginDay = day1;
                EndMonth = month2;
                EndDay = day2;
                TimeZoneID = sTZID;
                return true;
            }
            else
            {
                return false;
            }
        }
        private int Z_GetHolidayTZ(int iHlodayID, ref int iBeginMonth, ref int iBeginDay, ref int iEndMonth, ref int iEndDay, ref int iTimeZoneID)
        {
            ushort Command = 91;
            THolidayTz holi = new THolidayTz();
            byte[] buffer = new byte[100];
            int LID;            //存储id

            if (Connected == false)
            {
                return -1;
            }

            // The upper bound on the ID depends on the firmware flag; outside 1 to the bound the
            // method returns 4 without sending anything.
            if (m_IsNewFirmware > 0)
            {
                if (iHlodayID < 1 || iHlodayID > NEWMINHOLIDAYNO)     //不在范围内，依据sdk文档返回4  ID值非法
                {
                    return 4;
                }
            }
            else
            {
                if (iHlodayID < 1 || iHlodayID > MINHOLIDAYNO)
                {
                    return 4;
                }
            }

            LID = (UInt16)iHlodayID;
            holi.ID = (UInt16)LID;

            // The two-byte ID goes at the start of the buffer, and both the send length and the
            // expected reply length are the marshaled size of THolidayTz.
            byte[] bLID = BitConverter.GetBytes(holi.ID);
            Array.Copy(bLID, buffer, bLID.Length);
            myInterface.SendCmd(ref Command, buffer, Marshal.SizeOf(holi), Marshal.SizeOf(holi), WaitTimeForACommand);

            if (Command != CMD_ACK_OK)
            {

                if (Command == CMD_ACK_ERROR)
                {
                    return -100;    //获取假日时区 不支持该命令
                }
                else
                {
                    return -2;
                }

            }

            // Only the first ten bytes of the reply are mapped onto the structure.
            holi = (THolidayTz)RawSerializeObjectWithBidimensionalArray(buffer, 0, typeof(THolidayTz));

            // HDate holds begin month, begin day, end month, end day and time zone ID at indexes 0
            // to 4.
            iTimeZoneID = holi.HDate[4];
            iBeginMonth = holi.HDate[0];
            iBeginDay = holi.HDate[1];
            iEndMonth = holi.HDate[2];
            iEndDay = holi.HDate[3];

            return 1;
        }


        /// <summary>
        /// 将二维数组写入
        /// </summary>
        public static object RawSerializeObjectWithBidimensionalArray(byte[] rawdatas, int startIndex, System.Type anytype)
        {
            // The size is fixed at ten bytes whatever anytype is; an array shorter than that gives
            // null, and startIndex plus ten past the array end makes Marshal.Copy throw.
            int rawsize = 10;
            IntPtr buffer = IntPtr.Zero;
            try
            {
                if (rawdatas.Length < rawsize)
                    return null;
                buffer = Marshal.AllocHGlobal(rawsize);
                Marshal.Copy(rawdatas, startIndex, buffer, rawsize);
                return Marshal.PtrToStructure(buffer, anytype);
            }
            finally
            {
                // On the early null return buffer is still IntPtr.Zero, which FreeHGlobal ignores.
                Marshal.FreeHGlobal(buffer);
            }

        }


        public Boolean GetUserFace(int dwMachineNumber, string dwEnrollNumber, int dwFaceIndex, ref byte[] TmpData, ref int TmpLength)
        {
            byte[] p_ZkData = new byte[24];
            byte[] p_Data = System.Text.Encoding.Default.GetBytes(dwEnrollNumber);
            // The count copied is the string's character count, not its encoded byte count, and
            // more than 24 makes Array.Copy throw; TmpData must hold at least 28 bytes because the
            // helper builds its request inside it.
            Array.Copy(p_Data, p_ZkData, dwEnrollNumber.Length);
            // get user's data
            m_LastError = Z_GetUserFace(p_ZkData, dwFaceIndex, ref TmpData, ref TmpLength);
            if (m_LastError == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public bool GetUserFaceStr(int dwMachineNumber, string dwEnrollNumber, int dwFaceIndex, ref string TmpData, ref int TmpLength)
        {
            byte[] rgszNum = new byte[24];
            byte[] tmpdata = new byte[FACE_BUF_LEN];
            char[] result = new char[FACE_BUF_LEN];
            // TmpLength starts as the buffer capacity, which Z_GetUserFace passes to the read.
            TmpLength = FACE_BUF_LEN;

            Array.Copy(System.Text.Encoding.Default.GetBytes(dwEnrollNumber), rgszNum, dwEnrollNumber.Length);
            m_LastError = Z_GetUserFace(rgszNum, dwFaceIndex, ref tmpdata, ref TmpLength);
            if (m_LastError == 1)
            {
                // EncodeStr turns the raw template bytes into characters in result and returns how
                // many it wrote; that count becomes both TmpLength and the string length.
                TmpLength = EncodeStr(result, tmpdata, TmpLength);
                char[] chs = result;
                TmpData = new string(chs, 0, TmpLength);
                return true;
            }
            else
            {
                return false;
            }
        }

        private int Z_GetUserFace(byte[] pszDwEnrollNum, int iFaceIdx, ref byte[] pTmpData, ref int iTmpLength)
        {
            if (Connected == false)
            {
                return -1;
            }
            // A ZKFACEVersion of 0 stops the request with -100 before anything is sent.
            if (EmKeyOptions.ZKFACEVersion == 0)
            {
                return -100;
            }
            ushort Command;
            //填充协议的已提交PIN值
            Array.Copy(pszDwEnrollNum, pTmpData, 24);
            pTmpData[24] = 0;

            //填充手指索引值
            pTmpData[I_VThreshold] = (byte)iFaceIdx;

            Command = 150;
            // The first 28 bytes are the request; the value returned by the read replaces
            // iTmpLength even when the reply command is then treated as a failure.
            iTmpLength = myInterface.ZEMBPRO_READDATA(ref Command, pTmpData, iTmpLength, 28, BlockSize, WaitTimeFor1KData);
            if (Command == CMD_ACK_ERROR)
            {
                return 0;
            }
            if (Command == 4981)  //人脸版本不对应 由于人脸下载没有ALG 1:N兼容处理 所以做特殊判断
            {
                return Z_ERROR_FACE_VER_DEV;
            }
            if (Command != CMD_ACK_OK)
            {
                return -2;
            }
            return 1;
        }

        public bool SetUserFace(int dwMachineNumber, string dwEnrollNumber, int dwFaceIndex, byte[] TmpData, int TmpLength)
        {
            byte[] p_ZkData = new byte[24];
            Array.Copy(System.Text.Encoding.Default.GetBytes(dwEnrollNumber), p_ZkData, dwEnrollNumber.Length);
            m_LastError = Z_SetUserFace(p_ZkData, dwFaceIndex, TmpData, TmpLength);
            if (m_LastError == 1)
            {
                m_NeedRefresh = true;
                return true;
            }
            else
            {
                return false;
            }
        }
        public bool SetUserFaceStr(int dwMachineNumber, string dwEnrollNumber, int dwFaceIndex, string TmpData, int TmpLength)
        {
            int len = FACE_BUF_LEN + 1;
            byte[] tmpdata = new byte[len];
            byte[] p_ZkData = new byte[24];
            int length = 0;
            Array.Copy(System.Text.Encoding.Default.GetBytes(dwEnrollNumber), p_ZkData, dwEnrollNumber.Length);

            // DecodeStr fills the byte buffer from the string and returns the byte count; zero or
            // less yields error 4 with no request sent.
            length = DecodeStr(TmpData, tmpdata);
            if (length > 0)
            {
                m_LastError = Z_SetUserFace(p_ZkData, dwFaceIndex, tmpdata, length);
                if (m_LastError == 1)
                {
                    this.m_NeedRefresh = true;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                this.m_LastError = 4;
                return false;
            }
        }
        private int Z_SetUserFace(byte[] pszDwEnrollNum, int iFaceIdx, byte[] pMem, int iMemLength)
        {
            ushort Command = 151;
            byte[] tmpdata = new byte[28];
            int t_data = 0;
            if (Connected == false)
            {
                return -1;
            }
            if (EmKeyOptions.ZKFACEVersion == 0)
            {
                return -100;
            }
            if (pszDwEnrollNum == null || pMem == null)
            {
                return 4;
            }
            TCommuFaceTmp pFaceTmp = new TCommuFaceTmp();   //人脸模板结构体
            // Only the start of the template is mapped onto TCommuFaceTmp, to read its Reserved
            // field.
            pFaceTmp = (TCommuFaceTmp)RawDeserialize(pMem, 0, typeof(TCommuFaceTmp));
            // Template and device must agree on version 8: a template whose low Reserved byte is 7
            // is refused on a version-8 device, and one marked 8 is refused on any other version.
            if ((pFaceTmp.Reserved & 0xFF) != 8 && EmKeyOptions.ZKFACEVersion == 8)
            {
                return Z_ERROR_FACE_VER;
            }
            if ((pFaceTmp.Reserved & 0xFF) == 8 && EmKeyOptions.ZKFACEVersion != 8)
            {
                return Z_ERROR_FACE_VER;
            }

            t_data = iMemLength;
            if (t_data > FACE_BUF_LEN) //防止下载模板的长度大于了底层分配的内存空间长度故而发生死机的问题
            {
                return -3;
            }
            //填充协议的企业内部唯一编码
            Array.Copy(pszDwEnrollNum, tmpdata, 24);
            tmpdata[24] = 0;

            //填充手指索引值
            tmpdata[I_VThreshold] = (byte)iFaceIdx;

            //填充数据长度值
            byte[] bfacedatalength = BitConverter.GetBytes(t_data);
            // Bytes 26 and 27 carry the low two bytes of the length; on a little-endian host 2048
            // is written as 0x00 then 0x08.
            Array.Copy(bfacedatalength, 0, tmpdata, 26, 2);
            // The 28-byte header and the template are sent together, with a wait of 16000.
            int iAckCmd = myInterface.ZEMBPRO_SENDCMDDATA(ref Command, pMem, t_data, tmpdata, 28, 1 * 16 * 1000/* 16 seconds */); //timeout 16 sec
            if (Command != CMD_ACK_OK)
            {
                // The reply command is checked before the value the send call returned; 2 maps to
                // 0, 1 to -4, 4 to -5, and anything else to -2.
                if (Command == 4994 || Command == 4995)
                {
                    return Z_ERROR_FACE_VER_DEV;
                }
                if (iAckCmd == 2)
                {
                    return 0;
                }
                if (iAckCmd == 1)
                {
                    return -4;
                }
                if (iAckCmd == 4)
                {
                    return -5;
                }
                return -2;
            }
            return 1;
        }

        public bool DelUserFace(int dwMachineNumber, string dwEnrollNumber, int dwFaceIndex)
        {
            int len = 24;
            byte[] rgdDelData = new byte[len];
            Array.Copy(System.Text.Encoding.Default.GetBytes(dwEnrollNumber), rgdDelData, dwEnrollNumber.Length);
            m_LastError = Z_DelUserFace(rgdDelData, dwFaceIndex);
            if (m_LastError == 1)
            {
                m_NeedRefresh = true;
                return true;
            }
            else
            {
                return false;
            }
        }
        private int Z_DelUserFace(byte[] pszDwEnrollNum, int iFaceIdx)
        {
            ushort Command = 152;
            //重新装配协议的数据负载区

            byte[] pData = new byte[28];
            if (Connected == false)
            {
                return -1;
            }
            if (EmKeyOptions.ZKFACEVersion == 0)
            {
                return -100;
            }
            //填充协议的已提交PIN值
            Array.Copy(pszDwEnrollNum, pData, 24);
            pData[24] = 0;

            //填充手指索引值
            pData[I_VThreshold] = (byte)iFaceIdx;

            // The delete uses the same 28-byte PIN and index layout as the face read and write.
            int iAckCmd = myInterface.SendCmd(ref Command, pData, 0, 28, 4000 + WaitTimeForACommand);
            // Three different replies all map to 0: an error acknowledgement with a returned value
            // of 2, and the codes 4991 and 4989.
            if (Command == CMD_ACK_ERROR && iAckCmd == 2)
            {
                return 0;
            }
            if (Command == 4991)
            {
                return 0;
            }
            if (Command == 4989)
            {
                return 0;
            }
            if (Command != CMD_ACK_OK)
            {
                return -2;
            }

            return 1;
        }

        public bool SetStrCardNumber(string ACardNumber)
        {
            if (ACardNumber == null)
            {
                m_LastError = 4;
                return false;
            }

            // Int32.Parse throws for text that is not a decimal integer or does not fit in 32
            // bits; null was already turned into error 4 above.
            CardID = Int32.Parse(ACardNumber);

            int nLength = 8;
            byte[] pDMessage = new byte[nLength];

            byte[] data = BitConverter.GetBytes(CardID);
            pDMessage = data;
            // Only the first four bytes of m_CardNumber are replaced, and m_ValueSet records that
            // a card number is now set.
            Array.Copy(pDMessage, 0, m_CardNumber, 0, 4);
            m_ValueSet = true;
            return true;
        }
        public bool GetStrCardNumber(out string ACardNumber)
        {
            byte[] pDMessage = new byte[8];
            // Reads back the same four bytes SetStrCardNumber wrote, so "123" round-trips to "123"
            // on the same host.
            for (int iIndex = 0; iIndex < 4; iIndex++)
            {
                pDMessage[iIndex] = m_CardNumber[iIndex];
            }
            CardID = BitConverter.ToInt32(pDMessage, 0);
            ACardNumber = CardID.ToString();
            return true;
        }

        public Boolean ReadRTLog(int dwMachineNumber)
        {
            m_LastError = Z_ReadRTLog();
            if (m_LastError == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        private int Z_ReadRTLog()
        {
            ushort Command;
            int BufSize = 2 * 1024;
            if (Connected == false)
            {
                return -1;
            }

            string sV = version;
            // String.Compare uses culture-sensitive text ordering, so the firmware version string
            // is compared character by character, not as a number.
            if (String.Compare(sV, Commands.VERSION_REFRESH_LOG_8000220AC) < 0)
            {
                return -100;
            }

            // Both 2 KB buffers are allocated on the first call and reused afterwards.
            if (ReadRTLogBuf == null)
            {
                ReadRTLogBuf = new byte[BufSize];
                GetRTLogStartAddr = new byte[BufSize];
            }
            // The request is RTLogNum in the first four bytes; the send length is 1024 and the
            // payload length 4.
            Array.Copy(BitConverter.GetBytes(RTLogNum), ReadRTLogBuf, 4);

            Command = 90;
            myInterface.SendCmd(ref Command, ReadRTLogBuf, 1024, 4, WaitTimeForACommand);
            if (Command != CMD_ACK_OK)
            {
                return -2;
            }
            // After the reply, the first four bytes give RTLogSize and the rest of the buffer is
            // copied to GetRTLogStartAddr.
            Array.Copy(ReadRTLogBuf, 4, GetRTLogStartAddr, 0, ReadRTLogBuf.Length - 4);

            // GetRTLogLoopAddr refers to the same array as GetRTLogStartAddr, not a separate copy.
            GetRTLogLoopAddr = GetRTLogStartAddr;
            RTLogSize = BitConverter.ToInt32(ReadRTLogBuf, 0);
            // GetRTLog walks the new records from the first.
            GetRTLogStartPos = 0;

            if (RTLogSize > 0)
            {
                // RTLogNum advances only when the reply reports a size above zero, so the next
                // request carries the new number.
                RTLogNum++;
            }
            return 1;
        }
    }
}
