/*
 * Transfers user photos and capture pictures between the connected device and local files, and
 * reads, writes and deletes rows of named device tables, reporting the result through m_LastError.
 * Each file operation builds a zero-terminated request in a byte buffer, passes it to myInterface
 * with a numeric command type, and treats the request as successful only when that type comes back
 * as CMD_ACK_OK. Z_GetPicList2 fetches a newline-separated name list that Z_GetCapturePicByList2
 * then walks, fetching one picture per entry. The file also packs dates into integers, sets up
 * string lists, and resizes arrays.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace TalleVik
{
    public partial class CZKEUEMNetClass
    {
        /// <summary>
        /// Asks the device for a name list and returns it through pbyStatus, cut at the first zero
        /// byte; returns 1 on acknowledgement, -1 when disconnected and -2 otherwise. For iBegin 5
        /// the request text is "list 10005".
        /// </summary>
        int Z_GetPicList2(int iBegin, ref string pbyStatus)
        {
            ushort SendType;
            int iBufferLen;
            byte[] pbyBuffer;
            string sCmd;
            if (!this.Connected)
                return -1;
            iBufferLen = 1024 * 1024 * 2;
            pbyBuffer = new byte[iBufferLen];
            if (pbyBuffer == null)
                return -4;

            //send nBegin to dev
            sCmd = String.Format("list {0}", 10000 + iBegin);
            System.Array.Copy(Encoding.Default.GetBytes(sCmd), 0,
                 pbyBuffer, 0, sCmd.Length);
            SendType = 10013; // FILE_CMD_LIST;
            // The sent length counts one byte past the text, so the zero left in the fresh buffer
            // goes out as the terminator.
            myInterface.ZEMBPRO_READDATA(ref SendType, pbyBuffer, 1024 * 1024 * 2, sCmd.Length + 1, BlockSize, 2000 + WaitTimeFor1KData);
            if (SendType == CMD_ACK_OK)
            {
                pbyStatus = Encoding.Default.GetString(pbyBuffer);

                if (pbyStatus.IndexOf("\0") != -1)
                    pbyStatus = pbyStatus.Remove(pbyStatus.IndexOf("\0"));
                return 1;
            }
            return -2;
        }

        /// <summary>
        /// Each name in pbyStatus must end with a newline, and any text after the last newline is
        /// never requested. For "a\nbc\n" the first newline comes at i=1 with one character
        /// counted, so "a" is sent; j then moves to 2, and the second newline sends "bc".
        /// </summary>
        private int Z_GetCapturePicByList2(string path, string pbyStatus)
        {
            int i;
            int j;
            int iLen;
            ushort SendType;
            int iBytesReceived;
            byte[] pszFile = new byte[100];
            byte[] pbyBuffer = null;

            iBytesReceived = 0;
            j = 0;

            iLen = 0;
            SendType = 10012; // FILE_CMD_Capture;

            if (!this.Connected)
                return -1;
            for (i = 0; i < pbyStatus.Length; i++)
            {
                // iBytesReceived counts the characters since the previous newline, and that count
                // sets how many bytes of the name are copied.
                if ('\n' == pbyStatus[i])
                {
                    SendType = 10012; //FILE_CMD_Capture;
                    pbyBuffer = new byte[1024 * 50];
                    if (pbyBuffer == null)
                        return -4;

                    pszFile = new byte[100];

                    Array.Copy(Encoding.Default.GetBytes(pbyStatus.Substring(j)), 0,
                        pszFile, 0, iBytesReceived);
                    pszFile[iBytesReceived + 1] = 0;
                    j = i + 1;
                    Array.Copy(pszFile, 0, pbyBuffer, 0, iBytesReceived);
                    iBytesReceived = 0;

                    // Returns the number of bytes received, which later limits how much of
                    // pbyBuffer is written to disk.
                    iLen = (int)myInterface.ZEMBPRO_READDATA(ref SendType, pbyBuffer, 1024 * 50,
                             pszFile.Length + 1, BlockSize, 2000 + WaitTimeFor1KData);

                    if (SendType == CMD_ACK_OK)
                    {
                        String name = Encoding.Default.GetString(pszFile);

                        if (name.IndexOf("\0") != -1)
                            name = name.Remove(name.IndexOf("\0"));

                        // A reply whose name could not be a file name is dropped, and the loop
                        // moves on to the next entry.
                        if (name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                        {
                            pbyBuffer = null;
                            continue;
                        }

                        // path is joined to the name without a separator, so the caller must end
                        // it with one.
                        name = path + name + ".jpg";

                        FileStream fs = new FileStream(name, FileMode.Create);


                        if (fs == null)
                            return -2;

                        fs.Write(pbyBuffer, 0, iLen);
                        fs.Close();

                        pbyBuffer = null;
                    }
                    else
                    {
                        pbyBuffer = null;
                        continue;
                    }
                }
                else
                    iBytesReceived++;
            }//end for
            return 1;
        }

        /// <summary>
        /// Sets m_LastError to -1 when disconnected, 0 for a blank name, and otherwise to the
        /// result of Z_DownloadUserPhoto; returns true only when that result is 1.
        /// </summary>
        public bool DownloadUserPhoto(int dwMachineNumber, String FileName, String FilePath)
        {
            if (!this.Connected)
            {
                m_LastError = -1;
                return false;
            }

            if (FileName.Trim() == "")
            {
                m_LastError = 0;
                return false;
            }

            m_LastError = Z_DownloadUserPhoto(FileName, FilePath);
            if (m_LastError == 1)
                return true;
            return false;
        }

        /// <summary>
        /// Sends the name with a trailing zero byte, then writes the first dwLen bytes of the 50 KB
        /// reply to path + pbyFile, replacing any existing file.
        /// </summary>
        private int Z_DownloadUserPhoto(string pbyFile, string path)
        {
            ushort dwSendType;
            byte[] pbyBuffer;
            int dwLen;
            dwSendType = 10010; //FILE_CMD_USERPIC;
            pbyBuffer = new byte[1024 * 50];
            dwLen = 0;

            if (!this.Connected || pbyFile.Trim() == null)
                return -1;
            if (pbyBuffer == null)
                return -4;
            Array.Copy(Encoding.Default.GetBytes(pbyFile), pbyBuffer, pbyFile.Length);
            dwLen = (int)myInterface.ZEMBPRO_READDATA(ref dwSendType, pbyBuffer, 1024 * 50, pbyFile.Length + 1, BlockSize, 2000 + WaitTimeFor1KData);
            if (dwSendType != CMD_ACK_OK)
                return -2;

            //writethe file here
            string name = path + pbyFile;

            FileStream fs = new FileStream(name, FileMode.Create);


            if (fs == null)
                return -2;

            fs.Write(pbyBuffer, 0, dwLen);
            fs.Close();
            return 1;
        }

        public bool UploadUserPhoto(int dwMachineNumber, string FileName)
        {
            if (!this.Connected)
            {
                m_LastError = -1;
                return false;
            }

            if (FileName.Trim() == "")
            {
                m_LastError = 0;
                return false;
            }

            m_LastError = Z_UploadUserPhoto(FileName);
            if (m_LastError == 1)
                return true;
            return false;
        }

        /// <summary>
        /// Only the part of the name after the last backslash goes into the command buffer, which
        /// is at least 40 bytes long. The whole local file is read into pFile, which is reallocated
        /// when the file is longer than CUSTFILESIZE.
        /// </summary>
        private int Z_UploadUserPhoto(string pbyFile)
        {
            ushort SendType;
            byte[] pbyCmd;
            FileStream rFile;
            int fileSize;

            byte[] pFile;

            pbyCmd = new byte[Math.Max(40, pbyFile.Length + 5)];
            pFile = new byte[CUSTFILESIZE];
            if (pbyFile.Trim() == null)
                return 4;
            if (!Connected)
                return -1;
            if (pbyFile.Contains("\\"))
            {
                string newStr = pbyFile.Substring(pbyFile.LastIndexOf("\\") + 1);
                Array.Copy(Encoding.Default.GetBytes(newStr), 0,
                    pbyCmd, 0, newStr.Length);
            }
            else
            {
                Array.Copy(Encoding.Default.GetBytes(pbyFile), 0,
                    pbyCmd, 0, pbyFile.Length);
            }
            if (pFile == null)
                return -4;

            rFile = new FileStream(pbyFile, FileMode.Open);
            if (rFile == null)
                return -2;

            try
            {
                long len = rFile.Length;
                if (len > pFile.Length)
                    pFile = new byte[len];
                rFile.Seek(0, SeekOrigin.Begin);
                rFile.Read(pFile, 0, (int)len); //get length & store to pFile

                //cancel DEVICE
                Z_DisableDevice(3);
                try
                {
                    SendType = 10009; //FILE_CMD_SENDFILE;
                    fileSize = int.Parse(len.ToString());
                    myInterface.ZEMBPRO_SENDCMDDATA(ref SendType, pFile, fileSize, pbyCmd, pbyFile.Length + 4 + 1, 4 * WaitTimeForACommand);
                }
                finally
                {
                    Z_EnableDevice();
                }
            }
            finally
            {
                rFile.Close();
            }
            if (SendType != CMD_ACK_OK)
                return -2;
            return 1;
        }

        public bool DeleteUserPhoto(int dwMachineNumber, string FileName)
        {
            if (!this.Connected)
            {
                m_LastError = -1;
                return false;
            }

            if (FileName.Trim() == "")
            {
                m_LastError = 0;
                return false;
            }

            string NewFileName = FileName;
            m_LastError = Z_DeleteUserPhoto(NewFileName);
            if (m_LastError == 1)
                return true;
            return false;
        }

        /// <summary>
        /// Sends the same name bytes as both the data and the command, and returns 1 only on
        /// acknowledgement.
        /// </summary>
        private int Z_DeleteUserPhoto(string pbyCmd)
        {
            ushort SendType;
            byte[] pbyBuffer;

            SendType = 10011; //FILE_CMD_DELETEPIC;
            pbyBuffer = new byte[1024 * 50];

            if (pbyCmd.Trim() == null)
                return 4;
            if (!Connected)
                return -1;
            Array.Copy(Encoding.Default.GetBytes(pbyCmd), pbyBuffer, pbyCmd.Length);
            myInterface.ZEMBPRO_SENDCMDDATA(ref SendType, pbyBuffer, Encoding.Default.GetBytes(pbyCmd).Length, pbyBuffer, pbyCmd.Length + 1, 3000 + WaitTimeForACommand);
            if (SendType != CMD_ACK_OK)
                return -2;
            return 1;
        }

        public int SSR_GetDeviceDataCount(string TableName, string Filter, string Options)
        {
            // A filter made only of whitespace becomes an empty string before it is passed by
            // reference.
            if (Filter.Trim() == "")
                Filter = "";
            return Z_GetDeviceDataCount(TableName, ref Filter, Options);
        }

        /// <summary>
        /// Success means Z_GetDeviceData returned a value of zero or more, and m_LastError is then
        /// 1. Buffer is filled even when the call fails.
        /// </summary>
        public bool SSR_GetDeviceData(int dwMachineNumber, ref string Buffer, int BufferSize, string TableName, string FieldNames, string Filter, string Options)
        {
            if (!this.Connected)
            {
                m_LastError = -1;
                return false;
            }
            // The caller's BufferSize is overwritten here, so the working buffer is always 16 MB
            // plus 2048 bytes.
            BufferSize = 1024 * 1024 * 16;
            int nRet;
            byte[] tBuffer = new byte[BufferSize + 2048];
            if (tBuffer == null)
            {
                m_LastError = -1;
                return false;
            }
            int tBufferSize = BufferSize + 2048;
            string tTableName = TableName;
            string tFieldNames = FieldNames;
            string tFilter = Filter.Trim();
            string tOptions = Options;
            nRet = Z_GetDeviceData(ref tBuffer, tBufferSize, tTableName, tFieldNames, tFilter, tOptions);
            Buffer = System.Text.Encoding.Default.GetString(tBuffer);
            // Every zero byte is removed, not just the trailing padding, so the result is only the
            // text the device wrote.
            Buffer = Buffer.Replace("\0", "");
            if (nRet >= 0)
                m_LastError = 1;
            else
                m_LastError = nRet;
            if (tBuffer != null)
                tBuffer = null;
            if (m_LastError == 1)
                return true;
            return false;
        }

        public bool SSR_SetDeviceData(int dwMachineNumber, string TableName, string Datas, string Options)
        {
            if (!this.Connected)
            {
                this.m_LastError = -1;
                return false;
            }
            int n;
            // Blank data returns Z_ERROR_MEMORY without contacting the device.
            if (Datas.Trim() != "")
                n = Z_SetDeviceData(TableName, Datas, Options);
            else
                n = Z_ERROR_MEMORY;
            if (n >= 0)
            {
                m_LastError = 1;
                return true;
            }
            else
            {
                this.m_LastError = n;
                return false;
            }
        }

        public bool SSR_DeleteDeviceData(int dwMachineNumber, string TableName, string Datas, string Options)
        {
            if (!this.Connected)
            {
                this.m_LastError = -1;
                return false;
            }
            // Unlike the set methods, this passes Datas on even when it is blank.
            int n = Z_DeleteDeviceData(TableName, Datas, Options);
            if (n < 0)
                this.m_LastError = n;
            else
                this.m_LastError = 1;
            return m_LastError == 1;
        }

        public bool SetDeviceTableData(int dwMachineNumber,
                string TableName,
                string Datas,
                string Options,
                ref int Count
            )
        {
            if (!this.Connected)
            {
                this.m_LastError = -1;
                return false;
            }
            int nRet;
            if (Datas.Trim() != "")
                nRet = Z_SetDeviceTableData(TableName, Datas, Options, Count);
            else
                nRet = Z_ERROR_MEMORY;
            if (nRet >= 0)
                this.m_LastError = 1;
            else
                this.m_LastError = nRet;
            return m_LastError == 1;
        }

        /// <summary>
        /// Counts days as if every month had 31 days and every year 12 × 31 days, measured from
        /// tm_year 100. For tm_year 101, tm_mon 0 and tm_mday 1 that gives 372 days, or 32140800
        /// seconds, plus the packed time of day.
        /// </summary>
        private int OldEncodeTime(ref TmTime tm)
        {
            return (tm.tm_hour * MAX_SMS_CONTENT_SIZE + tm.tm_min) * MAX_SMS_CONTENT_SIZE + tm.tm_sec
                + ((tm.tm_year - 100) * 12 * 31 + tm.tm_mon * 31 + tm.tm_mday - 1) * 86400;
        }

        /// <summary>
        /// Takes the fields apart in the reverse order of OldEncodeTime. It gets back the same
        /// fields only when MAX_SMS_CONTENT_SIZE squared times 24 equals the 86400 that the encoder
        /// multiplies by.
        /// </summary>
        private TmTime OldDecodeTime(int t, ref TmTime tm)
        {
            tm.tm_sec = t % MAX_SMS_CONTENT_SIZE;
            t /= MAX_SMS_CONTENT_SIZE;
            tm.tm_min = t % MAX_SMS_CONTENT_SIZE;
            t /= MAX_SMS_CONTENT_SIZE;
            tm.tm_hour = t % 24;
            t /= 24;
            tm.tm_mday = t % 31 + 1;
            t /= 31;
            tm.tm_mon = t % 12;
            t /= 12;
            tm.tm_year = t + 100;
            return tm;
        }

        /// <summary>
        /// Both string arrays hold CAP_SIZE slots, and nextStr and nextName start at the end of
        /// them. A separator made only of whitespace is replaced by a fixed two-byte,
        /// zero-terminated value. The final slClear creates the hash tables.
        /// </summary>
        TStrList slCreate(String valueSeparator)
        {
            TStrList list = new TStrList();
            if (list == null) return null;

            list.capability = CAP_SIZE;
            list.allStrs = new String[list.capability];
            list.strs = new String[list.capability];
            list.nextStr = list.nextName = list.capability;
            list.allCount = 0;
            list.count = 0;
            list.bufferCapability = CAP_SIZE * LINE_SIZE;
            list.buffer = new byte[list.bufferCapability];

            if (valueSeparator.Trim() != "")
                Array.Copy(Encoding.Default.GetBytes(valueSeparator), list.valueSeparator, valueSeparator.Length);
            else
            {
                list.valueSeparator[0] = 61;
                list.valueSeparator[1] = 0;
            }
            list.size = 0;
            list.sortIndex = null;
            slClear(list);
            return list;
        }

        /// <summary>
        /// The loop body runs once, and break lets a null list exit early. Setting list to null
        /// changes only the local reference, not the caller's.
        /// </summary>
        void slFree(TStrList list)
        {
            for (; ; )
            {
                if (list == null) break;
                if (list.buffer != null)
                    list.buffer = null;
                if (list.allStrs != null)
                    list.allStrs = null;
                if (list.nextName > 0) list.nextName = 0;
                if (list.strs != null)
                    list.strs = null;
                if (list.nextStr > 0) list.nextStr = 0;
                if (list.sortIndex != null)
                    list.sortIndex = null;
                list = null;
                break;
            }
        }

        /// <summary>
        /// Allocates new 2044-slot hash tables with -1 in every slot, and resets the counts and the
        /// next-free positions, but keeps the allocated capacity.
        /// </summary>
        void slClear(TStrList list)
        {
            if (list != null)
            {
                list.count = 0;
                list.allCount = 0;
                list.size = 0;
                list.nextName = list.capability;
                list.nextStr = list.capability;
                list.strHash = new int[2044];
                list.nameHash = new int[2044];
                for (int i = 0; i < 2044; i++)
                {
                    list.strHash[i] = -1;
                    list.nameHash[i] = -1;
                }
                list.sortIndex = null;
            }
        }

        static int slIncCapability(TStrList list)
        {
            int capability = list.capability;
            return 1;
        }

        /// <summary>
        /// Makes an array of the same element type and copies the first min(old, new) elements.
        /// Resizing 5 elements to 3 keeps three of them, and resizing them to 8 leaves the last
        /// three at their default value.
        /// </summary>
        public static System.Array ResizeArray(System.Array oldArray, int newSize)
        {
            int oldSize = oldArray.Length;
            System.Type elementType = oldArray.GetType().GetElementType();
            System.Array newArray = System.Array.CreateInstance(elementType, newSize);
            int minSize = System.Math.Min(oldSize, newSize);
            if (minSize > 0)
                System.Array.Copy(oldArray, newArray, minSize);
            return newArray;
        }
    }
}
