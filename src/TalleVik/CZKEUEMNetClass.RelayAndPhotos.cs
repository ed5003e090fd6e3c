/*
 * Sends access-control, enrollment, photo, language-file and ticket commands to a connected
 * terminal and reports each outcome through m_LastError. Each public _Spa method checks its
 * arguments (setting 4 when they are blank or out of range), calls a private Z_ helper, stores
 * that helper's code in m_LastError and returns true only when the code is 1. The helpers return
 * -1 when Connected is false. Otherwise they pack parameters into a byte block, send it through
 * myInterface and treat a reply code of 0x7d0 (2000) as success, mostly returning -2 for any other
 * reply. The dwMachineNumber arguments are accepted but never read.
 */
namespace TalleVik
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;

    public partial class CZKEUEMNetClass
    {
        /// <summary>
        /// Any Privilege of zero or less becomes command value 2 and any positive one becomes 1.
        /// That value goes in the Privilege byte of the TRelayPrivilege block; for example,
        /// Privilege 5 sends 1 and Privilege -3 sends 2.
        /// </summary>
        private int Z_SetRelayPrivilege(int UserID, int Privilege, int MachineNumber)
        {
            ushort CmdQuery = 0x6bd;
            int Command;
            TRelayPrivilege Data = new TRelayPrivilege();
            if (!this.Connected)
            {
                return -1;
            }
            if (Privilege <= 0)
            {
                Command = 2;
            }
            else
            {
                Command = 1;
            }
            Data.UserID = (uint) UserID;
            Data.Privilege = (byte) Command;
            // The buffer is sized to the marshalled struct, so the block sent is exactly the
            // serialized TRelayPrivilege.
            byte[] ParameterBlock = new byte[Marshal.SizeOf(Data)];
            Array.Copy(RawSerialize(Data), ParameterBlock, Marshal.SizeOf(Data));
            this.myInterface.SendCmd(ref CmdQuery, ParameterBlock, Marshal.SizeOf(Data), Marshal.SizeOf(Data), this.WaitTimeForACommand);
            // 2000 is the same success code written as 0x7d0 elsewhere; any other reply gives -2.
            if (CMD_ACK_OK != CmdQuery)
            {
                return -2;
            }
            return 1;
        }

        public bool DelRelayPrivilege_Spa(int dwMachineNumber, int dwEnrollNumber)
        {
            this.m_LastError = this.Z_DelRelayPrivilege(dwEnrollNumber);
            if (1 == this.m_LastError)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The 5-byte block holds the user ID in its first four bytes, in BitConverter's machine
        /// byte order, and a trailing zero byte. The reply wait is 3000 (0xbb8) beyond the usual
        /// command wait.
        /// </summary>
        private int Z_DelRelayPrivilege(int UserID)
        {
            ushort Cmd = 0x6be;
            int ParamLen = 5;
            byte[] Param = new byte[ParamLen];
            if (!this.Connected)
            {
                return -1;
            }
            byte[] s = BitConverter.GetBytes(UserID);
            Array.Copy(s, Param, s.Length);
            this.myInterface.SendCmd(ref Cmd, Param, ParamLen, Param.Length, 0xbb8 + this.WaitTimeForACommand);
            if (0x7d0 != Cmd)
            {
                return -2;
            }
            return 1;
        }

        public bool SSR_StartEnrollEx_Spa(string UserID, int FingerID)
        {
            // A blank user ID or a finger index outside 0 to 10 inclusive fails with 4 before any
            // connection check.
            if ((UserID.Trim() == "") || (FingerID > 10) || (FingerID < 0))
            {
                this.m_LastError = 4;
                return false;
            }
            if (!this.Connected)
            {
                this.m_LastError = -1;
            }
            else
            {
                this.m_LastError = this.Z_SSR_StartEnrollEx(UserID, FingerID);
            }
            if (1 == this.m_LastError)
            {
                // m_NeedRefresh is set only after the device accepts the enrollment start.
                this.m_NeedRefresh = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// The user ID bytes go at offset 0 and the finger index at offset 24 (0x18), and 25 bytes
        /// are sent. Because BitConverter puts the low byte first on the platform, byte 24 carries
        /// the index; for FingerID 7 the byte is 7. When the reply is not 0x7d0, the raw SendCmd
        /// result is returned instead of -2.
        /// </summary>
        private int Z_SSR_StartEnrollEx(string UserID, int FingerID)
        {
            if (!this.Connected)
            {
                return -1;
            }
            ushort Cmd = 0x3d;
            byte[] Param = new byte[MAX_TASK_NAME_LEN];
            int ParamLen = 0x18;
            byte[] bSourceArray = Encoding.Default.GetBytes(UserID);
            Array.Copy(bSourceArray, Param, Math.Min(bSourceArray.Length, 0x18));
            Array.Copy(BitConverter.GetBytes(FingerID), 0, Param, 0x18, FingerID.ToString().Length);
            int Result = this.myInterface.SendCmd(ref Cmd, Param, MAX_TASK_NAME_LEN, ParamLen + 1, this.WaitTimeForACommand);
            if (0x7d0 != Cmd)
            {
                return Result;
            }
            return 1;
        }

        public bool ClearAccessConfig_Spa(int dwMachineNumber)
        {
            this.m_LastError = this.Z_ClearAccessConfig();
            int iLastError = this.m_LastError;
            if (1 == iLastError)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sends command 0x2f with no payload. Only the reply code decides the result.
        /// </summary>
        private int Z_ClearAccessConfig()
        {
            int Cmd = 0x2f;
            ushort CmdReceived = (ushort) Cmd;
            if (!this.Connected)
            {
                return -1;
            }
            this.myInterface.SendCmd(ref CmdReceived, null, 0, 0, this.WaitTimeForACommand);
            if (0x7d0 != CmdReceived)
            {
                return -2;
            }
            return 1;
        }

        public bool GetNightFlag_Spa(int dwMachineNumber, int dwEnrollNumber, ref int NightFlag)
        {
            int Flag = 0;
            // NightFlag is zeroed first, so callers see 0 whenever the call fails.
            NightFlag = 0;
            this.m_LastError = this.Z_GetNightFlag(dwEnrollNumber, ref Flag);
            if (1 == this.m_LastError)
            {
                NightFlag = Flag;
                return true;
            }
            return false;
        }

        private int Z_GetNightFlag(int UserID, ref int NightFlag)
        {
            ushort Cmd = 0x6e0;
            TNightFlag NF = new TNightFlag();
            // Two spare bytes beyond the struct size leave room in the buffer, which carries the
            // user ID out and receives the reply in place.
            byte[] ParameterBlock = new byte[Marshal.SizeOf(NF) + 2];
            if (!this.Connected)
            {
                return -1;
            }
            byte[] Param = BitConverter.GetBytes(UserID);
            Array.Copy(Param, ParameterBlock, Param.Length);
            this.myInterface.SendCmd(ref Cmd, ParameterBlock, ParameterBlock.Length, ParameterBlock.Length, this.WaitTimeForACommand);
            if (0x7d0 != Cmd)
            {
                return -2;
            }
            // The reply overwrites the same buffer and is read as a TNightFlag from offset 0.
            NF = (TNightFlag) RawDeserialize(ParameterBlock, 0, typeof(TNightFlag));
            // Only a Flag byte of exactly 1 reports 1. Any other value leaves NightFlag unchanged,
            // which is 0 when called from GetNightFlag_Spa.
            if (1 == NF.Flag)
            {
                NightFlag = 1;
            }
            return 1;
        }

        public bool SetNightFlag_Spa(int dwMachineNumber, int dwEnrollNumber, int NightFlag)
        {
            // Negative user numbers fail with 4, and so do flags outside 0 to 0xff inclusive.
            if ((dwEnrollNumber < 0) || (NightFlag > 0xff) || (NightFlag < 0))
            {
                this.m_LastError = 4;
                return false;
            }
            this.m_LastError = this.Z_SetNightFlag(dwEnrollNumber, NightFlag);
            if (1 == this.m_LastError)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Packs the user ID and the flag, cast to a byte, into a TNightFlag. The full serialized
        /// struct is sent as both the send and the expected lengths.
        /// </summary>
        private int Z_SetNightFlag(int UserID, int NightFlag)
        {
            ushort Cmd = 0x6e1;
            int NF = 0;
            TNightFlag NightFlagStr = new TNightFlag();
            if (!this.Connected)
            {
                return -1;
            }
            NF = NightFlag;
            NightFlagStr.UserID = (uint) UserID;
            NightFlagStr.Flag = (byte) NF;
            int ParameterLen = Marshal.SizeOf(NightFlagStr);
            byte[] ParameterBlock = new byte[ParameterLen];
            byte[] Param = RawSerialize(NightFlagStr);
            Array.Copy(Param, ParameterBlock, ParameterLen);
            this.myInterface.SendCmd(ref Cmd, ParameterBlock, ParameterLen, ParameterLen, this.WaitTimeForACommand);
            if (0x7d0 != Cmd)
            {
                return -2;
            }
            return 1;
        }

        public bool SSR_ReadPhoto_Spa(int dwMachineNumber, string SavePath, string PhotoName)
        {
            // Both the photo name and the save path must be non-blank.
            if ((PhotoName.Trim() == "") || (SavePath.Trim() == ""))
            {
                this.m_LastError = 4;
                return false;
            }
            this.m_LastError = this.Z_ReadPhoto(PhotoName, SavePath);
            if (1 != this.m_LastError)
            {
                return false;
            }
            return true;
        }

        private int Z_ReadPhoto(string PhotoName, string SavePath)
        {
            ushort CmdReceived = 0x640;
            byte[] ParameterBlock = new byte[MAXSIZE];
            int DataLen = 0;
            if (!this.Connected)
            {
                return -1;
            }
            if (null == ParameterBlock)
            {
                return -4;
            }
            // The path is joined by plain concatenation, so SavePath needs its trailing separator
            // for the file to land inside that folder.
            string strDir = SavePath + PhotoName;
            // The path is checked before any device traffic. Escaping the folder returns 4, the
            // same code the wrapper uses for bad arguments.
            if (!IsInsideSaveFolder(SavePath, strDir))
            {
                return 4;
            }
            Array.Copy(Encoding.Default.GetBytes(PhotoName), ParameterBlock, PhotoName.Length);
            // The request carries the photo name plus one more byte, which the zeroed buffer
            // leaves as a terminator. The device's data comes back into the same buffer.
            DataLen = this.myInterface.ZEMBPRO_READDATA(ref CmdReceived, ParameterBlock, MAXSIZE, PhotoName.Length + 1, this.BlockSize, 2000 + this.WaitTimeFor1KData);
            if (CmdReceived != 0x7d0)
            {
                return -2;
            }
            FileStream FS = new FileStream(strDir, FileMode.Create);
            if (null == FS)
            {
                return -2;
            }
            try
            {
                // The photo bytes are taken from offset 1 of the reply buffer.
                FS.Write(ParameterBlock, 1, DataLen);
            }
            finally
            {
                FS.Close();
            }
            return 1;
        }

        /// <summary>
        /// Appending "_" lets GetDirectoryName return SavePath itself when it ends in a separator.
        /// For example, "C:\p\" becomes "C:\p\_" and its directory is "C:\p", but "C:\p" gives
        /// "C:\". The separator added back stops "C:\p2\x" matching base "C:\p". Comparison ignores
        /// case and uses full paths, so "C:\p\..\x" resolves to "C:\x" and fails.
        /// </summary>
        private static bool IsInsideSaveFolder(string SavePath, string FilePath)
        {
            string baseDir = Path.GetDirectoryName(Path.GetFullPath(SavePath + "_"));
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseDir += Path.DirectorySeparatorChar;
            }
            return Path.GetFullPath(FilePath).StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
        }

        public bool SSR_SendPhoto_Spa(int dwMachineNumber, string PhotoName)
        {
            if (PhotoName.Trim() == "")
            {
                this.m_LastError = 4;
                return false;
            }
            this.m_LastError = this.Z_SendPhoto(PhotoName);
            if (this.m_LastError == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds a 40-byte header with the photo name at offset 4 and sends the whole local file
        /// as data. The header length sent is the name length plus 5, and the timeout is four times
        /// the command wait.
        /// </summary>
        private int Z_SendPhoto(string PhotoName)
        {
            ushort CmdReceived = 0x6e;
            byte[] Buf = new byte[40];
            byte[] bBuf = new byte[CUSTFILESIZE];
            int nSize = 0;
            if (PhotoName.Trim() == "")
            {
                return 4;
            }
            if (!this.Connected)
            {
                return -1;
            }
            // Backslashes are removed from the name. The stripped name is used both in the header
            // and to open the local file relative to the working directory, so "a\b.jpg" opens
            // "ab.jpg".
            if (PhotoName.Contains("\\"))
            {
                PhotoName = PhotoName.Replace("\\", "");
                byte[] bBuf1 = Encoding.Default.GetBytes(PhotoName);
                int i = 0;
                Array.Copy(bBuf1, i, Buf, 4, PhotoName.Length);
            }
            else
            {
                Array.Copy(Encoding.Default.GetBytes(PhotoName), 0, Buf, 4, PhotoName.Length);
            }
            if (null == bBuf)
            {
                return -4;
            }
            FileStream IS = new FileStream(PhotoName, FileMode.Open);
            if (null == IS)
            {
                return -2;
            }
            try
            {
                // The file length sets nSize, and the whole file is read into bBuf, which is
                // CUSTFILESIZE bytes long or, for a longer file, as long as the file.
                nSize = int.Parse(IS.Length.ToString());
                if (nSize > CUSTFILESIZE)
                {
                    bBuf = new byte[nSize];
                }
                IS.Seek(0L, SeekOrigin.Begin);
                IS.Read(bBuf, 0, (int) IS.Length);
                this.myInterface.ZEMBPRO_SENDCMDDATA(ref CmdReceived, bBuf, nSize, Buf, PhotoName.Length + 4 + 1, 4 * this.WaitTimeForACommand);
            }
            finally
            {
                IS.Close();
            }
            if (0x7d0 != CmdReceived)
            {
                return -2;
            }
            return 1;
        }

        public bool ClearUserPhoto_Spa(int dwMachineNumber)
        {
            this.m_LastError = this.Z_ClearUserPhoto();
            int result = this.m_LastError;
            if (1 == result)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sends command 0x6e4 with no payload. Success depends only on the reply code.
        /// </summary>
        private int Z_ClearUserPhoto()
        {
            int Cmd = 0x6e4;
            ushort CmdReceived = (ushort) Cmd;
            if (!this.Connected)
            {
                return -1;
            }
            this.myInterface.SendCmd(ref CmdReceived, null, 0, 0, this.WaitTimeForACommand);
            if (0x7d0 != CmdReceived)
            {
                return -2;
            }
            return 1;
        }

        public bool DeleteUserPhoto_Spa(int dwMachineNumber, int UserNo)
        {
            if (UserNo < 0)
            {
                this.m_LastError = 4;
                return false;
            }
            this.m_LastError = this.Z_DelUserPhoto(UserNo);
            if (this.m_LastError == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sends the 4-byte user ID with 4000 added to the wait. It returns 0 when the reply is
        /// 0x7d1 and SendCmd returned 2, 1 on 0x7d0 and -2 otherwise, so DeleteUserPhoto_Spa
        /// reports false for both 0 and -2.
        /// </summary>
        private int Z_DelUserPhoto(int UserID)
        {
            ushort CmdReceived = 0x6e3;
            byte[] Param = new byte[4];
            int ret = 0;
            if (!this.Connected)
            {
                return -1;
            }
            Array.Copy(BitConverter.GetBytes(UserID), Param, 4);
            ret = this.myInterface.SendCmd(ref CmdReceived, Param, 0, 4, 4000 + this.WaitTimeForACommand);
            if ((0x7d1 == CmdReceived) && (ret == 2))
            {
                return 0;
            }
            if (CmdReceived == 0x7d0)
            {
                return 1;
            }
            return -2;
        }

        public bool UpdateLngItem_Spa(int dwMachineNumber, string ItemNumber, string ItemValue, string LngAscii)
        {
            // The language file name is f.ch() followed by LngAscii. Its local path is f.ci()
            // followed by that name; these paths are built before the arguments are checked.
            string fileName = f.ch();
            string TempFilePath = f.ci();
            string foderPath = fileName;
            fileName = foderPath + LngAscii;
            string FolderPath = f.ci();
            TempFilePath = TempFilePath + fileName;
            if ((ItemNumber.Trim() == "") || (ItemValue.Trim() == ""))
            {
                this.m_LastError = 4;
                return false;
            }
            // Editing goes ahead only when Z_ReadFile returns true for that file name and folder;
            // otherwise the call fails with -2.
            if (!Z_ReadFile(fileName, FolderPath))
            {
                this.m_LastError = -2;
                return false;
            }
            FileStream fr = new FileStream(TempFilePath, FileMode.Open, FileAccess.Read);
            FileStream fw;
            try
            {
                fw = new FileStream(FolderPath + "temp.a", FileMode.Create, FileAccess.Write);
            }
            catch (Exception)
            {
                fr.Close();
                throw;
            }
            string strLine;
            // The key looked for in each line is LngAscii, "/_", the item number, then "_=". For
            // LngAscii "E" and ItemNumber "12" it is "E/_12_=".
            string strStart = LngAscii + "/_" + ItemNumber + "_=";
            StreamReader sr = new StreamReader(fr);
            StreamWriter sw = new StreamWriter(fw);
            try
            {
                while (sr.Peek() > -1)
                {
                    strLine = sr.ReadLine();
                    if (strLine.IndexOf(strStart) != -1)
                    {
                        strLine = ItemValue;
                    }
                    sw.WriteLine(strLine);
                }
            }
            finally
            {
                if (sr != null)
                {
                    ((IDisposable) sr).Dispose();
                }
            }
            fr.Close();
            sw.Close();
            File.Delete(TempFilePath);
            string tempPath = "temp.a";
            string ReName = fileName;
            try
            {
                // Any exception from the rename is ignored, so the upload below still runs.
                File.Move(FolderPath + tempPath, FolderPath + ReName);
            }
            catch (Exception)
            {
            }
            // The local file is uploaded with Z_SSR_SendFile and deleted only when the upload
            // succeeds; failure sets -2.
            if (Z_SSR_SendFile(0, TempFilePath))
            {
                File.Delete(TempFilePath);
            }
            else
            {
                this.m_LastError = -2;
                return false;
            }
            return true;
        }

        public bool GetTicketing_Spa(int dwMachineNumber, ulong UserNo, ref ulong Mode, ref ulong Times, ref string StartDate, ref string FinishDate, ref int Minutes)
        {
            uint TrailMethod = 0;
            uint TrailTimes = 0;
            uint StartExpired = 0;
            uint EndExpire = 0;
            uint Year = 0;
            uint Month = 0;
            uint Day = 0;
            int TrailTime = 0;
            // The ticket data is fetched for the user number cast to uint, with null as the last
            // argument.
            this.m_LastError = this.Z_GetEticket((uint) UserNo, ref TrailMethod, ref TrailTimes, ref StartExpired, ref EndExpire, ref TrailTime, null);
            if (1 != this.m_LastError)
            {
                return false;
            }
            Mode = TrailMethod;
            Times = TrailTimes;
            Minutes = TrailTime;
            // Each packed date holds the year in bits 16–31, the month in bits 8–15 and the day in
            // bits 0–7. For example, 0x00010203 gives year 1, month 2 and day 3, formatted as
            // "1-2-3" with no zero padding.
            Year = (StartExpired >> 0x10) & 0xFFFF;
            Month = (StartExpired >> 8) & 0xFF;
            Day = StartExpired & 0xFF;
            string[] textArray1 = new string[] { Year.ToString(), "-", Month.ToString(), "-", Day.ToString() };
            StartDate = string.Concat(textArray1);
            Year = (EndExpire >> 0x10) & 0xFFFF;
            Month = (EndExpire >> 8) & 0xFF;
            Day = EndExpire & 0xFF;
            string[] textArray2 = new string[] { Year.ToString(), "-", Month.ToString(), "-", Day.ToString() };
            FinishDate = string.Concat(textArray2);
            return true;
        }
    }
}
