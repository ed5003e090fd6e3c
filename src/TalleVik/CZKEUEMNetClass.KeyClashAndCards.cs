/*
 * Checks one short-key entry against another for conflicts by key function, and wraps device
 * commands: deleting logs by time, reading USB-drive export settings, writing up to four
 * fingerprint templates to a card, emptying cards and clearing device data. Each device wrapper
 * calls a private Z_ helper, stores its integer status in m_LastError and returns true only when
 * that status is 1. The command helpers return -1 when Connected is false, send a numeric command
 * through myInterface.SendCmd and treat any reply other than CMD_ACK_OK as failure. A successful
 * ClearData also sets m_NeedRefresh, and its helper drops cached buffers and counts.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace TalleVik
{
public partial class CZKEUEMNetClass
    {
        #region 短键匹配,主要用于新键全部更改后的自动冲突检测
        /// <summary>
        /// 对标准键盘的冲突检测
        /// </summary>
        /// <returns>false没有冲突，true有冲突</returns>
        public bool clashCheckStd(TShortKeyStd shortKeyTable, TShortKeyStd setItem, int Num)
        {
            // A timed key (keyFun 1) clashes when the other entry is also timed with a different
            // keyID and the same stateCode, or when both have autochange set and share a nonzero
            // value in any of Time1..Time7. Example: keyIDs 2 and 5, both autochange, Time3 = 830
            // on both gives true. A zero slot on either side counts as unused and never matches.
            if (setItem.keyFun == 1)//定时键
            {
                if (shortKeyTable.keyFun == 1)
                {
                    if (setItem.keyID != shortKeyTable.keyID && setItem.stateCode == shortKeyTable.stateCode)
                    {
                        return true;
                    }
                }
                // autochange must render as "True" or "False" for bool.Parse; any other text
                // throws a FormatException.
                if ((setItem.keyID != shortKeyTable.keyID) && (shortKeyTable.keyFun == 1) && (setItem.keyFun == 1) && bool.Parse(setItem.autochange.ToString()) && bool.Parse(shortKeyTable.autochange.ToString()))
                {
                    if (setItem.Time1 != 0 && shortKeyTable.Time1 != 0 && setItem.Time1 == shortKeyTable.Time1)
                    {
                        return true;
                    }
                    if (setItem.Time2 != 0 && shortKeyTable.Time2 != 0 && setItem.Time2 == shortKeyTable.Time2 ||
                        setItem.Time3 != 0 && shortKeyTable.Time3 != 0 && setItem.Time3 == shortKeyTable.Time3 ||
                        setItem.Time4 != 0 && shortKeyTable.Time4 != 0 && setItem.Time4 == shortKeyTable.Time4 ||
                        setItem.Time5 != 0 && shortKeyTable.Time5 != 0 && setItem.Time5 == shortKeyTable.Time5 ||
                        setItem.Time6 != 0 && shortKeyTable.Time6 != 0 && setItem.Time6 == shortKeyTable.Time6 ||
                        setItem.Time7 != 0 && shortKeyTable.Time7 != 0 && setItem.Time7 == shortKeyTable.Time7)
                    {
                        return true;
                    }
                }
                return false;
            }
            else if (setItem.keyFun == 2)//工作码
            {
                // Work codes clash with any other work-code entry whose keyID differs, whatever
                // the other fields hold.
                if (shortKeyTable.keyFun == 2 && setItem.keyID != shortKeyTable.keyID)
                {
                    return true;
                }
                return false;
            }
            else if (setItem.keyFun == 3)//功能键
            {
                // Function keys follow the same rule as work codes: the same keyFun with a
                // different keyID is a clash.
                if (shortKeyTable.keyFun == 3 && (setItem.keyID != shortKeyTable.keyID || false))
                {
                    return true;
                }
                return false;
            }
            // keyFun values other than 1, 2 and 3 never report a clash.
            return false;
        }
        /// <summary>
        /// 对个性化按键进行冲突匹配
        /// </summary>
        public bool clashCheck(TShortKey shortKeyTable, TShortKey setItem, int Num)
        {
            int i;//循环变量
            if (setItem.keyFun == 1)//定时键
            {
                // When Num is 0 or less the loop body never runs, so no clash is reported for any
                // key type.
                for (i = 0; i < Num; i++)
                {
                    // Unlike clashCheckStd, this stateCode test does not require the table entry
                    // to be a timed key as well.
                    if (setItem.keyID != shortKeyTable.keyID && setItem.stateCode == shortKeyTable.stateCode)
                    {
                        return true;
                    }
                    if ((setItem.keyID != shortKeyTable.keyID) && (shortKeyTable.keyFun == 1) && (setItem.keyFun == 1) && bool.Parse(setItem.autochange.ToString()) && bool.Parse(shortKeyTable.autochange.ToString()))
                    {
                        if (setItem.Time1 != 0 && shortKeyTable.Time1 != 0 && setItem.Time1 == shortKeyTable.Time1)
                        {
                            return true;
                        }
                        if (setItem.Time2 != 0 && shortKeyTable.Time2 != 0 && setItem.Time2 == shortKeyTable.Time2 ||
                            setItem.Time3 != 0 && shortKeyTable.Time3 != 0 && setItem.Time3 == shortKeyTable.Time3 ||
                            setItem.Time4 != 0 && shortKeyTable.Time4 != 0 && setItem.Time4 == shortKeyTable.Time4 ||
                            setItem.Time5 != 0 && shortKeyTable.Time5 != 0 && setItem.Time5 == shortKeyTable.Time5 ||
                            setItem.Time6 != 0 && shortKeyTable.Time6 != 0 && setItem.Time6 == shortKeyTable.Time6 ||
                            setItem.Time7 != 0 && shortKeyTable.Time7 != 0 && setItem.Time7 == shortKeyTable.Time7)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            else if (setItem.keyFun == 2)//工作码
            {
                for (i = 0; i < Num; i++)
                {
                    if (shortKeyTable.keyFun == 2 && (setItem.keyID != shortKeyTable.keyID || false))
                    {
                        return true;
                    }
                }
                return false;
            }
            else if (setItem.keyFun == 3)//功能键
            {
                for (i = 0; i < Num; i++)
                {
                    if (shortKeyTable.keyFun == 3 && (setItem.keyID != shortKeyTable.keyID || false))
                    {
                        return true;
                    }
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// 200及AS系列的冲突检测
        /// </summary>
        public bool clashCheckOld(TOldShortKey shortKeyTable, TOldShortKey setItem, int Num)
        {
            int i;//循环变量
            if (setItem.keyFun == 1)
            {
                for (i = 0; i < Num;i++)
                {
                    if (setItem.keyID != shortKeyTable.keyID && setItem.stateCode == shortKeyTable.stateCode)
                    {
                        return true;
                    }
                    // Here all seven time slots are tested in one condition, with the same
                    // nonzero-and-equal rule per slot.
                    if ((setItem.keyID != shortKeyTable.keyID) && (shortKeyTable.keyFun == 1) && (setItem.keyFun == 1) && bool.Parse(setItem.autochange.ToString()) && bool.Parse(shortKeyTable.autochange.ToString()))
                    {
                        if (setItem.Time1 != 0 && shortKeyTable.Time1 != 0 && setItem.Time1 == shortKeyTable.Time1 ||
                            setItem.Time2 != 0 && shortKeyTable.Time2 != 0 && setItem.Time2 == shortKeyTable.Time2 ||
                            setItem.Time3 != 0 && shortKeyTable.Time3 != 0 && setItem.Time3 == shortKeyTable.Time3 ||
                            setItem.Time4 != 0 && shortKeyTable.Time4 != 0 && setItem.Time4 == shortKeyTable.Time4 ||
                            setItem.Time5 != 0 && shortKeyTable.Time5 != 0 && setItem.Time5 == shortKeyTable.Time5 ||
                            setItem.Time6 != 0 && shortKeyTable.Time6 != 0 && setItem.Time6 == shortKeyTable.Time6 ||
                            setItem.Time7 != 0 && shortKeyTable.Time7 != 0 && setItem.Time7 == shortKeyTable.Time7)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            else if (setItem.keyFun == 2)//工作码
            {
                for (i = 0; i < Num; i++)
                {
                    if (shortKeyTable.keyFun == 2 && (setItem.keyID != shortKeyTable.keyID || false))
                    {
                        return true;
                    }
                }
                return false;
            }
            else if (setItem.keyFun == 3)
            {
                for (i = 0; i < Num; i++)
                {
                    if (shortKeyTable.keyFun == 3 && (setItem.keyID != shortKeyTable.keyID || false))
                    {
                        return true;
                    }
                }
                return false;
            }
            else
            {
                // Entries whose keyFun is not 1, 2 or 3 never clash.
                return false;
            }
        }
        #endregion
        #region   按时间删除日志
        public bool SSR_DelLogByTime_Spa(String Time)
        {
            Int32 iYear, iMonth, iDay, iHour, iMinute, iSec;
            // Time is read by fixed positions: year at 0-3, month at 5-6, day at 8-9 and minute at
            // 14-15, with the hour and second offsets taken from I_STOPBIT and I_MatchSpeed. Text
            // shorter than 19 characters fails with error 4. Non-digit text in a field makes
            // Convert.ToInt32 throw rather than return false.
            if (Time.Length < 19)
            {
                m_LastError = 4;
                return false;
            }
            iMonth = Convert.ToInt32(Time.Substring(5, 2));
            iDay = Convert.ToInt32(Time.Substring(8, 2));
            iHour = Convert.ToInt32(Time.Substring(I_STOPBIT, 2));
            iMinute = Convert.ToInt32(Time.Substring(14, 2));
            iSec = Convert.ToInt32(Time.Substring(I_MatchSpeed, 2));
            iYear = Convert.ToInt32(Time.Substring(0, 4));

            // Ranges are checked before any DateTime is built, so the helper's constructor cannot
            // throw. The year must lie in 1900..2100, and DaysInMonth rejects impossible days:
            // "2023-02-30" fails because February 2023 has 28 days, while "2024-02-29" passes.
            if (iSec > 59 || iMinute > 59 || iHour > 23 || iMonth < 1 || iMonth > 12 || iYear < 1900 || iYear > 2100
                || iDay < 1 || iDay > DateTime.DaysInMonth(iYear, iMonth))
            {
                m_LastError = 4;
                return false;
            }
            // The helper returns 1 on acknowledgement, -1 when not connected and -2 when the
            // device refuses.
            this.m_LastError = this.Z_SSR_DelLogByTime(iYear, iMonth, iDay, iHour, iMinute, iSec);
            if (this.m_LastError == 1)
                return true;
            else
                return false;


        }
        private int Z_SSR_DelLogByTime(int year, int month, int day, int hour, int minute, int second)
        {
            ushort cmd = 0;
            uint StdCmdLow;
            DateTime t;
            Byte[] tb = new byte[4];

            cmd = 136;
            if (!Connected)
            {
                return -1;
            }

            t = new DateTime(year, month, day, hour, minute, second);
            // EncodeTime packs the time into a uint; its four bytes, in BitConverter's machine
            // byte order, are the whole payload of command 136.
            StdCmdLow = EncodeTime(t);
            Byte[] StdCmdLow_b = System.BitConverter.GetBytes(StdCmdLow);

            Array.Copy(StdCmdLow_b, tb, 4);
            // The 4-byte size of the uint is passed for both length arguments.
            myInterface.SendCmd(ref cmd, tb, Marshal.SizeOf(StdCmdLow), Marshal.SizeOf(StdCmdLow), WaitTimeForACommand);
            if (cmd != CMD_ACK_OK)
            {
                return -2;
            }
            else
            {
                return 1;
            }
        }
        #endregion
        #region   SSR_GetPenDriveSetting
        public bool SSR_GetPenDriveSetting(ref int FileMode, ref String FileFix, ref int DelAtt, ref int Seplit, ref int SeplitValue, ref string Field, ref string FieldFix)
        {
            {
                int filemode = 0, deleteatt = 0, seplit_type = 0, seplit_value = 0;
                string file_fixed_name = "", _field = "", field_fixed = "";
                // Locals receive the values so the ref parameters stay unchanged when the read
                // fails.
                this.m_LastError = this.Z_SSR_GetPendrive(ref filemode, ref file_fixed_name, ref deleteatt, ref seplit_type, ref seplit_value, ref _field, ref field_fixed);
                if (this.m_LastError == 1)
                {
                    FileMode = filemode;
                    DelAtt = deleteatt;
                    Seplit = seplit_type;
                    SeplitValue = seplit_value;
                    // The listed literal sequences are removed from the fixed-name text, then the
                    // text is cut at its first NUL so the padding of the fixed-size device field
                    // is dropped.
                    FileFix = file_fixed_name.Replace("ÿÿÿE¥çv", "").Replace("u\f\u0090É\u0004\u00A0Ø‡", "").Replace("¥", "").Replace("*v,", "");
                    if (FileFix.IndexOf("\0") != -1)
                        FileFix = FileFix.Remove(FileFix.IndexOf("\0"));
                    // Field is only cut at its first NUL; no sequences are removed from it.
                    Field = _field;
                    if (Field.IndexOf("\0") != -1)
                        Field = Field.Remove(Field.IndexOf("\0"));
                    FieldFix = field_fixed.Replace("ÿÿÿE¥çv", "").Replace("u\f\u0090É\u0004\u00A0Ø‡", "").Replace("¥", "").Replace("*v,", "");
                    if (FieldFix.IndexOf("\0") != -1)
                        FieldFix = FieldFix.Remove(FieldFix.IndexOf("\0"));
                    return true;
                }
                return false;
            }
        }
        private int Z_SSR_GetPendrive(ref int filemode, ref String file_fixed_name, ref int deleteatt, ref int seplit_type, ref int seplit_value, ref String field, ref String field_fixed)
        {
            UInt16 cmd = 3013;
            byte[] tb = null;
            TUSBSet up = new TUSBSet();

            // The buffer holds a TUSBSet plus two spare bytes and is used both for the request and
            // for the reply.
            tb = new byte[Marshal.SizeOf(up) + 2];
            if (!this.Connected)
            {
                return -1;
            }

            // Only the first byte of the request is set; the rest of the buffer goes out as zeros.
            tb[0] = 1;

            myInterface.SendCmd(
                ref cmd, tb, Marshal.SizeOf(up) + 2, 10, WaitTimeForACommand);

            if (cmd != CMD_ACK_OK)
            {
                return -2;
            }
            else
            {
                // The reply overwrites tb and is mapped onto TUSBSet from offset 0 by
                // RawDeserialize.
                up = (TUSBSet)RawDeserialize(tb, 0, typeof(TUSBSet));
                filemode = up.filemode;
                // Each whole byte array is decoded, NUL padding included; ASCII decoding turns
                // bytes above 127 into '?'. The caller trims the results.
                file_fixed_name = Encoding.ASCII.GetString(up.file_fixed_name, 0, up.file_fixed_name.Length);
                deleteatt = up.deleteatt;
                seplit_type = up.seplit_type;
                seplit_value = up.seplit_value;
                field = Encoding.ASCII.GetString(up.field, 0, up.field.Length);
                field_fixed = Encoding.ASCII.GetString(up.field_fixed, 0, up.field_fixed.Length);
                return 1;
            }
        }
        #endregion 
        #region 上传指纹信息
        public bool WriteCard(int dwMachineNumber, int dwEnrollNumber, int dwFingerIndex1, Byte[] TmpData1, int dwFingerIndex2, Byte[] TmpData2, int dwFingerIndex3, Byte[] TmpData3, int dwFingerIndex4, Byte[] TmpData4)
        {
            // ptr is a 12-byte header of four 3-byte slots at offsets 0, 3, 6 and 9: two bytes of
            // template length followed by one byte of finger index. TmpData holds the templates
            // back to back. Example: lengths 500 and 600 give 500 at bytes 0-1, index at 2, 600 at
            // bytes 3-4, index at 5, with the second template starting at TmpData offset 500 and
            // 1100 bytes in total.
            Byte[] ptr = new byte[12];
            Byte[] TmpData = new Byte[4096];
            int Tmplength = 0;
            int TmpLen = 0;
            // A null first template fails at once without setting m_LastError.
            if (TmpData1 != null)
            {
                // If the first template's length cannot be found, Tmplength stays 0, so no later
                // template is added and an all-zero header is sent.
                if (this.Z_FPTempLength(TmpData1, ref TmpLen) == 1)
                {
                    Array.Copy(BitConverter.GetBytes(TmpLen), ptr, 2);
                    ptr[2] = (Byte)(dwFingerIndex1);
                    Array.Copy(TmpData1, TmpData, TmpLen);
                    Tmplength += TmpLen;
                }
            }
            else
            {
                return false;
            }
            // Later templates are appended only after earlier data exists and their own length is
            // found; a skipped slot stays zero in the header.
            if (Tmplength != 0 && (this.Z_FPTempLength(TmpData2, ref TmpLen) == 1))
            {
                Array.Copy(BitConverter.GetBytes(TmpLen), 0, ptr, 3, 2);
                ptr[5] = (Byte)(dwFingerIndex2);
                Array.Copy(TmpData2, 0, TmpData, Tmplength, TmpLen);
                Tmplength += TmpLen;
            }
            if (Tmplength != 0 && (this.Z_FPTempLength(TmpData3, ref TmpLen) == 1))
            {
                Array.Copy(BitConverter.GetBytes(TmpLen), 0, ptr, 6, 2);
                ptr[8] = (Byte)(dwFingerIndex3);
                Array.Copy(TmpData3, 0, TmpData, Tmplength, TmpLen);
                Tmplength += TmpLen;
            }
            if (Tmplength != 0 && (this.Z_FPTempLength(TmpData4, ref TmpLen) == 1))
            {
                Array.Copy(BitConverter.GetBytes(TmpLen), 0, ptr, 9, 2);
                ptr[11] = (Byte)(dwFingerIndex4);
                Array.Copy(TmpData4, 0, TmpData, Tmplength, TmpLen);
                Tmplength += TmpLen;
            }
            this.m_LastError = this.Z_MFWrite(dwEnrollNumber, ptr, TmpData);
            if (m_LastError == 1)
            {
                return true;
            }
            return false;
        }
        private int Z_FPTempLength(Byte[] pTmpData, ref int TmpLen)
        {
            // The do/while(false) runs once; a positive length from BiokeyTemplateLength gives 1,
            // anything else gives 4.
            do
            {
                TmpLen = BiokeyTemplateLength(pTmpData);
                if (TmpLen > 0)
                    break;
            }
            while (false);
            if (TmpLen > 0)
                return 1;
            else
                return 4;
        }

        private int Z_MFWrite(int dwEnrollNumber, Byte[] sigdata, Byte[] pTmpData)
        {
            UInt16 cmd = 0;
            byte[] tb = new byte[4110];
            int bcmd = 0;
            int sigdatalen = 0;
            int m = 0;

            cmd = 76;
            if (!Connected)
            {
                return -1;
            }
            // The enroll number takes 4 bytes when m_PINWidth is above 5, otherwise its low 2
            // bytes, and the header starts right after it.
            if (m_PINWidth > 5)
            {
                Array.Copy(BitConverter.GetBytes((int)dwEnrollNumber), tb, 4);
                m = 4;
            }
            else
            {
                Array.Copy(BitConverter.GetBytes(dwEnrollNumber), tb, 2);
                m = 2;
            }

            // The payload length is the sum of the four 2-byte lengths at header offsets 0, 3, 6
            // and 9, matching the layout WriteCard builds.
            sigdatalen = BitConverter.ToUInt16(sigdata, 0) + BitConverter.ToUInt16(sigdata, 3) + BitConverter.ToUInt16(sigdata, 6) + BitConverter.ToUInt16(sigdata, 9);

            // The buffer becomes: enroll number, 12-byte header, then the concatenated templates.
            Array.Copy(sigdata, 0, tb, m, 12);//直接加载12位[数据字头指纹索引信息]
            Array.Copy(pTmpData, 0, tb, m + 12, sigdatalen);

            // The data block is pushed first with ZEMBPRO_SENDDATA; command 76 then goes out with
            // no payload and a 1000 ms wait. A failed push returns -2 without sending the command.
            if (this.myInterface.ZEMBPRO_SENDDATA(tb, m + 12 + sigdatalen, 2500) == true)
            {
                bcmd = myInterface.SendCmd(ref cmd, tb, 0, 0, 1000);
            }
            else
            {
                return -2;
            }
            // Without an acknowledgement the SendCmd return value picks the status: 2 gives 0, 1
            // gives -4, 4 gives -5 and anything else gives -2.
            if (cmd != CMD_ACK_OK)
            {
                if (bcmd == 2)
                {
                    return 0;
                }
                else
                {
                    if (bcmd == 1)
                    {
                        return -4;
                    }
                    else if (bcmd == 4)
                    {
                        return -5;
                    }
                    else
                    {
                        return -2;
                    }
                }

            }
            else
            {
                return 1;
            }
        }
        #endregion
        #region 删除所有指纹机中的指纹信息 EmptyCard
       
        public bool EmptyCard(int dwMachineNumber)
        {
            this.m_LastError = this.Z_MFEmpty();
            if (this.m_LastError == 1)
            {
                return true;
            }
            else
                return false;
        }
        private int Z_MFEmpty()
        {
            // Command 78 carries no payload.
            UInt16 cmd = 78;
            int ret = 0;

            if (!Connected)
            {
                return -1;
            }

            ret = myInterface.SendCmd(ref cmd, null, 0, 0, this.WaitTimeForACommand);
            // Non-acknowledged replies use the same return-value mapping as Z_MFWrite.
            if (cmd == CMD_ACK_OK)
            {
                return 1;
            }
            else
            {
                if (ret == 2)
                {
                    return 0;//IS EMPTY
                }
                else if (ret == 1)
                {
                    return -4;
                }
                else if (ret == 4)
                {
                    return -5;
                }
                else
                {
                    return -2;
                }
            }
        }
        #endregion
        #region 清除门禁机的日志状态信息

        public bool ClearData(Int32 dwMachineNumber, int DataFlag)
        {
            this.m_LastError = this.Z_ClearDataEx(DataFlag);
            if (this.m_LastError == 1)
            {
                // m_NeedRefresh is set only after a successful clear.
                this.m_NeedRefresh = true;
                return true;
            }
            else
            {
                return false;
            }



        }
        private int Z_ClearDataEx(int flag)
        {
            Byte[] tb;
            UInt16 cmd;

            if (!Connected)
            {
                return -1;
            }
            cmd = 14;
            // The flag must lie in 1..5 or status 4 is returned. The connection test comes first,
            // so a disconnected device reports -1 even for a bad flag.
            if ((flag < 1 || flag > 5))
            {
                return 4;
            }


            tb = new byte[1];
            tb[0] = (byte)flag;

            // The one-byte flag is the payload, and the wait is 3000 ms longer than the normal
            // command wait.
            myInterface.SendCmd(
                ref cmd, tb, 1, 1, 3000 + WaitTimeForACommand);
            if (cmd != CMD_ACK_OK)
            {
                return -2;
            }
            // Only after an acknowledgement are the cached Buffer and Buffer_Aux dropped, UserSize
            // and TmpSize zeroed and UserIDs cleared. UserBuffer itself is kept; only its size
            // count is reset.
            if (Buffer != null)
            {
                Buffer = null;
            }
            if (UserBuffer != null)
            {
                UserSize = 0;
            }
            if (Buffer_Aux != null)
            {
                Buffer_Aux = null;
            }
            TmpSize = 0;
            this.UserIDs = null;
            return 1;
        }
        #endregion
    }
}
