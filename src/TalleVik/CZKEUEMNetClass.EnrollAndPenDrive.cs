/*
 * Drives a fingerprint terminal over a live connection by turning each public request into one
 * command frame. Public methods check their arguments, then call a private Z_ helper. The helper
 * builds a request byte buffer, sends it with myInterface.SendCmd, and reads the device's reply
 * code back through the same ref variable that carried the command code. The outcome is stored in
 * m_LastError and reduced to a bool. Results depend on shared state: Connected, m_PINWidth and
 * Is_TFTMachine choose payload layouts, and enrollment sets m_NeedRefresh and gIsEnroll.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace TalleVik
{
	public partial class CZKEUEMNetClass
    {
        //设备未应答或应答错误时的返回值
        private const int RUNCMD_ACK_FAILED = -2;

        #region [ PendriveRelative ]

        public bool SSR_SetPenDriveSetting(int FileMode, string FileFix, int DelAtt, int Seplit, int SeplitValue, string Field, string FieldFix)
        {
            // SeplitValue must fit in 0..255, so 256 or -1 is rejected with RUNCMD_PARAM_ERROR
            // before anything is sent.
            if (SeplitValue < 0 || SeplitValue > 255)
            {
                m_LastError = (int)RUN_CMD_RETURN_VALUE.RUNCMD_PARAM_ERROR;
                return false;
            }

            // Each buffer is sized by encoded byte count, and the copies below take all bytes
            // of the encoded text. An ASCII separator such as "," therefore becomes exactly
            // one byte.
            byte[] fileFix = new byte[Encoding.Default.GetByteCount(FileFix)];
            byte[] field = new byte[Encoding.Default.GetByteCount(Field)];
            byte[] fieldFix = new byte[Encoding.Default.GetByteCount(FieldFix)];

            System.Array.Copy(Encoding.Default.GetBytes(FileFix), fileFix, fileFix.Length);
            System.Array.Copy(Encoding.Default.GetBytes(Field), field, field.Length);
            System.Array.Copy(Encoding.Default.GetBytes(FieldFix), fieldFix, fieldFix.Length);

            // The raw int result is kept in m_LastError so that callers can see why a false return
            // happened.
            m_LastError = Z_SSR_SetPendrive(FileMode, fileFix, DelAtt, Seplit, SeplitValue, field, fieldFix);
            if (RUN_CMD_RETURN_VALUE.RUNCMD_SUCCESS == (RUN_CMD_RETURN_VALUE)m_LastError)
                return true;
            else return false;
        }

        //FileMode:0,ScantoPendrive;1,CaptureToPendrive
        //FileFix:文件名后缀
        //DelAtt:是否删除保存过的记录
        //Seplit:是否根据人员进行分离，0：不分离，1：根据人员工号进行分离
        //SeplitValue:进行工号分离时的工号后缀长度
        //Field:文本文件中数据的排列方式（“1”：用户姓名，“2”：用户工号，“3”访问记录时刻，“4”：事件标记，“5”：考勤状态）
        //FieldFix:每项数据之间的分隔符
        private int Z_SSR_SetPendrive(int FileMode, byte[] FileFix, int DelAtt, int Seplit, int SeplitValue, byte[] Field, byte[] FieldFix)
        {
            // The request payload is the whole TUSBSet structure serialized to bytes, so its
            // marshalled size is both the buffer length and the data length sent.
            TUSBSet pendrive = new TUSBSet();
            ushort dwValue = 3014;

            // A missing connection returns before any field is filled or any frame is sent.
            if (!Connected)
                return (int)RUN_CMD_RETURN_VALUE.RUNCMD_COMMUNICATION_ERROR;

            pendrive.filemode = FileMode;

            // If any input array is longer than its destination array in TUSBSet, Array.Copy
            // throws ArgumentException rather than truncating.
            System.Array.Copy(FileFix, pendrive.file_fixed_name, FileFix.Length);
            pendrive.deleteatt = DelAtt;
            pendrive.seplit_type = Seplit;
            pendrive.seplit_value = SeplitValue;
            System.Array.Copy(Field, pendrive.field, Field.Length);
            System.Array.Copy(FieldFix, pendrive.field_fixed, FieldFix.Length);
            
            // RawSerialize output is copied into a buffer of exactly Marshal.SizeOf bytes, so the
            // sent length always matches the structure layout.
            byte[] byteRequestData = new byte[Marshal.SizeOf(pendrive)];

            System.Array.Copy(RawSerialize(pendrive), byteRequestData, Marshal.SizeOf(pendrive));

            // SendCmd overwrites dwValue with the device's reply code, and only that code decides
            // success here. SendCmd's own return value is ignored.
            myInterface.SendCmd(ref dwValue, byteRequestData, Marshal.SizeOf(pendrive), Marshal.SizeOf(pendrive), WaitTimeForACommand);

            if (dwValue != (ushort)CMD_ACK_RESPONSE.CMD_ACK_OK)
                return RUNCMD_ACK_FAILED;
            else return (int)RUN_CMD_RETURN_VALUE.RUNCMD_SUCCESS;
        }


        //初始化Pendrive参数
        public bool SSR_ClearPenDriveSetting()
        {
            // The helper's code is stored first, so m_LastError is set even when this method
            // returns false.
            m_LastError = Z_SSR_ClearPendrive();

            if ((int)RUN_CMD_RETURN_VALUE.RUNCMD_SUCCESS != m_LastError)
                return false;

            return true;
        }

        private int Z_SSR_ClearPendrive()
        {
            ushort dwValue = 3015;
            int iRet = (int)RUN_CMD_RETURN_VALUE.RUNCMD_COMMUNICATION_ERROR;

            if (!Connected)
                return iRet;

            // This command waits 4000 longer than the usual WaitTimeForACommand.
            iRet = myInterface.SendCmd(ref dwValue, null, 0, 0, 4000 + WaitTimeForACommand);
            // When the reply code is 2001 and SendCmd returns 2, the helper returns 0 at once and
            // skips the ACK comparison below.
            if (dwValue == CMD_ACK_ERROR && iRet == 2)
                return 0;

            if (dwValue != (ushort)CMD_ACK_RESPONSE.CMD_ACK_OK)
                return RUNCMD_ACK_FAILED;
            else return (int)RUN_CMD_RETURN_VALUE.RUNCMD_SUCCESS;
        }

        #endregion
  
        #region [ Enroll Function ]
        //DisableDevice with Second 
        public bool DisableDeviceWithTimeOut(int dwMachineNumber, int TimeOutSec)
        {
            // Z_DisableDevice is called once with the timeout. A false result returns immediately,
            // so the loop body never repeats.
            while(!Z_DisableDevice(TimeOutSec))
            {
                return false ;
            }

            return true ;

        }

        //取消当前操作
        public bool CancelOperation()
        {
            // When there is no connection, the command is never sent and the failure is recorded
            // as a communication error.
            if (!Connected)
            {
                m_LastError = (int)RUN_CMD_RETURN_VALUE.RUNCMD_COMMUNICATION_ERROR;
            }
            else
            {
                m_LastError = Z_CancelOperation();
            }

            if (m_LastError == (int)RUN_CMD_RETURN_VALUE.RUNCMD_SUCCESS)
                return true;

            return false;
        }
        private int Z_CancelOperation()
        {
            ushort wValue = 62;
            //连接
            if (!Connected)
            {
                this.m_LastError = (int)RUN_CMD_RETURN_VALUE.RUNCMD_COMMUNICATION_ERROR;
            }
            // On any reply other than CMD_ACK_OK, SendCmd's own return value is passed up and
            // becomes m_LastError in CancelOperation.
            int ret = myInterface.SendCmd(ref wValue, null, 0, 0, WaitTimeForACommand);
            if (wValue == (ushort)CMD_ACK_RESPONSE.CMD_ACK_OK)
                return (int)RUN_CMD_RETURN_VALUE.RUNCMD_SUCCESS;
            else
                return ret;
        }

        //StartEnroll
        public bool StartEnroll(int UserID, int FingerID)
        {
            if (!Connected)
            {
                this.m_LastError = (int)RUN_CMD_RETURN_VALUE.RUNCMD_COMMUNICATION_ERROR;
            }
            else
            {
                m_LastError = Z_StartEnroll(UserID, FingerID);
            }

            // m_NeedRefresh is raised only after a successful start, marking that device data may
            // have changed.
            if (m_LastError == (int)RUN_CMD_RETURN_VALUE.RUNCMD_SUCCESS)
            {
                m_NeedRefresh = true;
                return true;
            }
            return false;
        }
        private int Z_StartEnroll(int UserID, int FingerID)
        {
            int iRet, dataLen=0;
            ushort wValue = (ushort)CMD_GROUP_KIND.CMD_STARTENROLL;
            byte[] abyData;           

            //连接
            if (!Connected)
            {
                this.m_LastError = (int)RUN_CMD_RETURN_VALUE.RUNCMD_COMMUNICATION_ERROR;
            }

            // The payload layout depends on m_PINWidth. Widths up to 5 put the finger index at
            // offset 2 and send 3 bytes. Wider PINs put it at offset 4, send 5 bytes and set
            // gIsEnroll to 1.
            abyData = new byte[MAX_TASK_NAME_LEN];

            if (m_PINWidth <= 5)
            {
                // The number of bytes copied from the little-endian int equals its decimal digit
                // count. For example, FingerID 5 copies one byte, 0x05, at the finger offset.
                System.Array.Copy(System.BitConverter.GetBytes(UserID), abyData, Math.Min(UserID.ToString().Length, 4));
                System.Array.Copy(System.BitConverter.GetBytes(FingerID), 0, abyData, 2, FingerID.ToString().Length);
                dataLen = 3;
            }
            else
            {
                System.Array.Copy(System.BitConverter.GetBytes(UserID), abyData, Math.Min(UserID.ToString().Length, 4));
                System.Array.Copy(System.BitConverter.GetBytes(FingerID), 0, abyData, 4, FingerID.ToString().Length);
                dataLen = 5;
                gIsEnroll = 1;
            }

            // A buffer length of 10 is passed while only dataLen bytes count as payload. wValue
            // returns holding the reply code.
            iRet = myInterface.SendCmd(ref wValue, abyData, 10, dataLen, WaitTimeForACommand);

            if (wValue == (ushort)CMD_ACK_RESPONSE.CMD_ACK_OK)
                return (int)RUN_CMD_RETURN_VALUE.RUNCMD_SUCCESS;
            else
                return iRet;
        }

        //Enroll function expand
        //UserID:           注册的用户的ID
        //FingerID:         当前录入的指纹的ID
        //Flag:             默认为0,如果出现非法指纹或暴力破解时，为1
        public bool StartEnrollEx(string UserID, int FingerID, int Flag)
        {
            // A blank or whitespace-only UserID, or a FingerID outside 0..10, is rejected before
            // the connection is checked. A null UserID throws on Trim.
            if (UserID.Trim() == "" || FingerID > 10 || FingerID < 0)
            {
                m_LastError = (int)RUN_CMD_RETURN_VALUE.RUNCMD_PARAM_ERROR;
                return false;
            }

            if (!Connected)
            {
                m_LastError = (int)RUN_CMD_RETURN_VALUE.RUNCMD_COMMUNICATION_ERROR;
                return false;
            }

            // As in StartEnroll, success also sets m_NeedRefresh.
            m_LastError = Z_StartEnrollEx(UserID, FingerID, Flag);
            if (m_LastError == (int)RUN_CMD_RETURN_VALUE.RUNCMD_SUCCESS)
            {
                m_NeedRefresh = true;
                return true;
            }
            return false;
        }

        private int Z_StartEnrollEx(string UserID, int FingerID, int Flag)
        {
            int iRet, dataLen, offset;
            ushort wValue = (ushort)CMD_GROUP_KIND.CMD_STARTENROLL;
            byte[] abyData;

            if (!Connected)
                return (int)RUN_CMD_RETURN_VALUE.RUNCMD_COMMUNICATION_ERROR;
            
            abyData = new byte[MAX_TASK_NAME_LEN];

            // On TFT machines the user ID occupies the first 24 bytes as text, so the finger index
            // and flag follow at offsets 24 and 25.
            offset = 24;
            dataLen = 0;

            // The TFT check comes first, so m_PINWidth is ignored on TFT machines and gIsEnroll is
            // left unchanged there.
            if (Is_TFTMachine == 1)
            {
                System.Array.Copy(System.Text.Encoding.Default.GetBytes(UserID), abyData, UserID.Length);
                System.Array.Copy(System.BitConverter.GetBytes(FingerID), 0, abyData, offset, FingerID.ToString().Length);
                System.Array.Copy(System.BitConverter.GetBytes(Flag), 0, abyData, offset + 1, Flag.ToString().Length);
                // Worked case: UserID "1001", FingerID 3 and Flag 0 give bytes "1001" at 0..3, 3
                // at offset 24 and 0 at offset 25, with a sent length of 26.
                dataLen = offset + 1 + 1;//offset + FingerID lenth + Flag Lenth
            }
            else if (m_PINWidth <= 5)
            {
                // In the narrow-PIN layout the user ID text starts at offset 0, the finger index
                // sits at offset 2 and the flag at offset 3, for 4 bytes in all.
                System.Array.Copy(Encoding.Default.GetBytes(UserID), abyData, UserID.Length);
                System.Array.Copy(System.BitConverter.GetBytes(FingerID), 0, abyData, 2, FingerID.ToString().Length);
                System.Array.Copy(System.BitConverter.GetBytes(Flag), 0, abyData, 3, Flag.ToString().Length);
                dataLen = 4;
            }
            else
            {
                // In the wide-PIN layout the finger index moves to offset 4 and the flag to offset
                // 5, for 6 bytes, and gIsEnroll is set to 1.
                System.Array.Copy(Encoding.Default.GetBytes(UserID), abyData, UserID.Length);
                System.Array.Copy(System.BitConverter.GetBytes(FingerID), 0, abyData, 4, FingerID.ToString().Length);
                System.Array.Copy(System.BitConverter.GetBytes(Flag), 0, abyData, 5, Flag.ToString().Length);
                dataLen = 6;
                gIsEnroll = 1;
            }

            iRet = myInterface.SendCmd(ref wValue, abyData, MAX_TASK_NAME_LEN, dataLen, WaitTimeForACommand);

            if (wValue == (ushort)CMD_ACK_RESPONSE.CMD_ACK_OK)
                return (int)RUN_CMD_RETURN_VALUE.RUNCMD_SUCCESS;
            else
                return iRet;
        }
        #endregion

        #region [ Identify Function ]
        //StartIdentify
        public bool StartIdentify()
        {
            if (!Connected)
            {
                this.m_LastError = (int)RUN_CMD_RETURN_VALUE.RUNCMD_COMMUNICATION_ERROR;
            }
            else
            {
                // Unlike enrollment, a successful identify start does not set m_NeedRefresh.
                m_LastError = Z_StartIdentify();
            }
            if (m_LastError == (int)RUN_CMD_RETURN_VALUE.RUNCMD_SUCCESS)
                return true;

            return false;
        }

        private int Z_StartIdentify()
        {
            ushort wValue = 60;
            //连接
            if (!Connected)
            {
                return (int)RUN_CMD_RETURN_VALUE.RUNCMD_COMMUNICATION_ERROR;
            }
            int ret = myInterface.SendCmd(ref wValue, null, 0, 0, WaitTimeForACommand);
            if (wValue == (ushort)CMD_ACK_RESPONSE.CMD_ACK_OK)
                return (int)RUN_CMD_RETURN_VALUE.RUNCMD_SUCCESS;
            else
                return ret;
        }
        #endregion

        #region [ Download Function ]
        //download a user templating from device to pc, expand
        public bool GetUserTmpEx(int dwMachineNumber, string dwEnrollNumber, int dwFingerIndex, ref int Flag, ref byte[] TmpData, ref int TmpLength)
        {
            // tmpLength starts at the template buffer capacity and is handed to the query by ref.
            // Only after success is its final value copied to TmpLength.
            int tmpLength = TMP_BUF_LEN;
            byte[] dwEnrollNumberValue = new byte[24];
            System.Text.Encoding dwEnCode;
            string sDwEnrollNumber;
            // The enroll number is padded into a 24-byte zero buffer, read back as ASCII with NULs
            // stripped, and parsed as an int. A non-numeric value makes int.Parse throw
            // FormatException, and text longer than 24 bytes makes Array.Copy throw.
            System.Array.Copy(Encoding.Default.GetBytes(dwEnrollNumber), dwEnrollNumberValue, dwEnrollNumber.ToString().Length);
            dwEnCode = System.Text.Encoding.ASCII;
            sDwEnrollNumber = dwEnCode.GetString(dwEnrollNumberValue);
            sDwEnrollNumber = sDwEnrollNumber.Replace("\0", "");

            m_LastError = Z_QueryUserTempEx(int.Parse(sDwEnrollNumber), dwFingerIndex, ref Flag, ref TmpData, ref tmpLength);
            if ((int)RUN_CMD_RETURN_VALUE.RUNCMD_SUCCESS== m_LastError)
            {
                TmpLength = tmpLength;
                return true;
            }
            else
                return false;
        }
        #endregion

        #region [ Device Function ]
        #region [ GetDeviceStrInfo ]

        public bool GetDeviceStrInfo(int dwMachineNumber, int dwInfo, ref string Value)
        {
            // The helper fills only the first 87 bytes, so bytes 87..99 stay zero. The IndexOf for
            // "\0" below therefore always finds a terminator.
            byte[] strsen=new byte[100];
            m_LastError = Z_GetDeviceStrInfo(dwInfo, ref strsen);

            if (m_LastError == (int)RUN_CMD_RETURN_VALUE.RUNCMD_SUCCESS)
            {
                Value = System.Text.Encoding.Default.GetString(strsen); ;
                // Everything from the first NUL onward is cut off, leaving only the device's text.
                Value = Value.Remove(Value.IndexOf("\0"));
                return true;
            }
            else return false;

        }

        private int Z_GetDeviceStrInfo(int dwInfo, ref byte[] strinfo)
        {
            ushort wValue = 11;
            byte[] abyDatav;

            abyDatav = new byte[100];

            //连接
            if (!Connected)
                return (int)RUN_CMD_RETURN_VALUE.RUNCMD_COMMUNICATION_ERROR;

            // The first 12 bytes of the authorization code form the request, and the 13th byte is
            // sent as the zero already in the buffer.
            byte[] authCode = System.Text.Encoding.Default.GetBytes(InformationAuthentication.AuthorizationCode());
            System.Array.Copy(authCode, abyDatav, 12);

            myInterface.SendCmd(ref wValue, abyDatav, 100, 13, WaitTimeForACommand);

            // Without CMD_ACK_OK the reply data is never copied, so strinfo keeps its earlier
            // contents.
            if (wValue != (ushort)CMD_ACK_RESPONSE.CMD_ACK_OK)
                return RUNCMD_ACK_FAILED;

            //返回数据
            Array.Copy(abyDatav, 13, strinfo, 0, 87);

            return (int)RUN_CMD_RETURN_VALUE.RUNCMD_SUCCESS;

        }
        #endregion

        //读取当前HIDEvent的卡号,有刷卡事件时返回TRUE,否则返回FALSE
        public bool GetHIDEventCardNumAsStr(ref string strHIDEventCardNum)
        {
            // The card number is produced only while HIDEvent is 1. Otherwise the ref string is
            // left untouched and false is returned.
            if (HIDEvent == 1)
            {
                // The first four bytes are read as an unsigned 32-bit value and formatted in
                // decimal. For example, 0x39 0x30 0x00 0x00 gives "12345".
                ulong ulCardNumValue =  System.BitConverter.ToUInt32(ENVENT_CardNumver, 0);
                String sCardValue = ulCardNumValue.ToString();
                strHIDEventCardNum = sCardValue;
            }
            if (HIDEvent != 1)
                return false;
            return true;
        }

        public bool UseGroupTimeZone()
        {
            // Returns true only when m_UseGroup is exactly 1.
            if (m_UseGroup != 1)
                return false;
            return true;

        }

        public bool SetDeviceMAC(int dwMachineNumber, string sMAC)
        {
            byte[] abyData = new byte[100];
            byte[] abyData2;

            System.Text.Encoding encode = System.Text.Encoding.Default;
            // The payload is the MAC authorization code followed by the MAC text, and 4 bytes plus
            // the MAC length are copied. "00:17:61:12:34:56" (17 characters) thus gives 21 bytes.
            abyData2 = encode.GetBytes(InformationAuthentication.WriteMacAuthCode() + sMAC);
            System.Array.Copy(abyData2, abyData, 4 + sMAC.Length);

            // The payload is built before the connection check, but nothing is sent while
            // disconnected.
            if (!Connected)
            {
                this.m_LastError = (int)RUN_CMD_RETURN_VALUE.RUNCMD_COMMUNICATION_ERROR;
                return false;
            }

            // This command code is shared with the communication-password setter. Only the payload
            // prefix differs.
            ushort wValue = 12;

            myInterface.SendCmd(ref wValue, abyData, 0, 4 + sMAC.Length, WaitTimeForACommand);
            if (wValue == (ushort)CMD_ACK_RESPONSE.CMD_ACK_OK)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        #region [ DeviceCommPWD ]
        //dwCommKey,0-999999
        public bool SetDeviceCommPwd(int dwMachineNumber, int CommKey)
        {
            // m_LastError holds the helper's code whether or not the call succeeds.
            m_LastError = Z_SetDeviceCommPwd(CommKey);

            if (m_LastError == (int)RUN_CMD_RETURN_VALUE.RUNCMD_SUCCESS)
                return true;

            return false;
        }

        private int Z_SetDeviceCommPwd(int dwCommKey)
        {
            byte[] byteCommKey;
            ushort dwValue = 12;

            byteCommKey = new byte[100];

            if (!Connected)
                return (int)RUN_CMD_RETURN_VALUE.RUNCMD_COMMUNICATION_ERROR;

            // The payload is the 7-byte prefix counted here followed by the decimal key. Key
            // 123456 therefore gives 13 bytes inside a 100-byte buffer.
            System.Array.Copy(Encoding.Default.GetBytes(InformationAuthentication.SetCommKeyAuthCode() + dwCommKey.ToString()), byteCommKey, 7 + dwCommKey.ToString().Length);

            myInterface.SendCmd(ref dwValue, byteCommKey, 100, 7 + dwCommKey.ToString().Length, WaitTimeForACommand);

            // Any reply other than CMD_ACK_OK maps to RUNCMD_ACK_FAILED (-2).
            if (dwValue != (ushort)CMD_ACK_RESPONSE.CMD_ACK_OK)
                return RUNCMD_ACK_FAILED;
            else
                return (int)RUN_CMD_RETURN_VALUE.RUNCMD_SUCCESS;
        }
        #endregion

        #region [ ShorKeyRelative ]

        //Get the parameter of the specified shortcut_key
        // Parameter:
        //          [I]:  ShortKeyID   -   快捷键选择,根据快捷键名称选择
        //              SK_UPARROW1  (0)    
        //              SK_DOWNARROW1 (1) 
        //              SK_RIGHTARROW1 (2)        
        //              SK_LEFTARROW1 (3)    
        //              SK_UPARROW2 (4)        
        //              SK_DOWNARROW2 (5)         
        //              SK_RIGHTARROW2 (6)        
        //              SK_LEFTARROW2 (7)      
        //              SK_ENTER (8)         
        //              SK_ESC (9)        
        //              USERSY_15 (15)

        //              [I]:  *ShortKeyFun   快捷键功能选择
        //                  SK_FUN_UNDEF (0)    未定义
        //                  SK_FUN_ONEWORK (1)  上班
        //                  SK_FUN_OFFWORK (2)  下班
        //                  SK_FUN_OT (3)       加班
        //                  SK_FUN_USERDEFINE (4)   用户自定义

        //              [O]:  *StateCode   快捷状态代码
        //                  SK_FUN_ONEWORK (1)  上班
        //                  SK_FUN_OFFWORK (2)  下班
        //                  SK_FUN_OT (3)       加班
        //                  SK_FUN_USERDEFINE (0)   用户自定义

        //              [O]:  *StateName  快捷状态名称 12 字符 

        //              [O]:  *AutoChange  快捷状态自动切换
        //                  SK_AUTO_NO (0)  不自动切换
        //                  SK_AUTO_YES (1) 自动切换

        //              [O]:  *AutoChangeTime   自动切换时间，时间格式（09:05、17:00、13:32……）

        public bool SSR_GetShortkey(int ShortKeyID, ref int ShortKeyFun, ref int StateCode, ref string StateName, ref int AutoChange, ref string AutoChangeTime)
        {
            byte[] pbyStateName;
            byte[] pbyAutoChangeTime;

            // IDs above I_FunRS485 or below 0 are rejected with RUNCMD_PARAM_ERROR before any
            // buffer is allocated.
            if (ShortKeyID < 0 || ShortKeyID > I_FunRS485)
            {
                m_LastError = (int)RUN_CMD_RETURN_VALUE.RUNCMD_PARAM_ERROR;
                return false;
            }

            // The name buffer holds STATE_NAME_LEN plus 14 extra bytes, and the time buffer holds
            // 62. Both start zeroed, so unfilled tails decode as NULs.
            pbyStateName = new byte[STATE_NAME_LEN + 2 + 2 + 10];
            pbyAutoChangeTime = new byte[62];

            m_LastError = Z_SSR_GetShortKey(ShortKeyID,
                                            ref ShortKeyFun,
                                            ref StateCode,
                                            pbyStateName,
                                            ref AutoChange,
                                            pbyAutoChangeTime);
            // StateName and AutoChangeTime are assigned only on success. On failure the caller's
            // strings keep their old values.
            if (m_LastError == (int)RUN_CMD_RETURN_VALUE.RUNCMD_SUCCESS)
            {
                StateName = System.Text.Encoding.Default.GetString(pbyStateName);
                // Text is cut at the first NUL only when one exists. A completely full buffer
                // keeps its whole decoded text.
                if (StateName.IndexOf("\0") != -1)
                    StateName = StateName.Remove(StateName.IndexOf("\0"));

                AutoChangeTime = System.Text.Encoding.Default.GetString(pbyAutoChangeTime);
                if (AutoChangeTime.IndexOf("\0") != -1)
                    AutoChangeTime = AutoChangeTime.Remove(AutoChangeTime.IndexOf("\0"));
                return true;
            }
            else
                return false;

        }

        // Sets the shortcut key that SSR_GetShortkey reads, through SetShortkey (the keyfunc,
        // statekey, statetimezone and comanyface tables). The state name serves as the key's name,
        // function name and description, the function name being what SSR_GetShortkey hands back
        // as StateName.
        public bool SSR_SetShortkey(int ShortKeyID, int ShortKeyFun, int StateCode, string StateName, int AutoChange, string AutoChangeTime)
        {
            // The same ID range as SSR_GetShortkey, rejected before anything is sent.
            if (ShortKeyID < 0 || ShortKeyID > I_FunRS485)
            {
                m_LastError = (int)RUN_CMD_RETURN_VALUE.RUNCMD_PARAM_ERROR;
                return false;
            }
            return SetShortkey(1, ShortKeyID, StateName, StateName, ShortKeyFun, StateCode, StateName, StateName, AutoChange, AutoChangeTime);
        }
        #endregion
        #endregion
    }
}
