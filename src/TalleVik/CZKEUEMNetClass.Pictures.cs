/*
 * Moves files and pictures between the local disk and a connected terminal through myInterface.
 * Uploads read a local file whole into a byte buffer and send it with ZEMBPRO_SENDCMDDATA,
 * alongside a small command buffer holding the on-device name. Downloads request data with
 * ZEMBPRO_READDATA and write the returned bytes to disk, while deletes send only a name or a time
 * range. Most public methods call a private Z_ helper, store its code in m_LastError and return
 * true only when that code is 1; helpers give -1 when not connected and mostly -2 when the reply
 * status is not CMD_ACK_OK. Capture photos take two steps: a name list is fetched for a flag and
 * time range, then each newline-ended name is read and saved as a .jpg.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace TalleVik
{
    public partial class CZKEUEMNetClass
    {
        /// <summary>
        /// Sends a local file under the fixed type 7, using the same command layout as
        /// Z_SendFileByType, with the file buffer at least CUSTFILESIZE bytes long.
        /// </summary>
        private int Z_SendLogoFile(string lpszFileNameAndPath)
        {
            // The starting value goes into the call by reference; afterwards the variable holds
            // the reply status compared with CMD_ACK_OK.
            ushort iStatus = 110;
            var cmdData = new byte[260];
            int fileLength = 0;
            byte[] fileData = null;
            if (lpszFileNameAndPath.Trim() == null)
            {
                return 4;
            }
            if (!Connected)
            {
                return -1;
            }
            // The type is written as ASCII digits at offset 0, so type 7 becomes the single byte
            // for "7" with bytes 1 to 3 left zero; the name starts at offset 4.
            var typeBytes = Encoding.Default.GetBytes(7.ToString());
            Array.Copy(typeBytes, 0, cmdData, 0, typeBytes.Length);
            // The original path is kept for opening the file, while the name sent to the device
            // has every backslash removed, so "C:\pics\a.jpg" is sent as "C:picsa.jpg".
            var localPath = lpszFileNameAndPath;
            if (lpszFileNameAndPath.Contains("\\"))
            {
                lpszFileNameAndPath = lpszFileNameAndPath.Replace("\\", "");
            }
            Array.Copy(Encoding.Default.GetBytes(lpszFileNameAndPath), 0, cmdData, 4, lpszFileNameAndPath.Length);

            fileData = new byte[CUSTFILESIZE];
            if (fileData == null)
            {
                return -4;
            }
            var fileStream = new FileStream(localPath, FileMode.Open);
            if (fileStream == null)
            {
                fileData = null;
                return -2;
            }
            // The stream length goes through int.Parse, so a file of 2 GiB or more throws
            // OverflowException here.
            fileLength = int.Parse(fileStream.Length.ToString());
            fileStream.Seek(0L, SeekOrigin.Begin);
            if (fileLength > fileData.Length)
            {
                fileData = new byte[fileLength];
            }
            fileStream.Read(fileData, 0, (int)fileStream.Length);

            Z_DisableDevice(3);
            // Only fileLength bytes are sent, whatever the buffer size. The command length is name
            // + 4 + 1, so an 8-character name gives 13, covering the type field and one trailing
            // zero from the zero-filled array. The timeout is four times the normal command wait.
            myInterface.ZEMBPRO_SENDCMDDATA(ref iStatus, fileData, fileLength, cmdData, lpszFileNameAndPath.Length + 4 + 1, 4 * WaitTimeForACommand);
            Z_EnableDevice();

            fileStream.Close();
            fileData = null;
            if (iStatus != CMD_ACK_OK)
            {
                return -2;
            }
            return 1;
        }


        /// <summary>
        /// An empty or blank name sets m_LastError to 0. Otherwise the untrimmed name is passed on,
        /// and a missing connection shows up as -1 from the helper.
        /// </summary>
        public bool SendFileByType(int dwMachineNumber, string FileName, int iType)
        {
            var fileName = FileName.Trim();
            if (fileName == "")
            {
                m_LastError = 0;
                return false;
            }
            m_LastError = Z_SendFileByType(FileName, iType);
            return m_LastError == 1;
        }


        /// <summary>
        /// Builds the same command as Z_SendLogoFile, but with the caller's type number written as
        /// decimal digits at offset 0 (a type up to four digits fits before the name at offset 4).
        /// </summary>
        private int Z_SendFileByType(string lpszFileNameAndPath, int iType)
        {
            ushort iStatus = 110;
            var cmdData = new byte[260];
            int fileLength = 0;
            byte[] fileData = null;
            if (lpszFileNameAndPath.Trim() == null)
            {
                return 4;
            }
            if (!Connected)
            {
                return -1;
            }
            var typeBytes = Encoding.Default.GetBytes(iType.ToString());
            Array.Copy(typeBytes, 0, cmdData, 0, typeBytes.Length);
            var localPath = lpszFileNameAndPath;
            if (lpszFileNameAndPath.Contains("\\"))
            {
                lpszFileNameAndPath = lpszFileNameAndPath.Replace("\\", "");
            }
            Array.Copy(Encoding.Default.GetBytes(lpszFileNameAndPath), 0, cmdData, 4, lpszFileNameAndPath.Length);

            var fileStream = new FileStream(localPath, FileMode.Open);
            if (fileStream == null)
            {
                fileData = null;
                return -2;
            }
            fileLength = int.Parse(fileStream.Length.ToString());
            fileStream.Seek(0L, SeekOrigin.Begin);
            // The buffer is CUSTFILESIZE bytes for smaller files and exactly the file length
            // otherwise, so the whole file always fits.
            if (fileLength < CUSTFILESIZE)
            {
                fileData = new byte[CUSTFILESIZE];
            }
            else
            {
                fileData = new byte[fileLength];
            }
            if (fileData == null)
            {
                return -4;
            }
            fileStream.Read(fileData, 0, (int)fileStream.Length);

            Z_DisableDevice(3);
            myInterface.ZEMBPRO_SENDCMDDATA(ref iStatus, fileData, fileLength, cmdData, lpszFileNameAndPath.Length + 4 + 1, 4 * WaitTimeForACommand);
            Z_EnableDevice();

            fileStream.Close();
            fileData = null;
            if (iStatus != CMD_ACK_OK)
            {
                return -2;
            }
            return 1;
        }

        /// <summary>
        /// Checks the connection and a non-blank name, then uploads FileName so that it is stored
        /// on the device as InDevName.
        /// </summary>
        public bool UploadTheme(int dwMachineNumber, string FileName, string InDevName)
        {
            if (!Connected)
            {
                m_LastError = -1;
                return false;
            }
            var fileName = FileName.Trim();
            if (fileName == "")
            {
                m_LastError = 0;
                return false;
            }
            m_LastError = Z_UploadTheme(FileName, InDevName);
            if (m_LastError != 1)
            {
                return false;
            }
            return true;
        }


 
        /// <summary>
        /// Unlike the type-based sends, the device name alone sits at offset 0 of a 40-byte command
        /// buffer, with backslashes removed; the local path is used unchanged for reading.
        /// </summary>
        private int Z_UploadTheme(string lpszFileNameAndPath, string InDevFilename)
        {
            ushort iStatus = 10026;
            var cmdData = new byte[40];
            var fileData = new byte[CUSTFILESIZE];
            int fileLength = 0;
            if (lpszFileNameAndPath.Trim() == null)
            {
                return 4;
            }
            if (!Connected)
            {
                return -1;
            }
            if (InDevFilename.Contains("\\"))
            {
                InDevFilename = InDevFilename.Replace("\\", "");
            }
            Array.Copy(Encoding.Default.GetBytes(InDevFilename), 0, cmdData, 0, InDevFilename.Length);
            if (fileData == null)
            {
                return -4;
            }
            var fileStream = new FileStream(lpszFileNameAndPath, FileMode.Open);
            if (fileStream == null)
            {
                return -2;
            }
            fileLength = int.Parse(fileStream.Length.ToString());
            fileStream.Seek(0L, SeekOrigin.Begin);
            if (fileLength > fileData.Length)
            {
                fileData = new byte[fileLength];
            }
            fileStream.Read(fileData, 0, (int)fileStream.Length);
            Z_DisableDevice(3);
            // The command length still adds 4 + 1 to the name length, although the name starts at
            // offset 0 here.
            myInterface.ZEMBPRO_SENDCMDDATA(ref iStatus, fileData, fileLength, cmdData, InDevFilename.Length + 4 + 1, 4 * WaitTimeForACommand);
            Z_EnableDevice();
            fileStream.Close();
            if (iStatus == CMD_ACK_OK)
            {
                return 1;
            }
            return -2;
        }

        /// <summary>
        /// A blank name sets m_LastError to 4 rather than 0; any other code comes from
        /// Z_DownloadPicture.
        /// </summary>
        public bool DownloadPicture(int dwMachineNumber, string FileName, string FilePath)
        {
            if (!Connected)
            {
                m_LastError = -1;
                return false;
            }
            if (FileName.Trim() == "")
            {
                m_LastError = 4;
                return false;
            }
            m_LastError = Z_DownloadPicture(FileName, FilePath);
            if (m_LastError == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The request name is written into the same buffer that receives the reply, so the name
        /// bytes are overwritten by the picture data.
        /// </summary>
        private int Z_DownloadPicture(string lpszFileNameAndPath, string destdir)
        {
            ushort iStatus = 10029;
            var bytes = new byte[CUSTFILESIZE];
            var num2 = 0;
            if (!(Connected && lpszFileNameAndPath.Trim() != null))
            {
                return -1;
            }
            if (bytes == null)
            {
                return -4;
            }
            Array.Copy(Encoding.Default.GetBytes(lpszFileNameAndPath), bytes, lpszFileNameAndPath.Length);
            // READDATA returns the byte count actually received, which is at most CUSTFILESIZE;
            // that count decides how much is written to disk.
            num2 = myInterface.ZEMBPRO_READDATA(ref iStatus, bytes, CUSTFILESIZE, lpszFileNameAndPath.Length + 1, BlockSize, 200000 + WaitTimeFor1KData);
            if (iStatus != CMD_ACK_OK)
            {
                return -2;
            }
            // The directory and name are joined by plain concatenation, so destdir needs its own
            // trailing separator; an existing file is replaced because of FileMode.Create.
            var text = destdir + lpszFileNameAndPath;
            var fileStream = new FileStream(text, FileMode.Create);
            if (fileStream == null)
            {
                return -2;
            }
            fileStream.Write(bytes, 0, num2);
            fileStream.Close();
            return 1;
        }

        /// <summary>
        /// Checks the connection and a non-blank name, then uploads the local FileName to be stored
        /// on the device as InDevName.
        /// </summary>
        public bool UploadPicture(int dwMachineNumber, string FileName, string InDevName)
        {
            if (!Connected)
            {
                m_LastError = -1;
                return false;
            }
            var fileName = FileName.Trim();
            if (fileName == "")
            {
                m_LastError = 0;
                return false;
            }
            m_LastError = Z_UploadPicture(FileName, InDevName);
            if (m_LastError != 1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same layout as Z_UploadTheme. The nested finally blocks make Z_EnableDevice run after
        /// Z_DisableDevice, and the stream close, even when reading or sending throws.
        /// </summary>
        private int Z_UploadPicture(string lpszFileNameAndPath, string DevName)
        {
            ushort iStatus = 10027;
            var cmdData = new byte[40];
            var fileData = new byte[CUSTFILESIZE];
            int fileLength = 0;
            if (lpszFileNameAndPath.Trim() == null)
            {
                return 4;
            }
            if (!Connected)
            {
                return -1;
            }
            if (DevName.Contains("\\"))
            {
                DevName = DevName.Replace("\\", "");
            }
            Array.Copy(Encoding.Default.GetBytes(DevName), 0, cmdData, 0, DevName.Length);
            if (fileData == null)
            {
                return -4;
            }
            var fileStream = new FileStream(lpszFileNameAndPath, FileMode.Open);
            if (fileStream == null)
            {
                return -2;
            }
            try
            {
                fileLength = int.Parse(fileStream.Length.ToString());
                fileStream.Seek(0L, SeekOrigin.Begin);
                if (fileLength > fileData.Length)
                {
                    fileData = new byte[fileLength];
                }
                fileStream.Read(fileData, 0, (int)fileStream.Length);
                Z_DisableDevice(3);
                try
                {
                    myInterface.ZEMBPRO_SENDCMDDATA(ref iStatus, fileData, fileLength, cmdData, DevName.Length + 4 + 1, 4 * WaitTimeForACommand);
                }
                finally
                {
                    Z_EnableDevice();
                }
            }
            finally
            {
                fileStream.Close();
            }
            if (iStatus != CMD_ACK_OK)
            {
                return -2;
            }
            return 1;
        }

        /// <summary>
        /// Checks the connection and a non-blank name; the untrimmed name goes to Z_DeletePicture.
        /// </summary>
        public bool DeletePicture(int dwMachineNumber, string FileName)
        {
            if (!Connected)
            {
                m_LastError = -1;
                return false;
            }
            var fileName = FileName.Trim();
            if (fileName == "")
            {
                m_LastError = 0;
                return false;
            }
            m_LastError = Z_DeletePicture(FileName);
            return m_LastError == 1;
        }

        /// <summary>
        /// The 40-byte array holds the name and is passed as both the data and the command buffer,
        /// with data length equal to the encoded byte count and command length equal to name length
        /// + 1.
        /// </summary>
        private int Z_DeletePicture(string lpszFileNameAndPath)
        {
            ushort iStatus = 10028;
            var array = new byte[40];
            var lpszFileNameAndPath2 = lpszFileNameAndPath.Trim();
            if (lpszFileNameAndPath2 == null)
            {
                return 4;
            }
            if (!Connected)
            {
                return -1;
            }
            var bytes = Encoding.Default.GetBytes(lpszFileNameAndPath);
            Array.Copy(bytes, 0, array, 0, lpszFileNameAndPath.Length);
            myInterface.ZEMBPRO_SENDCMDDATA(ref iStatus, array, Encoding.Default.GetBytes(lpszFileNameAndPath).Length, array, lpszFileNameAndPath.Length + 1, 3000 + WaitTimeForACommand);
            if (iStatus == CMD_ACK_OK)
            {
                return 1;
            }
            return -2;
        }

        /// <summary>
        /// The list is fetched with device id 1 for the given flag and time range; photos are
        /// downloaded only when that succeeds, and m_LastError ends with the code of the last step
        /// run.
        /// </summary>
        public bool GetCapturePics(int captureFlag, string dlDir, string beginTime, string endTime)
        {
            var text = "";
            if (!Connected)
            {
                m_LastError = -1;
                return false;
            }
            m_LastError = Z_GetPicList(1, captureFlag, ref beginTime, ref endTime, ref text);
            if (1 == m_LastError)
            {
                m_LastError = Z_GetCapturePicByList(dlDir, text);
            }
            text = "";
            if (m_LastError != 1)
            {
                return false;
            }
            return true;
        }

        // The names of the photos taken between the times (flag 1) or of all (flag 0), each ended by a
        // tab; the terminal ends each with a new line.
        public bool GetPhotoNamesByTime(int dwMachineNumber, int iFlag, string sTime, string eTime, ref string AllPhotoName)
        {
            var text = "";
            m_LastError = Z_GetPicList(1, iFlag, ref sTime, ref eTime, ref text);
            if (m_LastError != 1)
            {
                return false;
            }
            AllPhotoName = text.Replace('\n', '\t');
            return true;
        }

        // One photo by its name, read as GetCapturePics reads each picture; PhotoLength is its size.
        public bool GetPhotoByName(int dwMachineNumber, string PhotoName, ref byte[] PhotoData, ref int PhotoLength)
        {
            ushort iStatus = 3001;
            if (!Connected)
            {
                m_LastError = -1;
                return false;
            }
            // The name is sent with a trailing zero, so name.Length counts the terminator.
            // PhotoData must be allocated by the caller and be at least that long; its length also
            // caps how much of the reply is received.
            var name = Encoding.Default.GetBytes(PhotoName + "\0");
            Array.Copy(name, 0, PhotoData, 0, name.Length);
            PhotoLength = myInterface.ZEMBPRO_READDATA(ref iStatus, PhotoData, PhotoData.Length, name.Length, BlockSize, 2000 + WaitTimeFor1KData);
            m_LastError = iStatus == CMD_ACK_OK ? 1 : -2;
            return m_LastError == 1;
        }

        /// <summary>
        /// The request is a five-digit code followed directly by the begin and end strings. pictype
        /// 1 with devid 1 gives 10001, so "10001" + begin + end; flag 0 gives "00001".
        /// </summary>
        private int Z_GetPicList(int devid, int pictype, ref string lpBegin, ref string lpEnd, ref string pslist)
        {
            ushort iStatus = 3002;
            // A 2 MiB reply buffer bounds the total length of the returned name list.
            var size = 2097152;
            var array = new byte[size];
            var text = "";
            var num = pictype * 10000 + devid;
            if (!Connected)
            {
                return -1;
            }
            if (array == null)
            {
                return -4;
            }
            var str = string.Format("{0:D5}", num);
            text = str + lpBegin + lpEnd;
            Array.Copy(Encoding.Default.GetBytes(text), 0, array, 0, text.Length);
            // The command length adds one to the text length so the zero byte after the text in
            // the cleared array is sent too.
            myInterface.ZEMBPRO_READDATA(ref iStatus, array, size, text.Length + 1, BlockSize, 2000 + WaitTimeFor1KData);
            if (iStatus != CMD_ACK_OK)
            {
                return -2;
            }
            // The whole buffer is decoded, so the text is cut at the first zero byte; otherwise
            // the unused tail would appear as '\0' characters.
            pslist = Encoding.Default.GetString(array);
            if (pslist.IndexOf("\0") != -1)
            {
                pslist = pslist.Remove(pslist.IndexOf("\0"));
            }
            return 1;
        }

        /// <summary>
        /// Walks the list counting characters up to each '\n'. For "a\nbb\n", the first name is "a"
        /// (start 0, length 1), start then moves to 2 and the next name is "bb". A name at the end
        /// without a newline is never fetched.
        /// </summary>
        private int Z_GetCapturePicByList(string dldir, string pslist)
        {
            int index = 0;
            int start = 0;
            int nameLength = 0;
            int dataLength = 0;
            var nameBuffer = new byte[100];
            ushort iStatus = 3001;
            byte[] data = null;
            if (!Connected)
            {
                return -1;
            }
            for (index = 0; index < pslist.Length; index++)
            {
                if (pslist[index] != '\n')
                {
                    nameLength++;
                    continue;
                }
                iStatus = 3001;
                // A fresh 51200-byte buffer per photo carries the name as the request and receives
                // up to 51200 bytes of picture data.
                data = new byte[51200];
                if (data == null)
                {
                    return -4;
                }
                nameBuffer = new byte[100];
                Array.Copy(Encoding.Default.GetBytes(pslist.Substring(start)), 0, nameBuffer, 0, nameLength);
                nameBuffer[nameLength + 1] = 0;
                start = index + 1;
                Array.Copy(nameBuffer, 0, data, 0, nameLength);
                nameLength = 0;
                // The command length is always nameBuffer.Length + 1, which is 101, not the name
                // length.
                dataLength = myInterface.ZEMBPRO_READDATA(ref iStatus, data, 51200, nameBuffer.Length + 1, BlockSize, 2000 + WaitTimeFor1KData);
                // A photo the device refuses is skipped without changing the result, so the method
                // can return 1 even when no file was written.
                if (iStatus != CMD_ACK_OK)
                {
                    data = null;
                    continue;
                }
                var name = Encoding.Default.GetString(nameBuffer);
                if (name.IndexOf("\0") != -1)
                {
                    name = name.Remove(name.IndexOf("\0"));
                }
                // Names holding characters that are invalid in a file name are skipped rather than
                // written.
                if (name.IndexOfAny(Path.GetInvalidFileNameChars()) != -1)
                {
                    data = null;
                    continue;
                }
                // Each photo is saved as dldir + name + ".jpg", so dldir needs a trailing
                // separator, and an existing file of that name is replaced.
                var path = dldir + name + ".jpg";
                var fileStream = new FileStream(path, FileMode.Create);
                if (fileStream == null)
                {
                    return -2;
                }
                fileStream.Write(data, 0, dataLength);
                fileStream.Close();
                data = null;
            }
            return 1;
        }

        /// <summary>
        /// Deletes with the device id fixed at 1 and captureFlag as the picture type, using the
        /// same code format as the list request.
        /// </summary>
        public bool DelCapturePics(int captureFlag, string beginTime, string endTime)
        {
            if (!Connected)
            {
                m_LastError = -1;
                return false;
            }
            var devid = 1;
            var pictype = captureFlag;
            m_LastError = Z_DelPics(devid, pictype, ref beginTime, ref endTime);
            if (m_LastError == 1)
            {
                return true;
            }
            return false;
        }

        // Deletes the photos taken between the times (flag 1) or all of them (flag 0).
        public bool ClearPhotoByTime(int dwMachineNumber, int iFlag, string sTime, string eTime)
        {
            m_LastError = Z_DelPics(1, iFlag, ref sTime, ref eTime);
            return m_LastError == 1;
        }

        /// <summary>
        /// Sends "code + begin + end" through SendCmd, where the code is the five-digit pictype *
        /// 10000 + devid. On a non-ACK reply it returns SendCmd's own result instead of -2, so
        /// callers see that value in m_LastError.
        /// </summary>
        private int Z_DelPics(int devid, int pictype, ref string lpbegin, ref string lpend)
        {
            ushort iStatus = 3003;
            int result = 0;
            string s = "";
            int num = pictype * 10000 + devid;
            var array = new byte[100];
            if (!Connected)
            {
                return -1;
            }
            if (array == null)
            {
                return -4;
            }
            s = string.Format("{0:D5}", num) + lpbegin + lpend;
            var bytes = Encoding.Default.GetBytes(s);
            Array.Copy(bytes, 0, array, 0, s.Length);
            result = myInterface.SendCmd(ref iStatus, array, s.Length + 1, 100, WaitTimeForACommand);
            if (iStatus != CMD_ACK_OK)
            {
                return result;
            }
            return 1;
        }

        /// <summary>
        /// Fetches a name list with Z_GetPicList2 and hands that text to Z_GetCapturePicByList2
        /// only when the list call returns 1; true only when both steps give 1.
        /// </summary>
        public bool GetAllUserPhoto(int dwMachineNumber, string dlDir)
        {
            var text = "";
            if (!Connected)
            {
                m_LastError = -1;
                return false;
            }
            m_LastError = Z_GetPicList2(1, ref text);
            if (1 == m_LastError)
            {
                m_LastError = Z_GetCapturePicByList2(dlDir, text);
            }
            text = "";
            if (m_LastError != 1)
            {
                return false;
            }
            return true;
        }
    }
}
