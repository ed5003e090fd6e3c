/*
 * Reads, looks up, creates and deletes job-costing projects on a connected terminal, and clears
 * its profession and job-cost shortcut keys, through SendCmd and ZEMBPRO_READDATA2 on myInterface.
 * Each private Z_ method returns a status code: 1 for success, 0 for rejected input or nothing
 * found, -1 when not connected, and -2 for any other reply. The public wrappers store that code in
 * m_LastError and return true only for 1. Listing all projects is done in two steps:
 * Z_ReadProjectInfo loads the whole table into ProjectBuffer and sets the cursor cProjectBuffer.
 * Each call to SSR_GetAllProjectInfo_JC then takes the record at the cursor and moves the cursor
 * past it, until the cursor reaches ProjectSize.
 */
namespace TalleVik
{
    using System;
    using System.Runtime.InteropServices;
    using System.Text;

    public partial class CZKEUEMNetClass
    {
        /// <summary>
        /// Sends index + 1 as a 4-byte integer, so index 0 goes out as 1. A 0x7d1 reply with
        /// exactly 2 bytes maps to 0, a 0x7d0 reply maps to 1, and anything else maps to -2.
        /// </summary>
        private int Z_SSR_DeleteJobCostShortKey(int index)
        {
            ushort msgId = 0xbd0;
            if (!this.Connected)
            {
                return -1;
            }
            // The index is shifted by one before sending; callers pass the zero-based value.
            int num = index + 1;
            int length = this.myInterface.SendCmd(ref msgId, BitConverter.GetBytes(num), 0, 4, 0xfa0 + this.WaitTimeForACommand);
            if ((msgId == 0x7d1) && (length == 2))
            {
                return 0;
            }
            if (msgId == 0x7d0)
            {
                return 1;
            }
            return -2;
        }

        /// <summary>
        /// Stores the status in m_LastError, so after a false return the caller can tell -1 (not
        /// connected) from -2 (other reply).
        /// </summary>
        public bool SSR_ClearProfShortkey()
        {
            this.m_LastError = this.Z_SSR_ClearProfShortKey();
            return 1 == this.m_LastError;
        }

        private int Z_SSR_ClearProfShortKey()
        {
            ushort msgId = 0xbc4;
            byte[] txData = new byte[1];
            if (!this.Connected)
            {
                return -1;
            }
            // A single fixed byte is the whole payload. The last argument of SendCmd adds 3000 to
            // WaitTimeForACommand.
            txData[0] = 0x33;
            this.myInterface.SendCmd(ref msgId, txData, 1, 1, 0xbb8 + this.WaitTimeForACommand);
            // Only the reply id is checked. The returned length is ignored.
            if (msgId == 0x7d0)
            {
                return 1;
            }
            return -2;
        }

        public bool SSR_ClearJobCostShortkey()
        {
            this.m_LastError = this.Z_SSR_ClearJobCostShortKey();
            return 1 == this.m_LastError;
        }

        /// <summary>
        /// Same exchange as Z_SSR_ClearProfShortKey, with the same one-byte payload and wait, but a
        /// different command id.
        /// </summary>
        private int Z_SSR_ClearJobCostShortKey()
        {
            ushort msgId = 0xbd1;
            byte[] txData = new byte[1];
            if (!this.Connected)
            {
                return -1;
            }
            txData[0] = 0x33;
            this.myInterface.SendCmd(ref msgId, txData, 1, 1, 0xbb8 + this.WaitTimeForACommand);
            if (msgId == 0x7d0)
            {
                return 1;
            }
            return -2;
        }

        /// <summary>
        /// Only reloads ProjectBuffer and resets the cursor; call it before iterating with
        /// SSR_GetAllProjectInfo_JC to restart from the first record.
        /// </summary>
        public bool ReadAllProjectID_JC()
        {
            return this.Z_ReadProjectInfo();
        }

        /// <summary>
        /// Fills ProjectBuffer with the project table and puts the cursor at the first record. It
        /// returns true and sets m_LastError to 1 on data, 0 when the device reports nothing, and
        /// -2 otherwise.
        /// </summary>
        public bool Z_ReadProjectInfo()
        {
            int nResult = 0;
            if (!this.Connected)
            {
                this.m_LastError = -1;
                return false;
            }
            // The buffer is allocated once, at 0x600000 (6,291,456) bytes, and reused on later
            // reads.
            if (this.ProjectBufferLen == 0)
            {
                this.ProjectBufferLen = 0x600000;
                this.ProjectBuffer = new byte[this.ProjectBufferLen];
            }
            ushort msgId = 40;
            // The first byte is set to FCT_PROJECT before the read call, which receives this same
            // buffer.
            this.ProjectBuffer[0] = FCT_PROJECT;
            nResult = this.myInterface.ZEMBPRO_READDATA2(ref msgId, this.ProjectBuffer, this.ProjectBufferLen, 1, this.BlockSize, this.WaitTimeFor1KData);
            if ((msgId == 0x7d0) && (nResult > 0))
            {
                // The first 4 bytes hold ProjectSize, and records start right after them, so the
                // cursor begins at offset 4.
                this.ProjectSize = BitConverter.ToInt32(this.ProjectBuffer, 0);
                this.cProjectBuffer = 4;
                this.m_LastError = 1;
                return true;
            }
            if ((msgId == 0x7d1) && (nResult == 0))
            {
                this.m_LastError = 0;
                return false;
            }
            // Second attempt with msgId 7, a fixed wait argument of 0x3e8, and the same buffer.
            int length = this.ProjectBufferLen;
            msgId = 7;
            nResult = this.myInterface.ZEMBPRO_READDATA2(ref msgId, this.ProjectBuffer, this.ProjectBufferLen, 1, this.BlockSize, 0x3e8);
            // In this path the records start at offset 0, so the cursor is set to 0 rather than 4.
            if ((nResult > 0) && (nResult <= length))
            {
                this.ProjectSize = nResult;
                this.cProjectBuffer = 0;
                this.m_LastError = 1;
                return true;
            }
            if ((nResult == 0) && (length > 0))
            {
                this.m_LastError = 0;
                return false;
            }
            this.m_LastError = -2;
            return false;
        }

        /// <summary>
        /// Returns the project at the cursor and advances, so repeated calls walk the table in
        /// stored order. It returns false once the cursor passes ProjectSize, leaving the ref
        /// strings unchanged.
        /// </summary>
        public bool SSR_GetAllProjectInfo_JC(ref string ProjectCode, ref string ProjectName, ref string StartDate, ref string FinishDate)
        {
            // Each buffer is one byte larger than its field (8, 40, 10, 10), so the decoded text
            // always has room for a trailing zero.
            byte[] buffer = new byte[9];
            byte[] buffer3 = new byte[0x29];
            byte[] buffer4 = new byte[11];
            byte[] buffer2 = new byte[11];
            if (!this.SSR_Z_GetProjectInfo(buffer, buffer3, buffer4, buffer2))
            {
                return false;
            }
            ProjectCode = Encoding.Default.GetString(buffer);
            if (ProjectCode.IndexOf("\0") != -1)
            {
                ProjectCode = ProjectCode.Remove(ProjectCode.IndexOf("\0"));
            }
            ProjectName = Encoding.Default.GetString(buffer3);
            if (ProjectName.IndexOf("\0") != -1)
            {
                ProjectName = ProjectName.Remove(ProjectName.IndexOf("\0"));
            }
            // Fixed byte sequences are removed from the name. Then the name is cut at the first
            // occurrence of the two-character marker searched below, so nothing after the real
            // name reaches the caller.
            ProjectName = ProjectName.Replace("ZKþÿÿÿE¥ÔuE¥Ôu¼z\x0001\x0010°â=\x0006°â=\x0006°â=\x0006", "").Replace("~ùþÿÿÿE¥ÔuE¥Ôu¼z\x0001\x0010Ðßo\x0005Ðßo\x0005Ðßo\x0005", "");
            int index = ProjectName.IndexOf("E¥");
            if (index != -1)
            {
                ProjectName = ProjectName.Remove(index);
            }
            StartDate = Encoding.Default.GetString(buffer4);
            // Dates have every zero byte removed rather than being cut at the first one.
            StartDate = StartDate.Replace("\0", "");
            FinishDate = Encoding.Default.GetString(buffer2);
            FinishDate = FinishDate.Replace("\0", "");
            return true;
        }

        private bool SSR_Z_GetProjectInfo(byte[] ProjectCode, byte[] ProjectName, byte[] StartDate, byte[] FinishDate)
        {
            if (!this.Connected)
            {
                this.m_LastError = -1;
                return false;
            }
            // The table is loaded lazily on the first call. If ProjectSize is still 0 after
            // loading, the table is empty and the method reports 0.
            if ((this.ProjectSize == 0) || (this.ProjectBuffer == null))
            {
                if (!this.Z_ReadProjectInfo())
                {
                    if (this.m_LastError != 0)
                    {
                        this.m_LastError = -2;
                    }
                    return false;
                }
            }
            if ((this.ProjectSize == 0) || (this.ProjectBuffer == null))
            {
                this.m_LastError = 0;
                return false;
            }
            if (this.cProjectBuffer >= this.ProjectSize)
            {
                this.m_LastError = 0;
                return false;
            }
            // Reads one TPROJECT from the cursor and moves the cursor by its marshalled size. The
            // next call therefore lands on the following record.
            TPROJECT tproject = (TPROJECT) RawDeserialize(this.ProjectBuffer, this.cProjectBuffer, typeof(TPROJECT));
            this.cProjectBuffer += Marshal.SizeOf(tproject);
            Array.Copy(tproject.Code, ProjectCode, 8);
            // The code field is capped at 8 bytes and the name at 40, with explicit terminators.
            // Date fields rely on the caller's eleventh byte staying zero.
            ProjectCode[8] = 0;
            Array.Copy(tproject.Name, ProjectName, 40);
            ProjectName[40] = 0;
            Array.Copy(tproject.StartDate, StartDate, 10);
            Array.Copy(tproject.FinishDate, FinishDate, 10);
            this.m_LastError = 1;
            return true;
        }

        /// <summary>
        /// Looks up one project by code. Codes longer than 8 characters are rejected with 0. A
        /// non-numeric code makes long.Parse throw FormatException.
        /// </summary>
        public bool SSR_GetProject_JC(string ProjectCode, ref string ProjectName, ref string StartDate, ref string FinishDate)
        {
            byte[] buffer = new byte[0x29];
            byte[] buffer2 = new byte[11];
            byte[] buffer4 = new byte[11];
            if (ProjectCode.Length > 8)
            {
                this.m_LastError = 0;
                return false;
            }
            // long.Parse normalises the code, so "0042" is sent as "42".
            this.m_LastError = this.Z_SSR_GetProject(long.Parse(ProjectCode), buffer, buffer2, buffer4);
            if (1 != this.m_LastError)
            {
                return false;
            }
            ProjectName = Encoding.Default.GetString(buffer);
            if (ProjectName.IndexOf("\0") != -1)
            {
                ProjectName = ProjectName.Remove(ProjectName.IndexOf("\0"));
            }
            // The name gets the same cleanup as in SSR_GetAllProjectInfo_JC.
            ProjectName = ProjectName.Replace("ZKþÿÿÿE¥ÔuE¥Ôu¼z\x0001\x0010°â=\x0006°â=\x0006°â=\x0006", "").Replace("~ùþÿÿÿE¥ÔuE¥Ôu¼z\x0001\x0010Ðßo\x0005Ðßo\x0005Ðßo\x0005", "");
            int index = ProjectName.IndexOf("E¥");
            if (index != -1)
            {
                ProjectName = ProjectName.Remove(index);
            }
            StartDate = Encoding.Default.GetString(buffer2);
            StartDate = StartDate.Replace("\0", "");
            FinishDate = Encoding.Default.GetString(buffer4);
            FinishDate = FinishDate.Replace("\0", "");
            return true;
        }

        /// <summary>
        /// Writes the code digits into txBuffer from offset 1, leaving byte 0 zero. It then reads
        /// the reply back out of txBuffer from offset 0 as a TPROJECT.
        /// </summary>
        private int Z_SSR_GetProject(long PROJECT, byte[] NAME, byte[] StartDate, byte[] FinishDate)
        {
            ushort msgId = 0x6b;
            TPROJECT info = new TPROJECT();
            // The buffer is 70 bytes larger than one record. It is passed as the send length, with
            // 0x4e as the following argument.
            byte[] txBuffer = new byte[Marshal.SizeOf(info) + 70];
            if (!this.Connected)
            {
                return -1;
            }
            Array.Copy(Encoding.Default.GetBytes(PROJECT.ToString()), 0, txBuffer, 1, PROJECT.ToString().Length);
            this.myInterface.SendCmd(ref msgId, txBuffer, Marshal.SizeOf(info) + 70, 0x4e, this.WaitTimeForACommand);
            if (msgId != 0x7d0)
            {
                return -2;
            }
            info = (TPROJECT) RawDeserialize(txBuffer, 0, typeof(TPROJECT));
            Array.Copy(info.Name, NAME, 40);
            NAME[40] = 0;
            Array.Copy(info.StartDate, StartDate, 10);
            Array.Copy(info.FinishDate, FinishDate, 10);
            return 1;
        }

        /// <summary>
        /// Validates and normalises the input before sending. Rules: the code must not be empty or
        /// "0" and must have at most 8 characters. The name must not be blank. Each date is either
        /// blank, which means today, or 8 to 10 characters that DateTime.Parse accepts under the
        /// current culture. Any violation sets m_LastError to 0 and returns false without
        /// contacting the device.
        /// </summary>
        public bool SSR_SetProject_JC(string ProjectCode, string ProjectName, string StartDate, string FinishDate)
        {
            byte[] nAME = new byte[0x29];
            byte[] txData = new byte[11];
            byte[] buffer3 = new byte[11];
            if ((ProjectCode == string.Empty) || (ProjectCode == "0") || (ProjectCode.Length > 8))
            {
                this.m_LastError = 0;
                return false;
            }
            if (ProjectName.Trim() == "")
            {
                this.m_LastError = 0;
                return false;
            }
            string str3;
            string str4;
            if (StartDate.Trim() != "")
            {
                if ((StartDate.Trim().Length < 8) || (StartDate.Trim().Length > 10))
                {
                    this.m_LastError = 0;
                    return false;
                }
                try
                {
                    // A parsed date is rewritten as day-month-year with two-digit day and month.
                    // Day 5 of month 3 becomes "05-03-" followed by the four-digit year, 10
                    // characters in total, which fits the 11-byte buffer.
                    DateTime time = DateTime.Parse(StartDate);
                    str3 = time.Day.ToString();
                    if (str3.Length == 1)
                    {
                        str3 = "0" + str3;
                    }
                    str4 = time.Month.ToString();
                    if (str4.Length == 1)
                    {
                        str4 = "0" + str4;
                    }
                    StartDate = str3 + "-" + str4 + "-" + time.Year.ToString();
                }
                catch
                {
                    this.m_LastError = 0;
                    return false;
                }
            }
            else
            {
                // A blank start date is replaced by today's date in the same day-month-year form.
                str3 = DateTime.Now.Day.ToString();
                if (str3.Length == 1)
                {
                    str3 = "0" + str3;
                }
                str4 = DateTime.Now.Month.ToString();
                if (str4.Length == 1)
                {
                    str4 = "0" + str4;
                }
                StartDate = str3 + "-" + str4 + "-" + DateTime.Now.Year.ToString();
            }
            if (FinishDate.Trim() != "")
            {
                if ((FinishDate.Trim().Length < 8) || (FinishDate.Trim().Length > 10))
                {
                    this.m_LastError = 0;
                    return false;
                }
                try
                {
                    DateTime time2 = DateTime.Parse(FinishDate);
                    str3 = time2.Day.ToString();
                    if (str3.Length == 1)
                    {
                        str3 = "0" + str3;
                    }
                    str4 = time2.Month.ToString();
                    if (str4.Length == 1)
                    {
                        str4 = "0" + str4;
                    }
                    FinishDate = str3 + "-" + str4 + "-" + time2.Year.ToString();
                }
                catch
                {
                    this.m_LastError = 0;
                    return false;
                }
            }
            else
            {
                // A blank finish date also becomes today, not the start date.
                str3 = DateTime.Now.Day.ToString();
                if (str3.Length == 1)
                {
                    str3 = "0" + str3;
                }
                str4 = DateTime.Now.Month.ToString();
                if (str4.Length == 1)
                {
                    str4 = "0" + str4;
                }
                FinishDate = str3 + "-" + str4 + "-" + DateTime.Now.Year.ToString();
            }
            byte[] nameBytes = Encoding.Default.GetBytes(ProjectName);
            // The name is truncated to 40 encoded bytes, so byte 40 of nAME stays zero.
            Array.Copy(nameBytes, nAME, Math.Min(nameBytes.Length, nAME.Length - 1));
            Array.Copy(Encoding.Default.GetBytes(StartDate), txData, StartDate.Length);
            Array.Copy(Encoding.Default.GetBytes(FinishDate), buffer3, FinishDate.Length);
            this.m_LastError = this.Z_SSR_SetProject(long.Parse(ProjectCode), nAME, txData, buffer3);
            return 1 == this.m_LastError;
        }

        /// <summary>
        /// Builds a TPROJECT with PIN 0 from the code digits, name and dates, serialises it, and
        /// sends exactly one record's worth of bytes.
        /// </summary>
        private int Z_SSR_SetProject(long PROJECT, byte[] NAME, byte[] StartDate, byte[] FinishDate)
        {
            ushort msgId = 0x6c;
            byte[] code = new byte[10];
            if (!this.Connected)
            {
                return -1;
            }
            TPROJECT project = new TPROJECT();
            project.PIN = 0;
            string text = PROJECT.ToString();
            // Code digits go into a 10-byte scratch array first. Only project.Code.Length bytes
            // are then copied into the record, and unused bytes stay zero.
            Array.Copy(Encoding.Default.GetBytes(text), code, text.Length);
            Array.Copy(code, project.Code, project.Code.Length);
            Array.Copy(NAME, project.Name, project.Name.Length);
            Array.Copy(StartDate, project.StartDate, project.StartDate.Length);
            Array.Copy(FinishDate, project.FinishDate, project.FinishDate.Length);
            byte[] txBuffer = new byte[Marshal.SizeOf(project)];
            Array.Copy(RawSerialize(project), txBuffer, Marshal.SizeOf(project));
            this.myInterface.SendCmd(ref msgId, txBuffer, Marshal.SizeOf(project), Marshal.SizeOf(project), this.WaitTimeForACommand);
            if (msgId == 0x7d0)
            {
                return 1;
            }
            return -2;
        }

        /// <summary>
        /// Applies the same code checks as SSR_SetProject_JC. "0", empty and over-length codes
        /// return 0 without contacting the device.
        /// </summary>
        public bool SSR_DeleteProject_JC(string ProjectCode)
        {
            if ((ProjectCode == string.Empty) || (ProjectCode == "0") || (ProjectCode.ToString().Length > 8))
            {
                this.m_LastError = 0;
                return false;
            }
            this.m_LastError = this.Z_SSR_DeleteProject(long.Parse(ProjectCode));
            return 1 == this.m_LastError;
        }

        private int Z_SSR_DeleteProject(long PROJECT)
        {
            ushort msgId = 0x6d;
            // The payload is 8 bytes, so an 8-digit code fills it completely and shorter codes are
            // zero-padded.
            byte[] txData = new byte[8];
            int num = 0;
            if (!this.Connected)
            {
                return -1;
            }
            Array.Copy(Encoding.Default.GetBytes(PROJECT.ToString()), txData, PROJECT.ToString().Length);
            num = this.myInterface.SendCmd(ref msgId, txData, 8, 8, this.WaitTimeForACommand);
            // A 0x7d1 reply of exactly 2 bytes maps to 0. Any other non-0x7d0 reply maps to -2.
            if ((msgId == 0x7d1) && (num == 2))
            {
                return 0;
            }
            if (msgId != 0x7d0)
            {
                return -2;
            }
            return 1;
        }

        /// <summary>
        /// Returns Z_ClearAllProjects' result directly; this wrapper sets no status itself.
        /// </summary>
        public bool SSR_ClearAllProjects_JC()
        {
            return this.Z_ClearAllProjects();
        }
    }
}
