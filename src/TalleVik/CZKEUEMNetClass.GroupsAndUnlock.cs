/*
 * Reads and writes access settings on the terminal: a user's time zones and group, a group's time
 * zones with its holiday flag and verify style, and the unlock group combinations. Each public
 * method calls a private Z_ helper. The helper checks Connected, turns the enrollment number into
 * an internal PIN (SSR_GetPIN1 on TFT machines, GetPIN1 otherwise), packs a small byte buffer,
 * sends it through myInterface.SendCmd and reads the reply back from that same buffer. A reply
 * code of 2000 counts as success, and helpers record 1, -1 (not connected) or -2 (other reply) in
 * m_LastError, which the public wrappers turn into their bool result.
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
       /// Puts cmdNo in the first four bytes of a 100-byte buffer, sends it under the caller's
       /// command code and decodes the reply into cmdparams. Returns 1 on a 2000 reply, -1 when
       /// disconnected and -2 otherwise. On TFT machines cmdparams needs at least four entries.
       /// </summary>
       int GetTZs(ref ushort cmdCmd, int cmdNo, int[] cmdparams, ref int cmdbufNum)
       {
           byte[] buff = new byte[100];
           int BufSize = 100;
           int bufNum = 4;
           int result = 0;
           if (!Connected)
           {
               return -1;
           }
           Array.Copy(BitConverter.GetBytes(cmdNo), buff, 4);
           myInterface.SendCmd(ref cmdCmd, buff, BufSize, bufNum, WaitTimeForACommand);
           if (cmdCmd != CMD_ACK_OK)
           {
               return -2;
           }
           if (Is_TFTMachine != 0)
           { //is tftmachine
               // TFT replies are read as single bytes at offsets 2, 4, 6 and 0 into entries 0 to
               // 3, and the other bytes are ignored.
               cmdparams[0] = Convert.ToUInt16(buff[2]);
               cmdparams[1] = Convert.ToUInt16(buff[4]);
               cmdparams[2] = Convert.ToUInt16(buff[6]);
               cmdparams[3] = Convert.ToUInt16(buff[0]);
           }
           else
           {
               // Other machines reply with a signed count followed by 32-bit values. A negative
               // count is mapped back with -1 - count, so -3 becomes 2, and sets cmdbufNum to 1
               // (the group's time zones are used); otherwise cmdbufNum becomes 0.
               result = BitConverter.ToInt32(buff, 0);
               Array.Clear(cmdparams, 0, cmdparams.Length);//清空参数
               if (result < 0)
               {
                   result = -1 - result;
                   cmdbufNum = 1;
               }
               else
               {
                   cmdbufNum = 0;
               }
               // At most three values are copied, from offsets 4, 8 and 12, so a count of 5 still
               // fills only entries 0 to 2.
               if (result > 3)
               {
                   result = 3;
               }
               for (int i = 0; i < result; i++)
               {
                   cmdparams[i] = BitConverter.ToInt32(buff, 4 + 4 * i);

               }
           }
           return 1;
       }

       /// <summary>
       /// Resolves cmdIndex to a PIN, fetches its time zones with the I_MThreshold command into
       /// cmdparams, and passes GetTZs's flag out through cmdbufNum.
       /// </summary>
       int Z_GetUserTZs(int cmdIndex, int[] cmdparams, ref int cmdbufNum)
       {
           {

               ushort cmdCmd;
               int ret = 0;
               int bufNum = 0;
               // The caller's first entry is saved before GetTZs clears or overwrites cmdparams,
               // because the -1 check below needs it.
               int iTZ1 = cmdparams[0];
               int iPIN1 = cmdIndex;
               {
                   // On TFT machines the enrollment number goes to SSR_GetPIN1 as its decimal text
                   // in a zero-padded buffer, and tempBuf is the same array as Buf.
                   byte[] Buf = new byte[MAX_TASK_NAME_LEN];
                   byte[] tempBuf = Buf;
                   if (Is_TFTMachine != 0)
                   {
                       //对于TFT的机器来讲
                       Array.Copy(System.Text.Encoding.Default.GetBytes(cmdIndex.ToString()), tempBuf, System.Text.Encoding.Default.GetBytes(cmdIndex.ToString()).Length);
                       iPIN1 = SSR_GetPIN1(Buf);
                   }
                   else
                   {
                       iPIN1 = GetPIN1(cmdIndex);
                   }
                   cmdCmd = (ushort)I_MThreshold;
                   ret = GetTZs(ref cmdCmd, iPIN1, cmdparams, ref bufNum);
                   cmdbufNum = bufNum;
                   // When the caller passed -1 in the first slot and the flag came back set, the
                   // first value moves to the third slot and the first slot becomes -1.
                   if (iTZ1 == -1 && bufNum != 0)
                   {
                       cmdparams[2] = cmdparams[0];
                       cmdparams[0] = -1;
                   }
               }
               return ret;
           }
       }

       //获用户组
       public bool GetUserTZStr(int dwMachineNumber, int UserID, ref string TZs)
       {
               int[] TZIndex = new int[10];
               int bufNum = 0;

               // The group flag from the fetch is stored in m_UseGroup whether or not the fetch
               // succeeded.
               m_LastError = Z_GetUserTZs(UserID, TZIndex, ref bufNum);
               m_UseGroup = bufNum;

               // Joins the values with colons: four on TFT machines, three otherwise, so 1, 2, 0
               // gives "1:2:0". On failure it returns false with the code in m_LastError, and TZs
               // is left unchanged.
               if (1 == m_LastError)
               {
                   if (Is_TFTMachine != 0)
                   {
                       string[] TmpStrings = new string[4 + 3];
                       TmpStrings[0] = TZIndex[0].ToString();
                       TmpStrings[1] = ":";
                       TmpStrings[2] = TZIndex[1].ToString();
                       TmpStrings[3] = ":";
                       TmpStrings[4] = TZIndex[2].ToString();
                       TmpStrings[5] = ":";
                       TmpStrings[6] = TZIndex[3].ToString();
                       TZs = String.Concat(TmpStrings);
                   }
                   else
                   {
                       string[] stringTmp = new string[5];
                       stringTmp[0] = TZIndex[0].ToString();
                       stringTmp[1] = ":";
                       stringTmp[2] = TZIndex[1].ToString();
                       stringTmp[3] = ":";
                       stringTmp[4] = TZIndex[2].ToString();

                       TZs = String.Concat(stringTmp);
                   }

               }
               return (1 == m_LastError);
       }

       //设置用户组
       private bool Z_SetUserGroup(int cmdIndex, int cmdNo)
       {

           // Command 22 carries eight bytes: the resolved PIN in bytes 0 to 3 and the group number
           // in bytes 4 to 7.
           ushort cmdCmd = 22;
           int[] param = new int[2];
           byte[] SendData = new byte[8];
           int iPIN1 = 0;

           byte[] buff = new byte[MAX_TASK_NAME_LEN];

           if (!Connected)
           {
               m_LastError = -1;
               return false;
           }

           if (Is_TFTMachine != 0)//对于 TFT 机器
           {
               // SSR_GetPIN1 looks the user up by the decimal text of cmdIndex, as the read paths do.
               Array.Copy(System.Text.Encoding.Default.GetBytes(cmdIndex.ToString()), buff, cmdIndex.ToString().Length);
               iPIN1 = SSR_GetPIN1(buff);
               param[0] = iPIN1;
               param[1] = cmdNo;

           }
           else//不是TFT
           {
               param[0] = GetPIN1(cmdIndex);
               param[1] = cmdNo;
           }
           //把数据拷贝到Buff数组中

           Array.Copy(BitConverter.GetBytes(param[0]), 0, SendData, 0, 4);
           Array.Copy(BitConverter.GetBytes(param[1]), 0, SendData, 4, 4);


           //操作
           myInterface.SendCmd(ref cmdCmd, SendData, 8, 5, WaitTimeForACommand);
           if (cmdCmd != CMD_ACK_OK)//没有成功
           {
               m_LastError = -2;
               return false;
           }
           m_LastError = 1;
           return true;
       }

       public bool SetUserGroup(int dwMachineNumber, int dwEnrollNumber, int UserGrp)
       {
           // Returns true only when the helper left m_LastError at 1.
           Z_SetUserGroup(dwEnrollNumber, UserGrp);
           if (1 == m_LastError)
           {
               return true;
           }
           else
               return false;
       }

       /// <summary>
       /// Puts the resolved PIN in cmdNo, sends it as the four-byte payload of command 21, then
       /// reads the reply's first 32 bits back into cmdNo.
       /// </summary>
       private bool Z_GetUserGroup(int cmdIndex, ref int cmdNo)
       {


           if (!Connected)
           {
               m_LastError = -1;
               return false;
           }

           byte[] Buff = new byte[MAX_TASK_NAME_LEN];
           ushort cmdCmd = 21;

           if (Is_TFTMachine != 0)//对于 TFT 机器
           {

               {
                   // The decimal text of cmdIndex is copied with the string's length as the byte
                   // count.
                   Array.Copy(System.Text.Encoding.Default.GetBytes(cmdIndex.ToString()), Buff, cmdIndex.ToString().Length);
                   cmdNo = SSR_GetPIN1(Buff);

               }
           }
           else
           {
               cmdNo = GetPIN1(cmdIndex);
           }

           byte[] TempBuff = new byte[8];
           Array.Copy(BitConverter.GetBytes(cmdNo), TempBuff, 4);

           myInterface.SendCmd(ref cmdCmd, TempBuff, 4, 4, WaitTimeForACommand);
           // cmdNo is overwritten from the reply buffer before the reply code is checked, so it
           // changes even on failure.
           cmdNo = BitConverter.ToInt32(TempBuff, 0);
           if (cmdCmd != CMD_ACK_OK)
           {
               m_LastError = -2;
               return false;

           }
           else
           {
               // Only the low byte is kept, so a reply of 0x0103 gives group 3.
               cmdNo = cmdNo & 0xff;
               m_LastError = 1;
               return true;
           }

       }
       //获取用户组结束
       public bool GetUserGroup(int dwMachineNumber, int dwEnrollNumber, ref int UserGrp)
       {
               // UserGrp can be overwritten even when the call fails, so callers must check the
               // returned bool.
               Z_GetUserGroup(dwEnrollNumber, ref UserGrp);
               int Result = 1;
               if (Result == m_LastError)
               {
                   return true;
               }
               else
                   return false;
       }




       //设置时区    
       //返回值是命令状态
       private int Z_SetGroupTZs(int cmdIndex, int[] cmdparams)
       {
           // Command 26 sends the group index and time-zone list through SetTZs, and its status is
           // passed back unchanged for SetGroupTZStr to compare against 1.
           ushort cmdCmd = 26;
           return SetTZs(ref cmdCmd, cmdIndex, cmdparams);

       }
       public bool SetGroupTZStr(int dwMachineNumber, int GroupIndex, string TZs)
       {
               int[] TZIndex;
               byte[] TempByteBuf = new byte[10];

               // The text of TZs goes into a ten-byte buffer for ExtractTZs to parse, so a string
               // of more than ten characters makes Array.Copy throw.
               Array.Copy(System.Text.Encoding.Default.GetBytes(TZs), TempByteBuf, TZs.Length);
               TZIndex = new int[10];
               ExtractTZs(TempByteBuf, TZIndex);
               m_LastError = Z_SetGroupTZs(GroupIndex, TZIndex);
               return (1 == m_LastError) ? true : false;
       }


       //获取组的时区       
       private int Z_GetGroupTZs(int cmdIndex, int[] cmdparams)
       {
           ushort cmdCmd;
           // Clears the first three entries, then reuses GetTZs with I_VThreshold, so group time
           // zones come back in the same layout as user time zones.
           cmdparams[0] = 0;
           cmdparams[1] = 0;
           cmdparams[2] = 0;
           int cmdbufNum = 0;

           cmdCmd = I_VThreshold;
           return GetTZs(ref cmdCmd, cmdIndex, cmdparams, ref cmdbufNum);

       }
       /// <summary>
       /// Builds colon-separated text in a 200-byte copy of Buf, which must hold 200 bytes for the
       /// final copy back. Each nonzero entry is written as its decimal digits. Each zero entry
       /// leaves a zero byte, one byte long like its text "0".
       /// </summary>
       private int SaveIntList(byte[] Buf, int[] List, int ListSize)
       {
           int i;
           string TempString;
           int BufLen;
           {
               byte[] TempBuf = new byte[200];
               i = 0;
               Array.Copy(Buf, TempBuf, Buf.Length);
               TempBuf[0] = 0;
               TempString = "";
               if (ListSize <= 0) return 0;
               TempString = List[0].ToString();
               if (List[0] != 0)
               {
                   Array.Copy(System.Text.Encoding.ASCII.GetBytes(TempString), TempBuf, TempString.Length);
               }

               BufLen = 0;

               i = 1;
               while (i < ListSize)
               {
                   BufLen = BufLen + TempString.Length;
                   // With {1,2,3} this writes "1:2:3"; with {1,0,3} it writes the bytes '1', ':',
                   // 0, ':', '3'.
                   TempBuf[BufLen] = (byte)':';
                   TempBuf[BufLen = BufLen + 1] = 0;
                   TempString = List[i].ToString();
                   if (List[i] != 0)
                   {
                       Array.Copy(System.Text.Encoding.ASCII.GetBytes(TempString), 0, TempBuf, BufLen, TempString.Length);
                   }
                   i++;
               }
               Array.Copy(TempBuf, Buf, TempBuf.Length);
               Array.Copy(TempBuf, BufLen, TempBuf, 0, TempBuf.Length - BufLen);
               TempString = System.Text.Encoding.Default.GetString(TempBuf);
               return BufLen + TempString.Length;
           }
       }


       public bool GetGroupTZStr(int dwMachineNumber, int GroupIndex, ref string TZs)//取得组时区字符串
       {
               byte[] Buf;

               Buf = new byte[200];
               int[] TZIndex = new int[10];
               m_LastError = Z_GetGroupTZs(GroupIndex, TZIndex);
               if (1 == m_LastError)
               {
                   // With {1,0,3}, SaveIntList leaves "1:\0:3" followed by zero bytes. The text is
                   // cut at the first double NUL, then each single NUL becomes "0", which gives
                   // "1:0:3". All zeros give "0:0:0" through the trailing-colon step.
                   SaveIntList(Buf, TZIndex, 3);
                   TZs = System.Text.Encoding.Default.GetString(Buf);
                   if (TZs.IndexOf(Convert.ToChar(0x00).ToString() + Convert.ToChar(0x00).ToString()) != -1)
                   {
                       TZs = TZs.Remove(TZs.IndexOf(Convert.ToChar(0x00).ToString() + Convert.ToChar(0x00).ToString()));
                   }
                   if (TZs.EndsWith(":"))
                       TZs = TZs + "0";
                   TZs = TZs.Replace(Convert.ToChar(0x00).ToString(), "0");
                   return true;
               }

               return false;

       }

       public bool SSR_GetGroupTZ(int dwMachineNumber, int GroupNo, ref int Tz1, ref int Tz2, ref int Tz3, ref int VaildHoliday, ref int VerifyStyle)
       {
               int by = 0;
               int by1 = 0;
               int by2 = 0;
               int by3 = 0;
               int by4 = 0;
               // Tz1 to VerifyStyle are left unchanged unless the helper returns 1.
               m_LastError = Z_GetGroupTZ(GroupNo, ref by, ref by1, ref by2, ref by3, ref by4);
               if (1 == m_LastError)
               {
                   Tz1 = by;

                   Tz2 = by1;
                   Tz3 = by2;
                   VaildHoliday = by3;
                   VerifyStyle = by4;
                   return true;
               }
               else
               {
                   return false;
               }
       }
       //nTzNo1,
       //nTzNo2,
       //nTzNo3,3 个时区
       //conByValidHoliday是否有节假日
       //为0时不验证，为1时验证
       private int Z_GetGroupTZ(int cmdIndex, ref int nTzNo1, ref int nTzNo2, ref int nTzNo3,
                                   ref int conByValidHoliday, ref int conByVerifyStyle)
       {

           ushort cmdCmd = I_VThreshold;
           byte[] SendData = new byte[10];
           int RcvBufSize = 0;
           TGroup Group = new TGroup();
           byte[] TempRcvData = SendData;
           Type StructType = Group.GetType();
           Group = (TGroup)RawDeserialize(TempRcvData, 0, StructType);


           if (!Connected)
           {
               return -1;
           }

           if ((cmdIndex < 0) || (cmdIndex > MAXGROUPNO))//这里是组中的权限组的总数
           {
               return 4; //返回权限组超过的错误语句
           }
           Group.ID = ((byte)cmdIndex);

           // The byte count is the digit count of cmdIndex: group 7 copies one byte and group 12
           // copies two.
           System.Buffer.BlockCopy(BitConverter.GetBytes((short)Group.ID), 0, SendData, 0, cmdIndex.ToString().Length);

           myInterface.SendCmd(ref cmdCmd, SendData, Marshal.SizeOf(Group), Marshal.SizeOf(Group), WaitTimeForACommand);

           if (cmdCmd != CMD_ACK_OK)
           {
               if (cmdCmd == CMD_ACK_ERROR)
               {
                   return -100;
               }
               else
               {
                   return -2;
               }
           }
           else
           {
               TempRcvData = SendData;
               Group = (TGroup)RawDeserialize(TempRcvData, 0, StructType);
               nTzNo1 = (int)(Group.TZID[0]);
               nTzNo2 = (int)(Group.TZID[1]);
               nTzNo3 = (int)(Group.TZID[2]);
               // Any bit under the FILE_ATTRIBUTE_NORMAL mask reports holiday 1, and the verify
               // style itself is the low seven bits.
               conByVerifyStyle = (Group.VerifyStyle & FILE_ATTRIBUTE_NORMAL);
               if (conByVerifyStyle != 0)
               {
                   RcvBufSize = 1;
               }
               else
               {
                   RcvBufSize = 0;
               }
               conByValidHoliday = (int)RcvBufSize;
               conByVerifyStyle = Group.VerifyStyle & 0x7f;
               return 1;
           }


       }

       public bool SSR_SetGroupTZ(int dwMachineNumber, int GroupNo, int Tz1, int Tz2, int Tz3, int ValidHoliday, int VerifyStyle)

       {
           m_LastError = Z_SetGroupTZ(GroupNo, Tz1, Tz2, Tz3, ValidHoliday, VerifyStyle);
           if (m_LastError != 1)
           {
               return false;
           }
           else
           {
               return true;
           }
       }

       /// <summary>
       /// Builds a TGroup and sends it with command 26. Returns -1 when disconnected, 4 from the
       /// range check, -2 on a reply other than 2000, and 1 otherwise.
       /// </summary>
       private int Z_SetGroupTZ(int cmdIndex, int nTzNo1, int nTzNo2, int nTzNo3, int lValidHoliday, int lVerifyStyle)
       {

           ushort cmdCmd = 26;
           byte[] SendData = new byte[10];
           TGroup Group = new TGroup();

           if (!Connected)
           {
               return -1;
           }

           // 4 is returned only when some value is over its maximum and cmdIndex is also below 1,
           // so an oversized cmdIndex of its own goes on to be sent.
           if ((cmdIndex > MAXGROUPNO) || (nTzNo1 > MAXTZNO) || (nTzNo2 > MAXTZNO) || (nTzNo3 > MAXTZNO))
           {
               if (cmdIndex < 1)
               {
                   return 4;
               }
           }

           // The holiday flag is folded into VerifyStyle under FILE_ATTRIBUTE_NORMAL, the same bit
           // Z_GetGroupTZ decodes.
           if (lValidHoliday != 0)
           {
               lVerifyStyle |= FILE_ATTRIBUTE_NORMAL;
           }

           {    //设置参数


               Group.ID = (byte)cmdIndex;


               Group.TZID[0] = (ushort)nTzNo1;

               Group.TZID[1] = (ushort)nTzNo2;

               Group.TZID[2] = (ushort)nTzNo3;

               // The style is cut to a byte and the time-zone numbers to ushort, so larger values
               // wrap.
               lVerifyStyle &= 0xff;

               Group.VerifyStyle = (byte)lVerifyStyle;


               {

                   TGroup TmpGroup = Group;
                   byte[] tempSendData = RawSerialize(TmpGroup);
                   // The serialized TGroup is copied into the ten-byte SendData, so
                   // Marshal.SizeOf(TGroup) must not exceed 10.
                   Array.Copy(tempSendData, 0, SendData, 0, Marshal.SizeOf(Group));
               }

               myInterface.SendCmd(ref cmdCmd, SendData, Marshal.SizeOf(Group), Marshal.SizeOf(Group), WaitTimeForACommand);
               ushort TempCmd = cmdCmd;
               if (TempCmd != CMD_ACK_OK)
               {

                   return -2;
               }
               else
               {
                   return 1;
               }

           }
       }

       //设置解锁组
       private bool Z_SetUnlockGroups(byte[] Grps/*Format 1:2:3:4*/)

       {
           ushort cmdCmd;
           int BufSize = 0;

           {
               var grpsBytes = Grps;
               // The command code is MAX_TASK_NAME_LEN, and the whole Grps array is sent as the
               // payload.
               cmdCmd = (ushort)MAX_TASK_NAME_LEN;
               if (!Connected)
               {
                   m_LastError = -1;
               }
               BufSize = Grps.Length;

               {
                   myInterface.SendCmd(ref cmdCmd, grpsBytes, BufSize, BufSize, WaitTimeForACommand);
                   // Only the reply code decides the result: 2000 sets m_LastError to 1, anything
                   // else sets it to -2.
                   if (cmdCmd == CMD_ACK_OK)
                   {
                       m_LastError = 1;
                       return true;
                   }
                   {
                       m_LastError = -2;
                       return false;
                   }
               }
           }
       }

       public bool SetUnlockGroups(int dwMachineNumber, string Grps)//设置：1：2：3：4：5
       {
               byte[] SendData;

               int BufSize = 100;

               // Text such as "1:2:3" is encoded into a zero-padded 100-byte buffer and all 100
               // bytes are sent. A string longer than 100 characters makes Array.Copy throw.
               SendData = new byte[BufSize];
               if (Grps != null)
               {
                   {

                       byte[] Temp = System.Text.Encoding.Default.GetBytes(Grps);
                       Array.Copy(Temp,SendData, Grps.Length);
                   }
               }
               else{
                   byte[] Temp = null;
               SendData = Temp;
               }
               Z_SetUnlockGroups(SendData);
               if (1 == m_LastError)
               {
                   return true;
               }
               else
                   return false;
       }

       //获取 "1：2：3：4："
       public bool Z_GetUnlockGroups(byte[] Grps/*Format 1:2:3:4*/)
       {
           ushort cmdCmd = 29;
           if (!Connected)
           {
               m_LastError = -1;
               return false;
           }
           else
           {
               {
                   // The first byte is cleared before command 29 is sent with a declared size of
                   // 200, and the group text is read back from Grps.
                   Grps[0] = 0;
               }
           }


           myInterface.SendCmd(ref cmdCmd, Grps, 200, 0, WaitTimeForACommand);
           if (cmdCmd != CMD_ACK_OK)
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

       public bool GetUnlockGroups(int dwMachineNumber, ref string Grps)//取得解锁组
       {
               byte[] TempString;
               TempString = new byte[100];
               if (Z_GetUnlockGroups(TempString))
               {
                   // All 100 bytes are decoded, so Grps keeps trailing NUL characters after the
                   // group text; unlike GetGroupTZStr, nothing is trimmed.
                   Grps=System.Text.Encoding.Default.GetString(TempString);
                   return true;
               }
               else return false;
       }
    }
}
