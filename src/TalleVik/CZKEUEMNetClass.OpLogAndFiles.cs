/*
 * Adds operation-log reading, fingerprint template conversion, file transfer, beeper control and
 * traffic counters to the partial device client. Every device call first checks Connected and
 * leaves a status in m_LastError: 1 for success, -1 when not connected, -2 when the device reply
 * or file I/O fails, 4 for bad input, and 0 when there is no more log data or the firmware is
 * refused. Operation-log reads keep a cursor, cOLogBuffer, into a shared Buffer, so each call
 * returns the next record. Device commands go through myInterface and treat a returned command
 * code of 2000 as success.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace TalleVik
{
public partial class CZKEUEMNetClass
{
    private bool Z_GetOpLog(ref int dwSEnrollNumber, ref int dwManipulation, int[] dwBackupNumber, ref int dwYear, ref int dwMonth, ref int dwDay, ref int dwHour, ref int dwMinute, ref int dwSecond)
	{
		System.DateTime dateTime = default(System.DateTime);
		if (!this.Connected)
		{
			this.m_LastError = -1;
			return false;
		}
		if (string.Compare(this.version, "3.0.0.0") < 0)
		{
			this.m_LastError = 0;
			return false;
		}
		if (this.OLogSize == 0 || this.Buffer == null)
		{
			if (!this.Z_ReadOpLog(1))
			{
				this.m_LastError = -2;
				return false;
			}
		}
		if (this.OLogSize == 0)
		{
			this.m_LastError = 0;
			return false;
		}
		if (this.cOLogBuffer >= this.OLogBuffer + this.OLogSize)
		{
			this.m_LastError = 0;
			return false;
		}
		// The record layout comes from ExtendOPLog first and then from the version text. The three
		// branches read TExtOPLog, POPLogOld or POPLog, and each advances the cursor by that
		// struct's marshalled size.
		if (this.ExtendOPLog > 0)
		{
			TExtOPLog tExtOPLog = (TExtOPLog)RawDeserialize(this.Buffer, this.cOLogBuffer, typeof(TExtOPLog));
			this.cOLogBuffer += Marshal.SizeOf(tExtOPLog);
			// The cursor moves before this check, so once a read fails here, every later call also
			// fails until the log is reloaded.
			if (this.cOLogBuffer > this.BufferLen)
			{
				this.m_LastError = 0;
				return false;
			}
			dwSEnrollNumber = (int)((uint)tExtOPLog.Admin);
			dwManipulation = tExtOPLog.OP;
			dwBackupNumber[0] = (int)tExtOPLog.User;
			dwBackupNumber[1] = (int)tExtOPLog.Params[0];
			dwBackupNumber[2] = (int)tExtOPLog.Params[1];
			dwBackupNumber[3] = (int)tExtOPLog.Params[2];
			dateTime = this.DecodeTime((int)tExtOPLog.time_second, dateTime);
			dwYear = dateTime.Year;
			dwMonth = dateTime.Month;
			dwDay = dateTime.Day;
			dwHour = dateTime.Hour;
			dwMinute = dateTime.Minute;
			dwSecond = dateTime.Second;
		}
		else if (this.version.Contains("4.2"))
		{
			POPLogOld pOPLogOld = (POPLogOld)RawDeserialize(this.Buffer, this.cOLogBuffer, typeof(POPLogOld));
			this.cOLogBuffer += Marshal.SizeOf(pOPLogOld);
			// An Admin value of 65535 ends the log, just as running past BufferLen does.
			if (pOPLogOld.Admin == 65535 || this.cOLogBuffer > this.BufferLen)
			{
				this.m_LastError = 0;
				return false;
			}
			dwSEnrollNumber = (int)pOPLogOld.Admin;
			dwManipulation = (int)pOPLogOld.OP;
			dwBackupNumber[0] = (int)pOPLogOld.Users[0];
			dwBackupNumber[1] = (int)pOPLogOld.Users[1];
			dwBackupNumber[2] = (int)pOPLogOld.Users[2];
			dwBackupNumber[3] = (int)pOPLogOld.Users[3];
			dateTime = this.DecodeTime((int)pOPLogOld.time_second, dateTime);
			dwYear = dateTime.Year;
			dwMonth = dateTime.Month;
			dwDay = dateTime.Day;
			dwHour = dateTime.Hour;
			dwMinute = dateTime.Minute;
			dwSecond = dateTime.Second;
			// When PINs are wider than 5 digits, Admin is translated with GetPIN2. Users[0] is
			// translated only for OP values 6 to 12 and 30, and only when it is nonzero. For any
			// other OP, Users[0] is passed through raw.
			if (this.m_PINWidth > 5)
			{
				dwSEnrollNumber = this.GetPIN2(pOPLogOld.Admin);
				bool pinUser = false;
				if (pOPLogOld.Users[0] != 0)
				{
					switch ((int)pOPLogOld.OP)
					{
					case 30:
					case 6:
					case 7:
					case 8:
					case 9:
					case 10:
					case 11:
					case 12:
						pinUser = true;
						break;
					}
				}
				if (pinUser)
				{
					dwBackupNumber[0] = this.GetPIN2(pOPLogOld.Users[0]);
				}
				else
				{
					dwBackupNumber[0] = (int)pOPLogOld.Users[0];
				}
			}
		}
		else
		{
			POPLog opLog = (POPLog)RawDeserialize(this.Buffer, this.cOLogBuffer, typeof(POPLog));
			this.cOLogBuffer += Marshal.SizeOf(opLog);
			if (opLog.Admin == 65535 || this.cOLogBuffer > this.BufferLen)
			{
				this.m_LastError = 0;
				return false;
			}
			dwSEnrollNumber = (int)opLog.Admin;
			dwManipulation = (int)opLog.OP;
			dwBackupNumber[0] = (int)opLog.Users[0];
			dwBackupNumber[1] = (int)opLog.Users[1];
			dwBackupNumber[2] = (int)opLog.Users[2];
			dwBackupNumber[3] = (int)opLog.Users[3];
			dateTime = this.DecodeTime((int)opLog.time_second, dateTime);
			dwYear = dateTime.Year;
			dwMonth = dateTime.Month;
			dwDay = dateTime.Day;
			dwHour = dateTime.Hour;
			dwMinute = dateTime.Minute;
			dwSecond = dateTime.Second;
			if (this.m_PINWidth > 5)
			{
				dwSEnrollNumber = this.GetPIN2(opLog.Admin);
				bool pinUser = false;
				if (opLog.Users[0] != 0)
				{
					switch ((int)opLog.OP)
					{
					case 30:
					case 6:
					case 7:
					case 8:
					case 9:
					case 10:
					case 11:
					case 12:
						pinUser = true;
						break;
					}
				}
				if (pinUser)
				{
					dwBackupNumber[0] = this.GetPIN2(opLog.Users[0]);
				}
				else
				{
					dwBackupNumber[0] = (int)opLog.Users[0];
				}
			}
		}
		this.m_LastError = 1;
		return true;
	}

    /// <summary>
    /// Reorders the four values that Z_GetOpLog stores in dwUser. Slot 0 becomes GEnrollNumber,
    /// slot 1 GMachineNumber, slot 2 BackupNumber and slot 3 SMachineNumber. TMachineNumber simply
    /// echoes dwMachineNumber. On failure, none of the ref outputs are changed.
    /// </summary>
    public bool GetSuperLogData(int dwMachineNumber, 
        ref int dwTMachineNumber, ref int dwSEnrollNumber, 
        ref int dwSMachineNumber, ref int dwGEnrollNumber, ref int dwGMachineNumber, 
        ref int dwManipulation, ref int dwBackupNumber,
        ref int dwYear, ref int dwMonth, ref int dwDay, 
        ref int dwHour, ref int dwMinute, ref int dwSecond)
    {
        int dwAdmin = 0, dwOP = 0;
        int[] dwUser = new int[4];
        int dwYear1 = 0, dwMonth1 = 0, dwDay1 = 0, dwHour1 = 0, dwMinute1 = 0, dwSecond1 = 0;
        if (this.Z_GetOpLog(ref dwAdmin, ref dwOP, dwUser, ref dwYear1, ref dwMonth1, ref dwDay1, ref dwHour1, ref dwMinute1, ref dwSecond1))
        {
            dwTMachineNumber = dwMachineNumber;
            dwSEnrollNumber = dwAdmin;
            dwManipulation = dwOP;
            dwBackupNumber = dwUser[2];
            dwGEnrollNumber = dwUser[0];
            dwGMachineNumber = dwUser[1];
            dwSMachineNumber = dwUser[3];
            dwYear = dwYear1;
            dwMonth = dwMonth1;
            dwDay = dwDay1;
            dwHour = dwHour1;
            dwMinute = dwMinute1;
            dwSecond = dwSecond1;
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// GetSuperLogData under the name whose slots read Params4, Params1, Params2, the operation
    /// and Params3: the same four operation parameters (dwUser[3], [0], [1] and [2]) in the same
    /// places, so it hands on to GetSuperLogData.
    /// </summary>
    public bool GetSuperLogData2(int dwMachineNumber, ref int dwTMachineNumber, ref int dwSEnrollNumber, ref int Params4, ref int Params1, ref int Params2, ref int dwManipulation, ref int Params3, ref int dwYear, ref int dwMonth, ref int dwDay, ref int dwHour, ref int dwMinute, ref int dwSecond)
    {
        return GetSuperLogData(dwMachineNumber, ref dwTMachineNumber, ref dwSEnrollNumber, ref Params4, ref Params1, ref Params2, ref dwManipulation, ref Params3, ref dwYear, ref dwMonth, ref dwDay, ref dwHour, ref dwMinute, ref dwSecond);
    }
    
    /// <summary>
    /// Only stores the key for later connections. Nothing is sent to the device, and the method
    /// always returns true.
    /// </summary>
    public bool SetCommPassword(int CommKey)
    {
        this.m_CommKey = CommKey;
        return true;
    }
	public bool FPTempConvert(byte[] TmpData1, byte[] TmpData2, ref int Size)
	{
		this.m_LastError = this.Z_FPTempConvert(TmpData1, TmpData2, ref Size);
		if (1 == this.m_LastError)
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// TestTemplate_ writes the converted template into TmpData2 and returns its length. A length
	/// of 50 or less is treated as a failed conversion and returns 4, leaving Size unchanged. The
	/// incoming value of Size is ignored here.
	/// </summary>
	private int Z_FPTempConvert(byte[] TmpData1, byte[] TmpData2, ref int Size)
	{
		int num = CZKEUEMNetClass.TestTemplate_(TmpData1, TmpData2);
		if (num <= 50)
		{
			return 4;
		}
		Size = num;
		return 1;
	}
    /// <summary>
    /// The text template is decoded into vTmpData2 and converted into vTmpData1; the array names
    /// run opposite to their roles. The result is then re-encoded as text, so the Size returned
    /// counts characters, not template bytes.
    /// </summary>
    public bool FPTempConvertStr(string TmpData1, ref string TmpData2, ref int Size)
    {
        byte[] vTmpData1 = new byte[2048];
        int vSize = 2048;
        byte[] vTmpData2 = new byte[vSize];
        char[] cTmpData2 = new char[2048];
        if (DecodeStr(TmpData1, vTmpData2) == 0)
        {
            m_LastError = 4;
            return false;
        }
        m_LastError = Z_FPTempConvert(vTmpData2, vTmpData1, ref Size);
        if (1 == m_LastError)
        {
            Size = EncodeStr(cTmpData2, vTmpData1, Size);
            TmpData2 = new string(cTmpData2, 0, Size);
            return true;
        }
        
        return false; 
    }

    public bool FPTempConvertNew(byte[] TmpData1, byte[] TmpData2, ref int Size)
    {
        this.m_LastError = this.Z_FPTempConvertNew(TmpData1, TmpData2, ref Size);
        if (1 == this.m_LastError)
        {
            return true;
        }
        return false;
    }
    private int Z_FPTempConvertNew(byte[] TmpData1, byte[] TmpData2, ref int Size)
    {
        int num = CZKEUEMNetClass.TestTemplate41_(TmpData1, TmpData2);
        if (num <= 50)
        {
            return 4;
        }
        // The caller's Size acts as a length limit only when it lies strictly between 100 and 2048
        // and is smaller than the converted length. For example, with Size 600 and a converted
        // length of 900, SetBiokeyTemplateLen_ is applied with 600 and its result is returned.
        // With Size 0, the result stays 900.
        if (Size > 100 && Size < 2048 && Size < num)
        {
            num = CZKEUEMNetClass.SetBiokeyTemplateLen_(TmpData2, Size);
        }
        Size = num;
        return 1;
    }

    public bool FPTempConvertNewStr(string TmpData1, ref string TmpData2, ref int Size)
    {
        byte[] vTmpData1 = new byte[2048];
        byte[] vTmpData2 = new byte[2048];
        int vSize = 2048;
        char[] cTmpData2 = new char[vSize];
        if (DecodeStr(TmpData1, vTmpData2) == 0)
        {
            m_LastError = 4;
            return false;
        }
        // Unlike FPTempConvertStr, the Size passed in here reaches Z_FPTempConvertNew, so it can
        // cap the template length before encoding.
        m_LastError = this.Z_FPTempConvertNew(vTmpData2, vTmpData1, ref Size);
        if (1 == m_LastError)
        {
            Size = EncodeStr(cTmpData2, vTmpData1, Size);
            TmpData2 = new string(cTmpData2, 0, Size);
            return true;
        }
        return false;
    }

    private bool Z_GetACFun(ref int ACFun)
    {
        if (!this.Connected)
        {
            this.m_LastError = -1;
            return false;
        }
        ushort cmdNum = 11;
        byte[] Buffer = new byte[100];
        string cmdMsg = "~ZKFPVersion";
        string a = "";
        // The request text is copied into a zeroed 100-byte buffer, and its length is sent as the
        // payload size.
        System.Array.Copy(System.Text.Encoding.Default.GetBytes(cmdMsg),
            Buffer, cmdMsg.Length);
        this.myInterface.SendCmd(ref cmdNum, Buffer, 100,
            cmdMsg.Length, this.WaitTimeForACommand);
        if (cmdNum != CMD_ACK_OK)
        {
            this.m_LastError = -2;
            return false;
        }
        // The reply value is read as 32 bytes of text placed one byte after the echoed request
        // text. Convert.ToInt32 throws if that text is not a plain integer, and nothing here
        // catches the exception.
        a = System.Text.Encoding.Default.GetString(Buffer,
            cmdMsg.Length + 1, 32);
        ACFun = Convert.ToInt32(a);
        this.m_LastError = 1;
        return true;
    }


    public bool GetACFun(ref int ACFun)
    {
        bool bRet = this.Z_GetACFun(ref ACFun);
        return bRet;
    }

	private bool Z_ReadFile(string FileName, string FilePath)
	{
		ushort cmdNum = 1702;
		int num2 = 73400320;
		if (!this.Connected)
		{
			this.m_LastError = -1;
			return false;
		}
		// The buffer size is the largest read allowed. ZEMBPRO_READDATA returns the number of
		// bytes actually received, and only that many are written out.
		byte[] array = new byte[num2];
		Array.Copy(System.Text.Encoding.Default.GetBytes(FileName), array,
			FileName.Length);
		// FileName.Length + 1 includes the NUL that follows the name in the zeroed buffer. The
		// timeout is 2000 plus WaitTimeFor1KData.
		num2 = this.myInterface.ZEMBPRO_READDATA(ref cmdNum, array, num2,
			FileName.Length + 1, this.BlockSize,
			2000 + this.WaitTimeFor1KData);
		if (cmdNum != CMD_ACK_OK)
		{
			this.m_LastError = -2;
			return false;
		}
		// The path is built by plain concatenation, so FilePath needs its trailing separator;
		// "C:\out\" + "a.dat" gives "C:\out\a.dat". An existing file at that path is overwritten.
		string path = FilePath + FileName;
		FileStream fileStream = new FileStream(path, System.IO.FileMode.Create);
		fileStream.Write(array, 0, num2);
		fileStream.Close();
		return true;
	}

	public bool ReadFile(int dwMachineNumber, string FileName, string FilePath)
	{
		if (this.Z_ReadFile(FileName, FilePath))
		{
			return true;
		}
		return false;
	}

    public bool SendFile(int dwMachineNumber, string FileName)
    {
        if (this.Z_SendFile(FileName))
        {
            return true;
        }
        return false;
    }
	private bool Z_SendFile(string FileName)
	{
		ushort num = 110;
        byte[] array = new byte[200];
        if (FileName == "")
        {
            this.m_LastError = 4;
            return false;
        }
        if (!this.Connected)
        {
            this.m_LastError = -1;
            return false;
        }
        // The header is laid out as the int 1700 in bytes 0 to 3, little-endian, followed by the
        // file name at byte 4.
        System.Array.Copy(BitConverter.GetBytes(1700), array, 4);
        // Only the text after the last backslash is sent as the name. When there is no backslash,
        // LastIndexOf returns -1, so Substring(0) keeps the whole name.
        string text = FileName.LastIndexOf("\\").ToString();
        string s = FileName.Substring(Convert.ToInt32(text) + 1);
        byte[] bytes = System.Text.Encoding.Default.GetBytes(s);
        System.Array.Copy(bytes, 0, array, 4, s.Length);
        byte[] array2 = new byte[CUSTFILESIZE];
        // Any exception inside this block reports -2. That includes a missing file or a file
        // longer than CUSTFILESIZE, which makes Read throw.
        FileStream fileStream = null;
        bool disabled = false;
        try
        {
            fileStream = new FileStream(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            fileStream.Read(array2, 0, (int)fileStream.Length);
            // The device is disabled only for the transfer itself and re-enabled right after the
            // send, before the reply code is checked.
            this.Z_DisableDevice(3);
            disabled = true;
            this.myInterface.ZEMBPRO_SENDCMDDATA(ref num, array2, (int)fileStream.Length, array, FileName.Length + 4 + 1, 4 * this.WaitTimeForACommand);
            disabled = false;
            this.Z_EnableDevice();
            fileStream.Close();
        }
        catch
        {
            if (disabled)
            {
                this.Z_EnableDevice();
            }
            if (fileStream != null)
            {
                fileStream.Close();
            }
            this.m_LastError = -2;
            return false;
        }
        if (num == CMD_ACK_OK)
        {
            this.m_LastError = 1;
            return true;
        }
        this.m_LastError = -2;
        return false;
	}

	public bool SSR_SendFile(int FileOption, string FileName)
	{
		if (!this.Z_SSR_SendFile(FileOption, FileName))
		{
			return false;
		}
		return true;
	}

	private bool Z_SSR_SendFile(int FileOption, string FileName)
	{
		ushort num = 110;
		byte[] array = new byte[200];
		if (FileOption < 0)
		{
			this.m_LastError = 4;
			return false;
		}
		if (FileName == "")
		{
			this.m_LastError = 4;
			return false;
		}
		if (!this.Connected)
		{
			this.m_LastError = -1;
			return false;
		}
		// The option byte sits at offset 4 and the name starts at offset 5. The copy of 1700 that
		// follows writes only bytes 0 to 3, so the option byte survives.
		array[4] = (byte)FileOption;
		System.Array.Copy(BitConverter.GetBytes(1700), array, 4);
		string text = FileName.LastIndexOf("\\").ToString();
		string s = FileName.Substring(Convert.ToInt32(text) + 1);
		System.Array.Copy(System.Text.Encoding.Default.GetBytes(s), 0, array, 5, s.Length);
		byte[] array2 = new byte[CUSTFILESIZE];
		FileStream fileStream = null;
		bool disabled = false;
		try
		{
			fileStream = new FileStream(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
			fileStream.Read(array2, 0, (int)fileStream.Length);
			this.Z_DisableDevice(3);
			disabled = true;
			this.myInterface.ZEMBPRO_SENDCMDDATA(ref num, array2, (int)fileStream.Length, array, FileName.Length + 4 + 1, this.WaitTimeForACommand);
			disabled = false;
			this.Z_EnableDevice();
			fileStream.Close();
		}
		catch
		{
			if (disabled)
			{
				this.Z_EnableDevice();
			}
			if (fileStream != null)
			{
				fileStream.Close();
			}
			this.m_LastError = -2;
			return false;
		}
		if (num == CMD_ACK_OK)
		{
			this.m_LastError = 1;
			return true;
		}
		this.m_LastError = -2;
		return false;
	}

	/// <summary>
	/// The request is laid out as command code in byte 0, nLen in byte 1, two zero bytes, then nLen
	/// bytes of the parameter. BitConverter gives the parameter little-endian, so with nLen 1 only
	/// the byte value itself is sent.
	/// </summary>
	private bool MCUCommand(byte dwCommandCode, ref byte dwParam, int nLen)
	{
		byte[] array = new byte[100];
		ushort cmdNum = 1020;
		if (!this.Connected)
		{
			this.m_LastError = -1;
			return false;
		}
		array[0] = dwCommandCode;
		array[1] = (byte)nLen;
		array[2] = (array[3] = 0);
		byte[] bytes = BitConverter.GetBytes((short)dwParam);
		System.Array.Copy(bytes, 0, array, 4, nLen);
		this.myInterface.SendCmd(ref cmdNum, array, 100, 4 + nLen, this.WaitTimeForACommand);
		if (cmdNum == CMD_ACK_OK)
		{
			this.m_LastError = 1;
			return true;
		}
		this.m_LastError = -2;
		return false;
	}

	public bool Beep(int DelayMS)
	{
		// The delay is sent in units of 20 ms, and integer division drops any remainder; 100 ms
		// becomes 5 and 30 ms becomes 1. The byte cast wraps in the default unchecked context, so
		// only DelayMS values up to 5119 map directly onto 0 to 255.
		byte delay = (byte)(DelayMS / 20);
		if (this.MCUCommand(3, ref delay, 1))
		{
			return true;
		}
		return false;
	}

	private bool Z_ReadRxAndTx(ref int bytesRx, ref int bytesTx)
	{
		ushort num = 1510;
		byte[] Buffer = new byte[16];
		if (!this.Connected)
		{
			this.m_LastError = -1;
			return false;
		}
		// The 16-byte reply carries the received count in its first four bytes and the sent count
		// in the next four, both little-endian. The counts are copied into the outputs before the
		// reply code is checked, so they are set even when the call returns false.
		this.myInterface.SendCmd(ref num, Buffer, 16, 0, this.WaitTimeForACommand);
		int num2 = BitConverter.ToInt32(Buffer, 0);
		bytesRx = num2;
		bytesTx = BitConverter.ToInt32(Buffer, 4);
		if (num != CMD_ACK_OK)
		{
			this.m_LastError = -2;
			return false;
		}
		this.m_LastError = 1;
		return true;
	}

	/// <summary>
	/// Picks the unit from the byte count: plain bytes below 1024, kB below 1048576, otherwise MB.
	/// The whole-unit part comes before the dot; for example, 500 gives "500B", 2048 gives "2.0kB"
	/// and 3145728 gives "3.0MB". Negative counts fall into the first case, so -5 gives "-5B".
	/// </summary>
	public bool GetByteType(int bytes, ref string strRxTxTmp)
	{
		if (bytes < 1024)
		{
			strRxTxTmp = bytes.ToString() + "B";
			return true;
		}
		else if (bytes >= 1024 && bytes < 1048576)
		{
			int num = bytes / 1024;
			strRxTxTmp = num.ToString() + ".";
			num = bytes % 1024 * 10 / 1024;
			string text = strRxTxTmp;
			strRxTxTmp = text + num.ToString() + "kB";
			return true;
		}
		else if (bytes >= 1048576 && bytes < 1099511627776L)
		{
			int num = bytes / 1048576;
			strRxTxTmp = num.ToString() + ".";
			num = bytes % 1048576 * 10 / 1048576;
			string text = strRxTxTmp;
			strRxTxTmp = text + num.ToString() + "MB";
			return true;
		}
		return false;
	}
}
}
