/*
 * Sends user, time-zone, holiday and fingerprint-template commands to a connected terminal through
 * myInterface. Each request is packed into a byte buffer, with integers written as BitConverter
 * bytes. Public methods turn caller strings or numbers into these buffers and pass them to private
 * Z_ or helper methods. Most results go through the shared m_LastError field: 1 is success, -1 not
 * connected, -2 a device reply other than 2000, and 4 a value out of range. SetHoliday and
 * SetUserTmpExStr instead decide success directly from the reply code.
 */
namespace TalleVik {
  using System;
  using System.Text;
  using System.Runtime.InteropServices;
  public partial class CZKEUEMNetClass {
    public bool SetUserInfoEx(int dwMachineNumber, int dwEnrollNumber, int VerifyStyle, ref string Reserved) {
      // If m_PINWidth is above 5, the enroll number goes in the second PIN slot and the first slot
      // is zero. For example, width 9 and enroll 123456 give UserPIN 0 and UserPIN2 123456.
      int UserPIN = dwEnrollNumber;
      int UserPIN2 = 0;
      if (m_PINWidth > 5) {
        UserPIN = 0;
        UserPIN2 = dwEnrollNumber;
      }
      bool ret = Z_SetUserInfoEx(UserPIN, UserPIN2, VerifyStyle, ref Reserved);
      // The result is read from m_LastError, not from ret.
      if (m_LastError == 1) {
        return true;
      }
      return false;
    }
    private bool Z_GetTZInfo(int TZIndex, byte[] Timezone) {
      ushort WCodeValueResult = 27;
      if (!Connected) {
        m_LastError = -1;
        return false;
      }
      byte[] ConvertTemp;
      ConvertTemp = System.BitConverter.GetBytes(TZIndex);
      // The four index bytes overwrite the start of the caller's array. GetTZInfo then reads the
      // reply from that same array.
      System.Array.Copy(ConvertTemp, Timezone, ConvertTemp.Length);
      int retVal = myInterface.SendCmd(ref WCodeValueResult, Timezone, 100, 4, WaitTimeForACommand);
      if (WCodeValueResult != CMD_ACK_OK) {
        m_LastError = -2;
        return false;
      }
      m_LastError = 1;
      return true;
    }
    public bool GetTZInfo(int dwMachineNumber, int TZIndex, ref string TZ) {
      byte[] Timezone = new byte[100];
      Z_GetTZInfo(TZIndex, Timezone);
      StringBuilder sTemp = new StringBuilder(1024);
      int i100;
      // Each of the first 28 bytes becomes two decimal digits, the form SetTZInfo reads. For
      // example, bytes 8,0,17,30 give "08001730".
      for (i100 = 0; i100 < 28; i100++) {
        sTemp.AppendFormat("{0:D2}", Timezone[i100]);
      }
      // TZ is assigned only when Z_GetTZInfo left m_LastError at 1.
      if (m_LastError == 1) {
        TZ = sTemp.ToString();
        return true;
      }
      return false;
    }
    private bool Z_SetTZInfo(int TZIndex, byte[] TZInfo) {
      // Bytes 0-3 hold the index and bytes 4 onward hold TZInfo, so TZInfo can be at most 100
      // bytes long.
      byte[] SetTime = new byte[104];
      ushort IVerifyStateResult = 28;
      int i25 = 0;
      if (!Connected) {
        m_LastError = -1;
        return false;
      }
      System.Array.Copy(System.BitConverter.GetBytes(TZIndex), SetTime, 4);
      System.Array.Copy(TZInfo, 0, SetTime, 4, TZInfo.Length);
      // This loop checks only i25 = 4, 8, 12, 16, 20 and 24. That gives six groups of four bytes,
      // covering bytes 4-27. In each group, the first and third bytes must be below 24, and the
      // second and fourth must be below MAX_SMS_CONTENT_SIZE.
      for (i25 = 4; i25 < 32; i25++) {
        if ((i25 != 4 && i25 % 4 != 0) || i25 > 24) {
          continue;
        }
        if (SetTime[i25] < 0 || SetTime[i25] >= 24) {
          m_LastError = 4;
          return false;
        }
        if (SetTime[i25 + 1] < 0 || SetTime[i25 + 1] >= MAX_SMS_CONTENT_SIZE) {
          m_LastError = 4;
          return false;
        }
        if (SetTime[i25 + 2] < 0 || SetTime[i25 + 2] >= 24) {
          m_LastError = 4;
          return false;
        }
        if (SetTime[i25 + 3] < 0 || SetTime[i25 + 3] >= MAX_SMS_CONTENT_SIZE) {
          m_LastError = 4;
          return false;
        }
      }
      // Only the first 32 bytes are sent: the index plus 28 time-zone bytes.
      myInterface.SendCmd(ref IVerifyStateResult, SetTime, 0, 32, WaitTimeForACommand);
      if (IVerifyStateResult != CMD_ACK_OK) {
        m_LastError = -2;
        return false;
      }
      m_LastError = 1;
      return true;
    }
    public bool SetTZInfo(int dwMachineNumber, int TZIndex, string TZ) {
      byte[] TempB;
      byte[] TZString;
      TZString = new byte[100];
      // A null TZ sends the index with 28 zero bytes.
      if (TZ != null) {
        int iTemp = TZ.Length;
        TempB = new byte[iTemp];
        Array.Copy(Encoding.Default.GetBytes(TZ), TempB, TZ.Length);
        // Each pair of ASCII digits becomes one byte, so TZ needs at least 56 characters. For
        // example, "08001730" gives 8, 0, 17, 30.
        for (int i = 0; i < 28; i++) {
          TZString[i] = (byte)((TempB[(2 * i)] - '0') * 10 + TempB[2 * i + 1] - '0');
        }
      }
      Z_SetTZInfo(TZIndex, TZString);
      if (1 == m_LastError) {
        return true;
      }
      return false;
    }
    /// <summary>
    /// Returns the m_LastError-style code: 1, -1 or -2. CommandID carries the command in and the
    /// reply code out.
    /// </summary>
    private int SetTZs(ref ushort CommandID, int PIN, int[] Timezone) {
      byte[] Send = new byte[100];
      if (!Connected) {
        return -1;
      }
      System.Array.Copy(System.BitConverter.GetBytes(PIN), 0, Send, 0, 4);
      // With no time zones, only the 4-byte PIN is sent.
      if (Timezone == null) {
        myInterface.SendCmd(ref CommandID, Send, 100, 4, WaitTimeForACommand);
      }
      else {
        // Bytes 4-7 default to 3. TFT machines take this value from Timezone[3]. On other machines
        // it becomes 1 if the first or second zone is zero, or 2 if only the third is zero. For
        // example, {5,7,0} gives 2.
        System.Array.Copy(System.BitConverter.GetBytes(3), 0, Send, 4, 4);
        if (Is_TFTMachine != 0) {
          System.Array.Copy(System.BitConverter.GetBytes(Timezone[3]), 0, Send, 4, 4);
        }
        else if (Timezone[0] == 0) {
          System.Array.Copy(System.BitConverter.GetBytes(1), 0, Send, 4, 4);
        }
        else if (Timezone[1] == 0) {
          System.Array.Copy(System.BitConverter.GetBytes(1), 0, Send, 4, 4);
        }
        else if (Timezone[2] == 0) {
          System.Array.Copy(System.BitConverter.GetBytes(2), 0, Send, 4, 4);
        }
        System.Array.Copy(System.BitConverter.GetBytes(Timezone[0]), 0, Send, 8, 4);
        System.Array.Copy(System.BitConverter.GetBytes(Timezone[1]), 0, Send, 12, 4);
        System.Array.Copy(System.BitConverter.GetBytes(Timezone[2]), 0, Send, I_FunVoice, 4);
        myInterface.SendCmd(ref CommandID, Send, 100, FCT_USERWORKCODE, WaitTimeForACommand);
      }
      if (CommandID != CMD_ACK_OK) {
        return -2;
      }
      return 1;
    }
    private int Z_SetUserTZs(int UserID, int[] TZArr) {
      ushort CommandID = 24;
      byte[] Temp = new byte[MAX_TASK_NAME_LEN];
      int PIN = 0;
      // Non-TFT machines map the ID with GetPIN1. TFT machines pass its decimal text to
      // SSR_GetPIN1, so that text must fit in MAX_TASK_NAME_LEN bytes.
      if (Is_TFTMachine == 0) {
        return SetTZs(ref CommandID, GetPIN1(UserID), TZArr);
      }
      System.Array.Copy(Encoding.Default.GetBytes(UserID.ToString()), Temp, UserID.ToString().Length);
      PIN = SSR_GetPIN1(Temp);
      return SetTZs(ref CommandID, PIN, TZArr);
    }
    /// <summary>
    /// Builds a value from ASCII digits in the first 19 bytes. Spaces are skipped only while the
    /// value is still 0. The first other byte stops parsing, and its index goes to NumLen. For
    /// example, "12:3" returns 12 with NumLen 2. If no such byte appears, NumLen keeps its old
    /// value.
    /// </summary>
    private int StrValue(byte[] SourceString, ref int NumLen) {
      int ret = 0;
      int i;
      for (i = 0; i < 19; i++) {
        if (SourceString[i] >= 48 && SourceString[i] <= 57) {
          ret = ret * 10 + (SourceString[i] - 48);
          continue;
        }
        if (SourceString[i] == 32 && ret == 0) {
          continue;
        }
        NumLen = i;
        return ret;
      }
      return ret;
    }
    private int ExtractTZs(byte[] SourceString, int[] TZArray) {
      int NumLen = 0;
      int tempLen = 0;
      int retValue = 0;
      int j = 0;
      byte[] tempBuffer = new byte[10];
      if (SourceString != null) {
        // Takes at most 10 steps. A zero byte ends the walk, and each colon is skipped one step at
        // a time. Numbers are stored in order, and zero values are dropped.
        for (int i = 0; i < 10; i++) {
          if (SourceString[j] == 0) {
            break;
          }
          if (SourceString[j] == 58) {
            j++;
            continue;
          }
          System.Array.Copy(SourceString, j, tempBuffer, 0, SourceString.Length - j);
          retValue = StrValue(tempBuffer, ref NumLen);
          if (retValue != 0) {
            TZArray[tempLen++] = retValue;
          }
          j += NumLen;
        }
      }
      // Clears slots up to index 2 after the last stored number. For example, "5:7" stores 5 and
      // 7, returns 2, and sets TZArray[2] to 0.
      if (tempLen < 3) {
        TZArray[tempLen] = 0;
      }
      if (tempLen < 2) {
        TZArray[tempLen + 1] = 0;
      }
      if (tempLen < 1) {
        TZArray[tempLen + 2] = 0;
      }
      return tempLen;
    }
    private ushort AllVerGetPIN1(int dwMachineNumber, int EnrollNumber) {
      string Platform = "";
      // The "~Platform" option decides the mapping, as Is_TFTMachine does in Z_SetUserTZs.
      // Convert.ToUInt16 throws OverflowException for results outside 0-65535.
      GetSysOption(dwMachineNumber, "~Platform", ref Platform);
      if (!Platform.Contains("TFT")) {
        return System.Convert.ToUInt16(GetPIN1(EnrollNumber));
      }
      byte[] temp = new byte[24];
      System.Array.Copy(Encoding.Default.GetBytes(EnrollNumber.ToString()), temp, EnrollNumber.ToString().Length);
      return System.Convert.ToUInt16(SSR_GetPIN1(temp));
    }
    public bool SetUserTmpExStr(int dwMachineNumber, int EnrollNumber, sbyte FingerIndex, string BASE64TmpData, sbyte enrollFlag) {
      if (!Connected) {
        return false;
      }
      ushort CommandType,MachinePINValue;
      CommandType = 87;
      MachinePINValue = AllVerGetPIN1(dwMachineNumber, EnrollNumber);
      byte[] buffer = new byte[1024 * 128];//131072
      ushort iBlockBufferSize;
      // Header layout: bytes 0-1 hold the PIN, byte 2 the finger index and byte 3 the flag.
      // Convert.ToByte throws for a negative sbyte.
      System.Array.Copy(System.BitConverter.GetBytes(MachinePINValue), 0, buffer, 0, 2);
      buffer[2] = System.Convert.ToByte(FingerIndex);
      buffer[3] = System.Convert.ToByte(enrollFlag);
      // Throws FormatException for invalid Base64. The ushort conversion below throws if the
      // template is longer than 65535 bytes.
      byte[] arr = System.Convert.FromBase64String(BASE64TmpData);
      iBlockBufferSize = System.Convert.ToUInt16(arr.Length);
      string strValue = "";
      GetSysOption(dwMachineNumber, "~ZKFPVersion", ref strValue);
      // A "~ZKFPVersion" starting with '9' sends a length at bytes 4-5, the template from byte 6,
      // and 6+length bytes in total. A version starting "10" hands the template and the 6-byte
      // header to ZEMBPRO_SENDCMDDATA. Any other version sends nothing and forces a failure reply.
      if (strValue.Length > 0 && strValue[0] == '9') {
        System.Array.Copy(System.BitConverter.GetBytes(iBlockBufferSize), 0, buffer, 4, 2);
        System.Array.Copy(arr, 0, buffer, 6, iBlockBufferSize);
        myInterface.SendCmd(ref CommandType, buffer, 6 + iBlockBufferSize, 6 + iBlockBufferSize, WaitTimeForACommand);
      }
      else if (strValue.Length > 1 && strValue[0] == '1' && strValue[1] == '0') {
        myInterface.ZEMBPRO_SENDCMDDATA(ref CommandType, arr, iBlockBufferSize, buffer, 6, WaitTimeForACommand);
      }
      else {
        CommandType = 2001;
      }
      if (CommandType == CMD_ACK_OK) {
        // m_NeedRefresh is set only after the device accepted the template.
        m_NeedRefresh = true;
        return true;
      }
      return false;
    }
    public bool SetHoliday(int dwMachineNumber, string Holiday) {
      if (!Connected) {
        return false;
      }
      ushort MachineNumber;
      MachineNumber = 301;
      int retValue = HTZID;
      byte[] SendBuffer = new byte[210];
      int i;
      // Bytes 4-209 are prefilled with ASCII '0'. Only every other byte is then overwritten, so
      // bytes 196-209 keep '0'.
      for (i = 4; i < 210; i++) {
        SendBuffer[i] = System.Convert.ToByte('0');
      }
      i = 4;
      int j = 5;
      int n = 0;
      // Record k reads four two-digit decimal fields at Holiday positions 10k+4, 10k+6, 10k+8 and
      // 10k+10. Characters 10k to 10k+3 are skipped. For example, record 0 puts Holiday[4..5] into
      // byte 4 and Holiday[10..11] into byte 10. Holiday needs at least 242 characters.
      // Convert.ToByte throws on non-numeric text or values above 255.
      for (n = 0; n < 24; n++) {
        SendBuffer[i] = System.Convert.ToByte(Holiday.Substring(j - 1, 2));
        SendBuffer[i + 2] = System.Convert.ToByte(Holiday.Substring(j + 1, 2));
        SendBuffer[i + 4] = System.Convert.ToByte(Holiday.Substring(j + 3, 2));
        SendBuffer[i + 6] = System.Convert.ToByte(Holiday.Substring(j + 5, 2));
        i = i + 8;
        j = j + 10;
      }
      // Bytes 0-3 carry HTZID.
      System.Array.Copy(System.BitConverter.GetBytes(retValue), 0, SendBuffer, 0, 4);
      myInterface.SendCmd(ref MachineNumber, SendBuffer, 210, 210, WaitTimeForACommand);
      if (MachineNumber == CMD_ACK_OK) {
        return true;
      }
      return false;
    }
    public bool SSR_SetHoliday(int dwMachineNumber, int HolidayID, int BeginMonth, int BeginDay, int EndMonth, int EndDay, int TimeZoneID) {
      // The code returned by Z_SetHolidayTZ becomes m_LastError.
      m_LastError = Z_SetHolidayTZ(HolidayID, BeginMonth, BeginDay, EndMonth, EndDay, TimeZoneID);
      if (m_LastError == 1) {
        return true;
      }
      return false;
    }
    private int Z_SetHolidayTZ(int HolidayID, int BeginMonth, int BeginDay, int EndMonth, int EndDay, int TimeZoneID) {
      THolidayTz aHoliday;
      ushort UMachinePIN;
      UMachinePIN = 92;
      aHoliday=new THolidayTz();
      byte[] buffer;
      buffer=new byte[Marshal.SizeOf(aHoliday)-4];
      if (!Connected) {
        return -1;
      }
      int Temp;
      // The highest allowed HolidayID depends on m_IsNewFirmware. IDs must be at least 1, months
      // at most 12 and days at most 31. Values below those ranges, other than the ID, and
      // TimeZoneID are not checked.
      if (m_IsNewFirmware > 0) {
        Temp = NEWMINHOLIDAYNO;
      }
      else {
        Temp = MINHOLIDAYNO;
      }
      if (HolidayID > Temp || BeginMonth > 12 || EndMonth > 12 || BeginDay > 31 || EndDay > 31 || HolidayID < 1) {
        return 4;
      }
      aHoliday.ID = (ushort)HolidayID;
      // TimeZoneID is truncated to a byte and stored in both TZID and HDate[4].
      aHoliday.TZID = (byte)TimeZoneID;
      aHoliday.HDate[4] = (byte)TimeZoneID;
      aHoliday.HDate[0] = (byte)BeginMonth;
      aHoliday.HDate[1] = (byte)BeginDay;
      aHoliday.HDate[2] = (byte)EndMonth;
      aHoliday.HDate[3] = (byte)EndDay;
      // The last 4 bytes of the serialized structure are not sent.
      System.Array.Copy(RawSerialize(aHoliday), buffer, Marshal.SizeOf(aHoliday) - 4);
      myInterface.SendCmd(ref UMachinePIN, buffer, 0, Marshal.SizeOf(aHoliday) - 4, WaitTimeForACommand);
      if (UMachinePIN != CMD_ACK_OK) {
        return -2;
      }
      return 1;
    }
    public bool SetUserTZs(int dwMachineNumber, int UserID, string TZs) {
      bool ret;
      ret = SetUserTZStr(dwMachineNumber, UserID, TZs);
      return ret;
    }
    public bool SetUserTZStr(int dwMachineNumber, int UserID, string TZs) {
      int[] TZArr;
      TZArr = new int[10];
      // A null or empty string sends only the PIN.
      if (TZs == null) {
        m_LastError = Z_SetUserTZs(UserID, null);
      }
      else if (TZs.Length == 0) {
        m_LastError = Z_SetUserTZs(UserID, null);
      }
      else {
        string[] arrTZ;
        // Needs at least four colon-separated integers, or Split indexing and int.Parse throw. For
        // example, "1:2:0:1" gives {1,2,0,1}, and the fourth value is used only on TFT machines.
        arrTZ = TZs.Split(':');
        TZArr[0] = int.Parse(arrTZ[0]);
        TZArr[1] = int.Parse(arrTZ[1]);
        TZArr[2] = int.Parse(arrTZ[2]);
        TZArr[3] = int.Parse(arrTZ[3]);
        m_LastError = Z_SetUserTZs(UserID, TZArr);
      }
      if (1 == m_LastError) {
        return true;
      }
      return false;
    }
  }
}
