/*
 * Reads, looks up, writes, deletes and clears job records on a connected device through
 * myInterface, and also clears its projects. Public *_JC methods check and normalise their string
 * arguments, then call private Z_ helpers. These helpers build a fixed-layout TJOBNUMBER or a
 * short byte request, send it, and treat reply code 2000 as success. Listing is stateful:
 * Z_ReadJobNumberInfo fills JobNumberBuffer once and sets JobNumberSize and the cursor
 * cJobNumberBuffer, and each later SSR_GetAllJobNumberInfo_JC call deserialises the record at the
 * cursor and advances it. Every path records its outcome in m_LastError: 1 for success, 0 for
 * rejected input or no data, -1 when not connected, and -2 when the device reply is not success.
 */
namespace TalleVik
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Text;

    public partial class CZKEUEMNetClass
    {

        #region Public statements, enumerations, fields, properties and methods;

        /// <summary>
        /// Sends command 14 with a one-byte payload taken from FCT_PROJECT, and waits 3000 longer
        /// than WaitTimeForACommand. The loop body always returns on its first pass, so it never
        /// repeats.
        /// </summary>
        public bool Z_ClearAllProjects()
        {
            for (; ; )
            {
                ushort ordType = 14;
                byte[] dataRecv = new byte[1];
                if (Connected)
                {
                    ushort dataType = (ushort)FCT_PROJECT;
                    // BitConverter yields two bytes, but the length argument of 1 sends only the
                    // first of them.
                    dataRecv = BitConverter.GetBytes(dataType);
                    IMyInterface m_OEMInter = myInterface;
                    m_OEMInter.SendCmd(ref ordType, dataRecv, 1, 1, 3000 + WaitTimeForACommand);
                    if (ordType == CMD_ACK_OK)
                    {
                        m_LastError = 1;
                        return true;
                    }
                    m_LastError = -2;
                    return false;
                }
                m_LastError = -1;
                return false;
            }
        }

        /// <summary>
        /// Calling this again re-reads the whole list and puts the cursor back at the first record,
        /// which restarts iteration through SSR_GetAllJobNumberInfo_JC.
        /// </summary>
        public bool ReadAllJobNumberID_JC()
        {
            return Z_ReadJobNumberInfo();
        }

        public bool Z_ReadJobNumberInfo()
        {
            int ret;

            while (true)
            {
                if (!Connected)
                {
                    m_LastError = -1;
                    return false;
                }
                break;
            }
            // The buffer is allocated once, on the first read, and every later read reuses it
            // without clearing it.
            if (this.JobNumberBufferLen == 0)
            {
                this.JobNumberBufferLen = 6291456;
                this.JobNumberBuffer = new byte[6291456];
            }

            ushort m_i = (ushort)FCT_RELPROJECTJOBNUMBERS;
            // The first byte of the buffer carries the data type being requested; the device reply
            // then overwrites the buffer from offset 0.
            this.JobNumberBuffer[0] = (byte)FCT_JOBNUMBER;
            ret = myInterface.ZEMBPRO_READDATA2(ref m_i, this.JobNumberBuffer, this.JobNumberBufferLen, 1, this.BlockSize * I_FunVoice, this.WaitTimeFor1KData);

            #region check

            // On success the reply starts with a four-byte size, so records begin at offset 4 and
            // the cursor starts there; the cursor is compared against JobNumberSize while
            // iterating.
            if (m_i == CMD_ACK_OK && ret > 0)
            {
                this.JobNumberSize = BitConverter.ToInt32(this.JobNumberBuffer, 0);
                this.cJobNumberBuffer = 4; // Skip the size
                this.m_LastError = 1;
                return true;
            }


            // Reply 2001 with no bytes means the device holds no job records; this is reported as
            // 0 rather than as an error.
            if (m_i == CMD_ACK_ERROR && ret == 0)
            {
                m_LastError = 0;
                return false;
            }

            #endregion

            // Any other reply falls back to a second read with command 7, plain BlockSize and a
            // fixed wait of 1000.
            int BufLen = 0;
            m_i = 7;
            ret = myInterface.ZEMBPRO_READDATA2(ref m_i, this.JobNumberBuffer, this.JobNumberBufferLen, 1, this.BlockSize, 1000);

            if ((ret > 0) && (BufLen  == 0))
            {
                this.JobNumberSize = ret;
                this.cJobNumberBuffer = 0;
                this.m_LastError = 1;
                return true;
            }
            // A negative result or a non-zero captured length counts as a device failure (-2);
            // only a zero result with a zero length reports no data (0).
            if ((ret != 0) || (BufLen != 0))
            {
                m_LastError = -2;
                return false;
            }
            m_LastError = 0;
            return false;
        }

        public bool SSR_GetAllJobNumberInfo_JC(ref string JobNumberCode, ref string JobNumberName, ref int Units, ref string StartDate, ref string FinishDate)
        {

            // SSR_Z_GetJobNumberInfo writes a terminator at index 12 of bStr1 and at index 40 of
            // bStr2, and 10 bytes into each date array, so these sizes must allow for that.
            byte[] bStr1 = new byte[I_FunNet];
            byte[] bStr2 = new byte[FCT_RELPROJECTJOBNUMBERS];
            byte[] bDate1 = new byte[I_STOPBIT];
            int size = I_STOPBIT;
            byte[] bDate2 = new byte[size];
            if (this.SSR_Z_GetJobNumberInfo(bStr1, bStr2, ref Units, bDate1, bDate2))
            {
                // Encoding.Default is the system ANSI code page on .NET Framework, which matches
                // how SSR_SetJobNumber_JC encodes text. The code is cut at its first NUL so
                // trailing zero padding is dropped.
                JobNumberCode = Encoding.Default.GetString(bStr1);
                if (JobNumberCode.IndexOf("\0") != -1)
                {
                    JobNumberCode = JobNumberCode.Remove(JobNumberCode.IndexOf("\0"));
                }
                JobNumberName = Encoding.Default.GetString(bStr2);
                if (JobNumberName.IndexOf("\0") != -1)
                {
                    JobNumberName = JobNumberName.Remove(JobNumberName.IndexOf("\0"));
                }
                // Removes a fixed character sequence from the decoded name, then cuts the name
                // where the two-character marker below first occurs.
                JobNumberName = JobNumberName.Replace("e×u\x001f$ ŽþÿÿÿE¥ÔuE¥ÔuÏƒ\x0001\x00100â4\x0006", "");
                int tempName = JobNumberName.IndexOf("E¥");
                if (tempName != -1)
                {
                    JobNumberName = JobNumberName.Remove(tempName);
                }
                // Dates drop every NUL rather than cutting at the first one, so any text after a
                // zero gap is kept.
                StartDate = Encoding.Default.GetString(bDate1);
                StartDate = StartDate.Replace("\0", "");
                FinishDate = Encoding.Default.GetString(bDate2);
                FinishDate = FinishDate.Replace("\0", "");
                return true;
            }
            return false;
        }

        // for all job numbers
        private bool SSR_Z_GetJobNumberInfo(byte[] JobNumberCode, byte[] JobNumberName, ref int Units, byte[] StartDate, byte[] FinishDate)
        {
            // Returns one record per call: the record at cJobNumberBuffer is copied into the
            // caller's arrays and the cursor moves past it, so a full listing is a loop that stops
            // at the first false.
            if (!Connected)
            {
                m_LastError = -1;
                return false;
            }
            // The first call loads the list lazily. Once JobNumberSize is set, an exhausted
            // iteration keeps returning false until ReadAllJobNumberID_JC reloads the list and
            // resets the cursor.
            if (this.JobNumberSize == 0 || this.JobNumberBuffer == null)
            {
                if (!this.Z_ReadJobNumberInfo())
                {
                    if (this.m_LastError != 0)
                    {
                        this.m_LastError = -2;
                    }
                    return false;
                }
            }
            // If the list is still empty after a successful read, the device has no records, and
            // this is reported as 0.
            if ((this.JobNumberSize == 0) || (this.JobNumberBuffer == null))
            {
                this.m_LastError = 0;
                return false;
            }
            if (this.cJobNumberBuffer < this.JobNumberSize)
            {
                TJOBNUMBER din = new TJOBNUMBER();
                TJOBNUMBER din2 = (TJOBNUMBER)RawDeserialize(this.JobNumberBuffer, this.cJobNumberBuffer, typeof(TJOBNUMBER));
                din = din2;
                // The cursor advances by the marshalled record size, so records are read as packed
                // back to back. For example, with the 4-byte header the second record starts at 4
                // plus one Marshal.SizeOf(TJOBNUMBER).
                this.cJobNumberBuffer += Marshal.SizeOf(din);
                // Caller arrays must hold at least 13 bytes for the code and 41 for the name,
                // because index 12 and index 40 receive terminators; the dates take 10 bytes each
                // with no terminator.
                Array.Copy(din.Code, JobNumberCode, 12);
                JobNumberCode[12] = 0;
                TJOBNUMBER tempJN = din2;                
                Array.Copy(tempJN.Name, JobNumberName, 40);
                JobNumberName[40] = 0;
                Units = (int)din2.Units;
                Array.Copy(din2.StartDate, StartDate, 10);
                Array.Copy(din2.FinishDate, FinishDate, 10);
                this.m_LastError = 1;
                return true;
            }
            this.m_LastError = 0;
            return false;
        }

        public bool SSR_GetJobNumber_JC(string JobNumberCode, ref string JobNumberName, ref int Units, ref string StartDate, ref string FinishDate)
        {
            byte[] JobNumberName1 = new byte[FCT_RELPROJECTJOBNUMBERS];
            int U = 0;
            byte[] StartDate1 = new byte[I_STOPBIT];
            byte[] FinishDate1 = new byte[I_STOPBIT];
            // Codes longer than 12 characters are rejected with 0 before anything is sent.
            if (JobNumberCode.Length > 12)
            {
                this.m_LastError = 0;
                return false;
            }
            // The code is parsed to a number and printed back, so leading zeros are dropped:
            // "0042" is looked up as "42". The helper's result becomes m_LastError, and only 1
            // counts as found.
            this.m_LastError = this.Z_SSR_GetJobNumber(long.Parse(JobNumberCode), JobNumberName1, ref U, StartDate1, FinishDate1);
            if (1 != m_LastError)
            {
                return false;
            }
            // Applies the same clean-up as SSR_GetAllJobNumberInfo_JC: cut at the first NUL, strip
            // the fixed sequence, then cut at the marker.
            JobNumberName = System.Text.Encoding.Default.GetString(JobNumberName1);
            if (JobNumberName.IndexOf("\0") != -1)
            {
                int tempIndex = JobNumberName.IndexOf("\0");
                JobNumberName = JobNumberName.Remove(tempIndex);
            }

            JobNumberName = JobNumberName.Replace("e×u\x001f$ ŽþÿÿÿE¥ÔuE¥ÔuÏƒ\x0001\x00100â4\x0006", "");
            int JN = JobNumberName.IndexOf("E¥");
            if (JN != -1)
            {
                JobNumberName = JobNumberName.Remove(JN);
            }

            Units = U;

            StartDate = Encoding.Default.GetString(StartDate1);
            StartDate = StartDate.Replace("\0", "");

            FinishDate = Encoding.Default.GetString(FinishDate1);
            FinishDate = FinishDate.Replace("\0", "");

            return true;
        }

        /// <summary>
        /// Sends command 0x60 with a request buffer one marshalled record plus 100 bytes long. Byte
        /// 0 stays zero and the code's decimal text starts at offset 1. The same buffer receives
        /// the reply, which is read as a TJOBNUMBER from offset 0. Returns 1 on reply 2000, -2 on
        /// any other reply and -1 when not connected; the loop always ends on its first pass.
        /// </summary>
        private int Z_SSR_GetJobNumber(long JobNumberCode, byte[] JobNumberName, ref int Units, byte[] StartDate, byte[] FinishDate)
        {
            this.m_LastError = 0;
            int ret = 0;
            ushort pwd_Nr = 0x60;
            TJOBNUMBER tj = new TJOBNUMBER();
            byte[] dataList = new byte[Marshal.SizeOf(tj) + 100];

            while(true)
            {
                if (!Connected)
                {
                    m_LastError = -1;
                    return m_LastError;
                }

                Array.Copy(System.Text.Encoding.Default.GetBytes(JobNumberCode.ToString()), 0, dataList, 1, JobNumberCode.ToString().Length);
                ret = myInterface.SendCmd(ref pwd_Nr, dataList, Marshal.SizeOf(tj) + 100, 112, this.WaitTimeForACommand);
                if (pwd_Nr != CMD_ACK_OK)
                {
                    m_LastError = -2;
                    return m_LastError;
                }
                tj = (TJOBNUMBER)RawDeserialize(dataList, 0, typeof(TJOBNUMBER));

                Array.Copy(tj.Name, JobNumberName, 40);
                // JobNumberName must hold at least 41 bytes for the terminator at index 40.
                JobNumberName[40] = 0;
                Units = (int)tj.Units;
                Array.Copy(tj.StartDate, StartDate, 10);
                Array.Copy(tj.FinishDate, FinishDate, 10);
                m_LastError = 1;
                return m_LastError;
            }

        }

        /// <summary>
        /// Validates every argument before anything is sent and returns false with m_LastError 0 at
        /// the first rule that fails. The code must be non-empty, not "0" and at most 12
        /// characters; the name must not be blank; units must be at most 7 characters after
        /// trimming and must parse as an int.
        /// </summary>
        public bool SSR_SetJobNumber_JC(string JobNumberCode, string JobNumberName, string Units, string StartDate, string FinishDate)
        {

            byte[] strUID = new byte[FCT_RELPROJECTJOBNUMBERS];
            int Units1 = 0;
            byte[] StartDate1 = new byte[I_STOPBIT];
            byte[] FinishDate1 = new byte[I_STOPBIT];

            if ((JobNumberCode == string.Empty) || (JobNumberCode == "0"))
            {
                m_LastError = 0;
                return false;
            }
            if ((JobNumberCode.ToString().Length > 12) || (JobNumberName.Trim() == ""))
            {
                m_LastError = 0;
                return false;
            }
            if (Units.Trim().Length > 7)
            {
                m_LastError = 0;
                return false;
            }

            try
            {
                // int.Parse runs on the untrimmed string, and its default integer style accepts
                // leading and trailing white space.
                Units1 = int.Parse(Units);
            }
            catch
            {
                m_LastError = 0;
                return false;
            }


            // A given date must be 8 to 10 characters after trimming and must parse with
            // DateTime.Parse under the current culture. It is rewritten as day-month-year with a
            // two-digit day and month, so day 5 of month 9 becomes "05-09-" followed by the
            // four-digit year. A blank date is replaced by today's date in the same form.
            if (StartDate.Trim() != "")
            {
                if ((StartDate.Trim().Length < 8) || (StartDate.Trim().Length > 10))
                {
                    m_LastError = 0;
                    return false;
                }
                try
                {
                    DateTime dt = DateTime.Parse(StartDate);
                    string d;
                    string m;
                    if (dt.Day.ToString().Length == 1)
                    {
                        d = "0" + dt.Day.ToString();
                    }
                    else
                    {
                        d = dt.Day.ToString();
                    }
                    if (dt.Month.ToString().Length == 1)
                    {
                        m = "0" + dt.Month.ToString();
                    }
                    else
                    {
                        m = dt.Month.ToString();
                    }
                    StartDate = d + "-" + m + "-" + dt.Year.ToString();
                }
                catch
                {
                    m_LastError = 0;
                    return false;
                }

            }
            else
            {
                string d;
                string m;
                if (DateTime.Now.Day.ToString().Length == 1)
                {
                    d = "0" + DateTime.Now.Day.ToString();
                }
                else
                {
                    d = DateTime.Now.Day.ToString();
                }

                if (DateTime.Now.Month.ToString().Length == 1)
                {
                    m = "0" + DateTime.Now.Month.ToString();
                }
                else
                {
                    m = DateTime.Now.Month.ToString();
                }

                StartDate = d + "-" + m + "-" + DateTime.Now.Year.ToString();
            }

            // The finish date follows the same rules as the start date, including defaulting to
            // today when blank.
            if (FinishDate.Trim() != "")
            {
                if ((FinishDate.Trim().Length < 8) || (FinishDate.Trim().Length > 10))
                {
                    m_LastError = 0;
                    return false;
                }
                try
                {
                    DateTime dt = DateTime.Parse(FinishDate);
                    string d, m;
                    if (dt.Day.ToString().Length == 1)
                    {
                        d = "0" + dt.Day.ToString();
                    }
                    else
                    {
                        d = dt.Day.ToString();
                    }
                    if (dt.Month.ToString().Length == 1)
                    {
                        m = "0" + dt.Month.ToString();
                    }
                    else
                    {
                        m = dt.Month.ToString();
                    }
                    FinishDate = d + "-" + m + "-" + dt.Year.ToString();
                }
                catch
                {
                    m_LastError = 0;
                    return false;
                }

            }
            else
            {
                string d;
                string m;
                if (DateTime.Now.Day.ToString().Length == 1)
                {
                    d = "0" + DateTime.Now.Day.ToString();
                }
                else
                {
                    d = DateTime.Now.Day.ToString();
                }

                if (DateTime.Now.Month.ToString().Length == 1)
                {
                    m = "0" + DateTime.Now.Month.ToString();
                }
                else
                {
                    m = DateTime.Now.Month.ToString();
                }

                FinishDate = d + "-" + m + "-" + DateTime.Now.Year.ToString();
            }

            
            // Text is copied into zero-filled arrays, so unused bytes stay zero, and the read
            // paths strip them as NULs.
            byte[] nameBytes = Encoding.Default.GetBytes(JobNumberName);
            if (nameBytes.Length > strUID.Length)
            {
                m_LastError = 0;
                return false;
            }
            System.Array.Copy(nameBytes, strUID, nameBytes.Length);
            System.Array.Copy(Encoding.Default.GetBytes(StartDate), StartDate1, StartDate.Length);
            System.Array.Copy(Encoding.Default.GetBytes(FinishDate), FinishDate1, FinishDate.Length);

            // long.Parse drops leading zeros, so the stored code is the plain decimal text,
            // matching how lookups and deletes format it.
            long code;
            if (!long.TryParse(JobNumberCode, out code))
            {
                m_LastError = 0;
                return false;
            }
            this.m_LastError = this.Z_SSR_SetJobNumber(code,strUID, Units1, StartDate1, FinishDate1);
            if (1 == this.m_LastError)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds one TJOBNUMBER with PIN 0 and fills its fixed arrays from the prepared bytes. It
        /// then serialises the record with RawSerialize and sends it as command 0x61, using the
        /// record size for both payload and reply lengths. Reply 2000 gives 1, any other reply
        /// gives -2.
        /// </summary>
        private int Z_SSR_SetJobNumber(long JobNumberCode, byte[] JobNumberName, int Units, byte[] StartDate, byte[] FinishDate)
        {
            this.m_LastError = 0;
            ushort pwd_Nr = 0x61;
            byte[] bNumber = new byte[14];
            TJOBNUMBER tj;
            string str = "";


            while(true)
            {
                if (!Connected)
                {
                    m_LastError = -1;
                    return m_LastError;
                }
                tj = new TJOBNUMBER();
                tj.PIN = 0;
                str = JobNumberCode.ToString();
                byte[] bStr = Encoding.Default.GetBytes(str);
                // The code text first goes into a 14-byte zero buffer, so tj.Code receives the
                // digits followed by zero padding; tj.Code must not be longer than 14 bytes.
                Array.Copy(bStr, bNumber, str.Length);
                byte[] tempCode = bNumber;
                Array.Copy(tempCode, tj.Code, tj.Code.Length);
                Array.Copy(JobNumberName, tj.Name, tj.Name.Length);
                tj.Units = (uint)Units;
                Array.Copy(StartDate, tj.StartDate, tj.StartDate.Length);
                byte[] tempFinishDate = FinishDate;
                // tempFD holds the same FinishDate array as tj, so the copy below fills the record
                // that gets serialised.
                TJOBNUMBER tempFD = tj;
                Array.Copy(tempFinishDate, tempFD.FinishDate, tempFD.FinishDate.Length);
                byte[] buffer = new byte[Marshal.SizeOf(tj)];
                Array.Copy(RawSerialize(tj), buffer, Marshal.SizeOf(tj));
                myInterface.SendCmd(ref pwd_Nr, buffer, Marshal.SizeOf(tj), Marshal.SizeOf(tj), this.WaitTimeForACommand);
                ushort check = pwd_Nr;
                int check2 = 2000;
                if (check != check2)
                {
                    m_LastError = -2;
                    return m_LastError;
                }
                m_LastError = 1;
                return m_LastError;
            }
        }

        /// <summary>
        /// Uses the same code rules as saving: an empty code, "0", or a code longer than 12
        /// characters returns false with 0 and sends nothing. Only a helper result of 1 returns
        /// true.
        /// </summary>
        public bool SSR_DeleteJobNumber_JC(string JobNumberCode)
        {
            if ((JobNumberCode == string.Empty) || (JobNumberCode == "0") || (JobNumberCode.ToString().Length > 12))
            {
                m_LastError = 0;
                return false;
            }

            m_LastError = Z_SSR_DeleteJobNumber(long.Parse(JobNumberCode));
            int i = 1;
            int ret = m_LastError;

            if (i == ret)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sends command 0x62 with the code's decimal text zero-padded to 12 bytes. Reply 0x7d1
        /// (2001) with a result of 2 returns 0, any reply other than 0x7d0 (2000) returns -2, and
        /// -1 is returned when not connected. The caller stores this return value in m_LastError,
        /// because this method leaves it at 0 on return.
        /// </summary>
        private int Z_SSR_DeleteJobNumber(long JobNumberCode)
        {
            this.m_LastError = 0;
            int ret = 0;
            ushort pwd_Nr = 0x62;
            byte[] bStr = new byte[12];

            while (true)
            {
                ret = 0;
                if (!Connected)
                {
                    return -1;
                }
                System.Array.Copy(System.Text.Encoding.Default.GetBytes(JobNumberCode.ToString()), bStr, JobNumberCode.ToString().Length);
                ret = myInterface.SendCmd(ref pwd_Nr, bStr, 12, 12, this.WaitTimeForACommand);
                if ((pwd_Nr == 0x7d1) && (ret == 2))
                {
                    return 0;
                }
                if (pwd_Nr != 0x7d0)
                {
                    return -2;
                }

                return 1;
            }
        }

        /// <summary>
        /// Returns the result of Z_ClearAllJobNumbers unchanged; m_LastError is set there.
        /// </summary>
        public bool SSR_ClearAllJobNumbers_JC()
        {
            if (!this.Z_ClearAllJobNumbers())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends the same request as Z_ClearAllProjects but with FCT_JOBNUMBER as the data type.
        /// The cached JobNumberBuffer and cursor are not reset, so a later listing reuses the
        /// cached records until ReadAllJobNumberID_JC is called.
        /// </summary>
        public bool Z_ClearAllJobNumbers()
        {
            for (; ; )
            {
                ushort ordType = 14;
                byte[] dataRecv = new byte[1];
                if (Connected)
                {
                    ushort dataType = (ushort)FCT_JOBNUMBER;
                    dataRecv = BitConverter.GetBytes(dataType);
                    IMyInterface m_OEMInter = myInterface;
                    m_OEMInter.SendCmd(ref ordType, dataRecv, 1, 1, 3000 + WaitTimeForACommand);
                    if (ordType == CMD_ACK_OK)
                    {
                        m_LastError = 1;
                        return true;
                    }
                    m_LastError = -2;
                    return false;
                }
                m_LastError = -1;
                return false;
            }
        }

        /// <summary>
        /// Returns the result of Z_ReadTaskInfo; the loop body always returns on its first pass.
        /// </summary>
        public bool ReadAllTaskID_JC()
        {
            for (; ; )
            {
                return this.Z_ReadTaskInfo();
            }
        }

        #endregion
    }
}
