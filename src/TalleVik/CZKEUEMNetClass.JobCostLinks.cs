/*
 * Links job numbers to project codes on the terminal and manages the tasks stored per job number,
 * all through myInterface. Each public _JC method checks its string arguments, parses the codes as
 * numbers and passes them to a private Z_ worker. The worker writes the values as zero-padded
 * digit text into a fixed-size TRELPROJECTJOBNUMBERS or TRELJOBNUMBTASKS record or request buffer,
 * sends it with SendCmd and treats reply code 2000 as success. Outcomes are kept in m_LastError: 1
 * for success, 0 for rejected input or nothing found, -1 for not connected and -2 for a failed
 * reply. Listing tasks works as a cursor: Z_ReadRelJobNumberTaskInfo loads the whole table into
 * RelJobNumbTaskBuffer once, then each SSR_GetAllRelJobNumberTaskInfo_JC call decodes the next
 * record.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO.Ports;
using System.Runtime.InteropServices;


namespace TalleVik
{
    public partial class CZKEUEMNetClass
    {
        /// <summary>
        /// Project codes may have 1 to 8 characters and job numbers 1 to 12, and neither may be
        /// "0". Both must be digit strings, because long.Parse is applied to them.
        /// </summary>
        public bool SSR_SetJobNumberFromProject_JC(string ProjectCode, string JobNumberCode)
        {

            if (ProjectCode == string.Empty
                || ProjectCode == "0"
                || ProjectCode.Length > 8
                || JobNumberCode == string.Empty
                || JobNumberCode == "0"
                || JobNumberCode.Length > 12)
            {
                // m_LastError 0 marks input rejected before any traffic, so callers can tell it
                // apart from -1 (not connected) and -2 (bad reply).
                this.m_LastError = 0;
                return false;
            }
            // Parsing drops leading zeros, so "0042" reaches the terminal as "42".
            this.m_LastError = this.Z_SSR_SetJobNumberFromProject(
                long.Parse(ProjectCode), long.Parse(JobNumberCode));
            return ((1 == this.m_LastError));
        }
        //	'绑定工序编号和项目编号
        private int Z_SSR_SetJobNumberFromProject(long Project, long JobNumber)
        {
            // Builds one TRELPROJECTJOBNUMBERS record from the two codes and sends it with command
            // 105. Returns 1, -1 or -2 for the public wrapper to store.
            ushort CmdID;
            byte[] lpTerminalFileData;  //发送到指纹机TRELPROJECTJOBNUMBERS结构体数据
            byte[] sProjectCode;
            byte[] sJobNumberCode;
            TRELPROJECTJOBNUMBERS myData = new TRELPROJECTJOBNUMBERS();
            int MyDataLength;
            if (!this.Connected) return -1;
            myData.PIN = 0;

            // The 10-byte scratch buffer zero-pads the digits. For example, 1234 becomes
            // '1','2','3','4' followed by zeros, and the first CodeProject.Length bytes of it fill
            // the record field.
            sProjectCode = new byte[10];
            Array.Copy(System.Text.Encoding.Default.GetBytes(Project.ToString()), sProjectCode, Project.ToString().Length);
            Array.Copy(sProjectCode, myData.CodeProject, myData.CodeProject.Length);

            // 14 bytes leave room for a 12-digit job number plus zero padding.
            sJobNumberCode = new byte[14];

            string formattedJobNumber = JobNumber.ToString();
            Array.Copy(System.Text.Encoding.Default.GetBytes(formattedJobNumber), sJobNumberCode, formattedJobNumber.Length);
            Array.Copy(sJobNumberCode, myData.CodeJobNumber, myData.CodeJobNumber.Length);

            MyDataLength = Marshal.SizeOf(myData);

            lpTerminalFileData = new byte[Marshal.SizeOf(myData)];
            CmdID = 105;
            MyDataLength = Marshal.SizeOf(myData);
            System.Array.Copy(RawSerialize(myData), lpTerminalFileData, Marshal.SizeOf(myData));

            // The whole serialized record is both the payload and the expected length.
            this.myInterface.SendCmd(ref CmdID, lpTerminalFileData, MyDataLength, Marshal.SizeOf(myData), this.WaitTimeForACommand);
            // Every reply code other than 2000 counts as a communication failure.
            if (CmdID != CMD_ACK_OK) return -2;
            return 1;
        }

        /// <summary>
        /// Builds a request with the project digits from offset 1 and the job digits from offset
        /// 10, then sends it with command 104.
        /// </summary>
        private int Z_SSR_GetJobNumberFromProject(long Project, long JobNumber)
        {
            ushort CmdID;
            byte[] lpReturnTerminalFileData;  //从指纹机返回TRELPROJECTJOBNUMBERS结构体数据
            byte[] sProjectCode;
            byte[] sJobNumberCode;

            int lLength = Marshal.SizeOf(typeof(TRELPROJECTJOBNUMBERS));
            // The buffer holds one record plus 21 extra bytes, so both digit fields fit inside it.
            lpReturnTerminalFileData = new byte[lLength + 1 + 20];

            if (!this.Connected) return -1;

            sProjectCode = System.Text.Encoding.Default.GetBytes(Project.ToString());
            Array.Copy(sProjectCode, 0, lpReturnTerminalFileData, 1, Project.ToString().Length);
            sJobNumberCode = System.Text.Encoding.Default.GetBytes(JobNumber.ToString());
            Array.Copy(sJobNumberCode, 0, lpReturnTerminalFileData, 10, JobNumber.ToString().Length);

            CmdID = 104;
            this.myInterface.SendCmd(ref CmdID, lpReturnTerminalFileData, Marshal.SizeOf(typeof(TRELPROJECTJOBNUMBERS)) + 1 + 20, 22, this.WaitTimeForACommand);
            if (CmdID != CMD_ACK_OK) return -2;
            TRELPROJECTJOBNUMBERS lstTRELPROJECTJOBNUMBERS = (TRELPROJECTJOBNUMBERS)RawDeserialize(lpReturnTerminalFileData, 0, typeof(TRELPROJECTJOBNUMBERS));

            return 1;
        }


        /// <summary>
        /// Uses the same limits as linking: project code up to 8 characters, job number up to 12,
        /// neither empty nor "0".
        /// </summary>
        public bool SSR_DelJobNumberFromProject_JC(string ProjectCode, string JobNumbCode)
        {
            if (ProjectCode == string.Empty
                || ProjectCode == "0"
                || ProjectCode.Length > 8
                || JobNumbCode == string.Empty
                || JobNumbCode == "0"
                || JobNumbCode.Length > 12)
            {
                this.m_LastError = 0;   //参数无效
                return false;
            }

            this.m_LastError = this.Z_SSR_DelJobNumberFromProject(long.Parse(ProjectCode), long.Parse(JobNumbCode));
            return ((1 == this.m_LastError));
        }

        /// <summary>
        /// Sends command 106 with a 22-byte key made of the project digits and the job number
        /// digits.
        /// </summary>
        private int Z_SSR_DelJobNumberFromProject(long Project, long JobNumb)
        {
            ushort CmdID = 106;
            byte[] sJobNumbCode = new byte[22];
            byte[] sProjCode;
            int lRet = 0;


            if (!this.Connected)
            {
                return -1;
            }

            // 这里是假定项目号最多8个字符，工序号最多12个字符
            sProjCode = System.Text.Encoding.Default.GetBytes(Project.ToString());
            // With project 12345678 and job 1, bytes 0–7 hold the project, byte 8 stays zero as a
            // separator, byte 9 holds '1' and the rest stay zero.
            Array.Copy(sProjCode, 0, sJobNumbCode, 0, Project.ToString().Length);
            byte[] joBytes = System.Text.Encoding.Default.GetBytes(JobNumb.ToString());
            Array.Copy(joBytes, 0, sJobNumbCode, 9, JobNumb.ToString().Length);

            // 22 is passed as both the payload length and the expected length.
            lRet = this.myInterface.SendCmd(ref CmdID, sJobNumbCode, 22, 22, this.WaitTimeForACommand);
            // Reply 2001 with return value 2 gives 0, so the wrapper reports false with
            // m_LastError 0 rather than the -2 used for other non-2000 replies.
            if (CmdID == CMD_ACK_ERROR && lRet == 2) return 0;
            if (CmdID != CMD_ACK_OK) return -2;
            return 1;
        }

        //' 清除所有绑定工序编号和项目编号的信息
        public bool SSR_ClearAllRelProjectJobNumber_JC()
        {
            return Z_ClearAllRelProjectJobNumber();
        }

        /// <summary>
        /// Sends command 14 with the table id FCT_RELPROJECTJOBNUMBERS to clear every
        /// project/job-number link at once.
        /// </summary>
        public bool Z_ClearAllRelProjectJobNumber()
        {
            if (!this.Connected)
            {
                this.m_LastError = -1;
                return false;
            }

            ushort lnCommand = 14;
            ushort CmdID = FCT_RELPROJECTJOBNUMBERS;
            byte[] lpReturnTerminalFileData = new byte[1];
            // Only the first of the two bytes from BitConverter.GetBytes is sent. On a
            // little-endian machine this is the low byte of FCT_RELPROJECTJOBNUMBERS.
            lpReturnTerminalFileData = System.BitConverter.GetBytes(CmdID);
            // The timeout is 3000 ms longer than for other commands.
            this.myInterface.SendCmd(ref lnCommand, lpReturnTerminalFileData, 1, 1, 3000 + this.WaitTimeForACommand);
            if (lnCommand == CMD_ACK_OK)
            {
                m_LastError = 1;
                return true;
            }
            else
            {
                this.m_LastError = -2;
                return false;
            }
        }

        /// <summary>
        /// Clears every job-number/task link at once: command 14 with the table id
        /// FCT_RELJOBNUMBTASKS, as Z_ClearAllRelProjectJobNumber clears the project links.
        /// </summary>
        public bool SSR_ClearAllRelJobNumberTask_JC()
        {
            if (!this.Connected)
            {
                this.m_LastError = -1;
                return false;
            }
            ushort lnCommand = 14;
            this.myInterface.SendCmd(ref lnCommand, new byte[] { FCT_RELJOBNUMBTASKS }, 1, 1, 3000 + this.WaitTimeForACommand);
            this.m_LastError = lnCommand == CMD_ACK_OK ? 1 : -2;
            return lnCommand == CMD_ACK_OK;
        }

        public bool ReadAllRelJobNumberTaskID_JC()
        {
            return this.Z_ReadRelJobNumberTaskInfo();
        }

        // ' 确保客户端已经把数据读完并处理完。
        public bool Z_ReadRelJobNumberTaskInfo()
        {
            // Loads the whole job-number task table into RelJobNumbTaskBuffer and resets the read
            // cursor. SSR_Z_GetRelJobNumberTaskInfo calls it when the buffer is empty.
            int lRet, lsize;
            ushort pCmndID = 44;

            if (!this.Connected)
            {
                this.m_LastError = -1;
                return false;
            }

            // The buffer is allocated once, at 6291456 = 6 × 1024 × 1024 bytes, and reused by
            // later reads.
            if (RelJobNumbTaskBufferLen == 0)
            {
                this.RelJobNumbTaskBufferLen = 6291456;
                this.RelJobNumbTaskBuffer = new byte[this.RelJobNumbTaskBufferLen];
            }

            // Byte 0 of the request selects the table to read.
            RelJobNumbTaskBuffer[0] = FCT_RELJOBNUMBTASKS;
            //这里不改变 RelJobNumbTaskBufferLen
            lRet = myInterface.ZEMBPRO_READDATA2(ref pCmndID, RelJobNumbTaskBuffer, RelJobNumbTaskBufferLen, 1, this.BlockSize, this.WaitTimeFor1KData);
            // On success, the first 4 bytes hold RelJobNumbTaskSize, and the cursor starts at 4 so
            // the first record is read after them.
            if (pCmndID == CMD_ACK_OK && lRet > 0)
            {
                //成功接收数据;
                this.RelJobNumbTaskSize = BitConverter.ToInt32(RelJobNumbTaskBuffer, 0);
                this.cRelJobNumbTaskBuffer = 4;
                m_LastError = 1;
                return true;
            }
            else if (pCmndID == CMD_ACK_ERROR && lRet == 0)
            {
                // Reply 2001 with no data means the table is empty. This is reported as 0, not as
                // an error.
                this.m_LastError = 0;
                return false;
            }

            // Otherwise the read is tried again with command 7, a fixed 1000 ms timeout and the
            // same buffer.
            lsize = 0;
            pCmndID = 7;
            lRet = myInterface.ZEMBPRO_READDATA2(ref pCmndID, RelJobNumbTaskBuffer, RelJobNumbTaskBufferLen, 1, this.BlockSize, 1000);
            if (lRet > 0 && lsize == 0)
            {
                this.RelJobNumbTaskSize = lRet;
                this.cRelJobNumbTaskBuffer = 0;
                this.m_LastError = 1;
                return true;
            }
            else if (lRet == 0 && lsize == 0)
            {
                this.m_LastError = 0;
                return false;
            }
            else
            {
                this.m_LastError = -2;   //通信错误
                return false;
            }

        }

        /// <summary>
        /// Returns one task per call and false once the cached table is used up. The first call
        /// loads the table.
        /// </summary>
        public bool SSR_GetAllRelJobNumberTaskInfo_JC(ref string JobNumberCode,
            ref int TaskCode, ref string TaskName, ref string TaskStdTime)
        {
            byte[] sJobNumberCode;
            byte[] sTaskCode;
            byte[] sTaskName;
            byte[] sStdTime;
            int mPos;

            // This buffer must hold at least 13 bytes, because the worker writes a terminator at
            // index 12.
            sJobNumberCode = new byte[I_FunNet];
            sTaskCode = new byte[6];
            sTaskName = new byte[31];
            sStdTime = new byte[8];

            if (this.SSR_Z_GetRelJobNumberTaskInfo(sJobNumberCode, sTaskCode, sTaskName, sStdTime))
            {
                // The text is cut at the first NUL, so the zero padding after the digits is
                // dropped.
                JobNumberCode = System.Text.Encoding.Default.GetString(sJobNumberCode);
                if (JobNumberCode.IndexOf("\0") != -1)
                    JobNumberCode = JobNumberCode.Remove(JobNumberCode.IndexOf("\0"));

                TaskCode = int.Parse(System.Text.Encoding.Default.GetString(sTaskCode));

                TaskName = System.Text.Encoding.Default.GetString(sTaskName);
                //'删除TaskName后面的部分
                if (TaskName.IndexOf("\0") != -1)
                    TaskName = TaskName.Remove(TaskName.IndexOf("\0"));
                // A fixed literal sequence is removed, then anything from the first "E¥" onward is
                // cut.
                TaskName = TaskName.Replace("ÿÿÿE¥²tE¥²tÙ—\x01\x10\u00A0ã", "");

                mPos = TaskName.IndexOf("E¥");
                if (mPos != -1)
                {
                    TaskName = TaskName.Remove(mPos);
                }

                // The standard time comes back as 8 characters, HHHHMMSS, for example "00013015"
                // for 1 h 30 min 15 s.
                TaskStdTime = System.Text.Encoding.Default.GetString(sStdTime);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Decodes the record at cRelJobNumbTaskBuffer into the caller's NUL-terminated byte
        /// buffers and then moves the cursor forward by one record.
        /// </summary>
        private bool SSR_Z_GetRelJobNumberTaskInfo(
                                            byte[] sJobNumberCode,
                                            byte[] sTaskCode,
                                            byte[] sTaskName,
                                            byte[] sStdTime
        )
        {
            if (!this.Connected)
            {
                this.m_LastError = -1;
                return false;
            }

            // On the first call, or after a reset, the table is fetched. Any failure while loading
            // is stored as -2.
            if (this.RelJobNumbTaskSize == 0
                || this.RelJobNumbTaskBuffer == null)
            {
                if (!Z_ReadRelJobNumberTaskInfo())
                {
                    if (this.m_LastError != 0) this.m_LastError = -2;
                    return false;
                }

            }
            // The table can still be empty after loading. That is reported as 0, meaning no data.
            if (this.RelJobNumbTaskSize == 0 ||
                this.RelJobNumbTaskBuffer == null)
            {
                this.m_LastError = 0;
                return false;
            }
            else if (this.cRelJobNumbTaskBuffer >= this.RelJobNumbTaskSize)
            {
                // The cursor has reached RelJobNumbTaskSize, so no records are left. Callers stop
                // iterating when they see this.
                this.m_LastError = 0;
                return false;
            }


            TRELJOBNUMBTASKS lstTRELJOBNUMBTASKS = new TRELJOBNUMBTASKS();
            lstTRELJOBNUMBTASKS = (TRELJOBNUMBTASKS)RawDeserialize(this.RelJobNumbTaskBuffer, this.cRelJobNumbTaskBuffer, typeof(TRELJOBNUMBTASKS));
            // The cursor advances by exactly one marshaled TRELJOBNUMBTASKS, so records must be
            // packed back to back in the buffer.
            this.cRelJobNumbTaskBuffer += Marshal.SizeOf(lstTRELJOBNUMBTASKS);

            // Fixed widths: 12 bytes for the job number and 5 for the task code, each followed by
            // a terminator. The caller's sTaskName must have MAX_TASK_NAME_LEN + 1 bytes.
            Array.Copy(lstTRELJOBNUMBTASKS.CodeJobNumber, sJobNumberCode, 12);
            sJobNumberCode[12] = 0;
            Array.Copy(lstTRELJOBNUMBTASKS.CodeTask, sTaskCode, 5);
            sTaskCode[5] = 0;
            Array.Copy(lstTRELJOBNUMBTASKS.RelNameTask, sTaskName, MAX_TASK_NAME_LEN);
            sTaskName[MAX_TASK_NAME_LEN] = 0;
            // The time is copied as hour (4 bytes), minutes (2) and seconds (2), giving HHHHMMSS
            // in an 8-byte buffer.
            Array.Copy(lstTRELJOBNUMBTASKS.RelHour, sStdTime, 4);
            Array.Copy(lstTRELJOBNUMBTASKS.RelMinutes, 0, sStdTime, 4, 2);
            Array.Copy(lstTRELJOBNUMBTASKS.RelSeconds, 0, sStdTime, 6, 2);

            m_LastError = 1;
            return true;
        }

        /// <summary>
        /// Fetches the name and standard time of one task by job number and task code, then cleans
        /// the name the same way the listing does.
        /// </summary>
        public bool SSR_GetTaskFromJobNumber_JC(string JobNumberCode, int TaskCode, ref string TaskName, ref string StdTime)
        {
            byte[] sTaskName;
            byte[] sStdTime;
            int mPos;

            sTaskName = new byte[31];
            sStdTime = new byte[sizeof(long)];

            // Empty job numbers, job numbers over 12 characters and task codes over 5 digits are
            // rejected with 0.
            if (JobNumberCode == string.Empty ||
                JobNumberCode.Length > 12 ||
                TaskCode.ToString().Length > 5)
            {
                this.m_LastError = 0;
                return false;
            }

            this.m_LastError = Z_SSR_GetTaskFromJobNumber(long.Parse(JobNumberCode), TaskCode, sTaskName, sStdTime);
            if (this.m_LastError == 1)
            {
                TaskName = System.Text.Encoding.Default.GetString(sTaskName);
                if (TaskName.IndexOf("\0") != -1)
                    TaskName = TaskName.Remove(TaskName.IndexOf("\0"));
                TaskName = TaskName.Replace("ÿÿÿE¥²tE¥²tÙ—\x01\x10\u00A0ã", "");
                mPos = TaskName.IndexOf("E¥");
                if (mPos != -1)
                {
                    TaskName = TaskName.Remove(mPos);
                }
                StdTime = System.Text.Encoding.Default.GetString(sStdTime);
                return true;
            }
            return false;

        }

        /// <summary>
        /// Sends a lookup request with the job digits at offset 1 and the task digits at offset 14.
        /// The reply comes back in the same buffer and is decoded as a TRELJOBNUMBTASKS.
        /// </summary>
        private int Z_SSR_GetTaskFromJobNumber(long JobNumb, int Task, byte[] TaskName,
                byte[] StdTime)
        {
            ushort CmdID;
            byte[] lpReturnTerminalFileData;
            byte[] sTask;
            TRELJOBNUMBTASKS myData = new TRELJOBNUMBTASKS();

            // The command id sent is the Z_ERROR_MEMORY constant.
            CmdID = Z_ERROR_MEMORY;
            lpReturnTerminalFileData = new byte[Marshal.SizeOf(myData) + 2];
            if (!this.Connected) return -1;

            Array.Copy(System.Text.Encoding.Default.GetBytes(JobNumb.ToString()), 0, lpReturnTerminalFileData, 1, JobNumb.ToString().Length);
            string mTask = Task.ToString();
            sTask = new byte[10];
            Array.Copy(System.Text.Encoding.Default.GetBytes(mTask), sTask, mTask.Length);
            // Reading the digits as Int64 and writing them back with BitConverter keeps the same
            // bytes. Its effect is to copy the first 6 digit bytes, so task 123 puts '1','2','3'
            // and three zeros into bytes 14–19.
            long lTask = BitConverter.ToInt64(sTask, 0);
            Array.Copy(BitConverter.GetBytes(lTask), 0, lpReturnTerminalFileData, 14, 6);

            IMyInterface myi = this.myInterface;
            myi.SendCmd(ref CmdID, lpReturnTerminalFileData, Marshal.SizeOf(myData) + 2, 19, this.WaitTimeForACommand);
            if (CmdID != CMD_ACK_OK) return -2;

            // The reply overwrites the request buffer and is decoded from offset 0.
            myData = (TRELJOBNUMBTASKS)RawDeserialize(lpReturnTerminalFileData, 0, typeof(TRELJOBNUMBTASKS));
            Array.Copy(myData.RelNameTask, TaskName, MAX_TASK_NAME_LEN);
            // The caller's TaskName must be at least MAX_TASK_NAME_LEN + 1 bytes for this
            // terminator. The caller passes 31.
            TaskName[MAX_TASK_NAME_LEN] = 0;
            Array.Copy(myData.RelHour, StdTime, 4);
            Array.Copy(myData.RelMinutes, 0, StdTime, 4, 2);
            Array.Copy(myData.RelSeconds, 0, StdTime, 6, 2);
            return 1;
        }

        //' 函数说明：根据工序编号刪除對應的任務
        public bool SSR_DelTaskFromJobNumber_JC(string JobNumbCode, int TaskCode)
        {

            // The task code must be nonzero and at most 5 characters, so 99999 is accepted and
            // 100000 is rejected.
            if (JobNumbCode == string.Empty
                ||
                JobNumbCode == "0"
                || JobNumbCode.Length > 12
                || TaskCode == 0
                || TaskCode.ToString().Length > 5)
            {
                this.m_LastError = 0;
                return false;
            }
            this.m_LastError = Z_SSR_DelTaskFromJobNumber(
                long.Parse(JobNumbCode), TaskCode);
            if (1 == this.m_LastError) return true;
            return false;
        }

        /// <summary>
        /// Stores a task under a job number. StdTime must be empty or exactly 8 characters,
        /// HHHHMMSS, with hours 0–9999 and minutes and seconds 0–59.
        /// </summary>
        public bool SSR_SetTaskFromJobNumber_JC(string JobNumberCode, int TaskCode,
                    string TaskName, string StdTime)
        {
            byte[] sTaskName;
            byte[] sStdTime;
            int mStdTimeHour;
            int mStdTimeMinutes;
            int mStdTimeSeconds;

            if (JobNumberCode == string.Empty ||
                JobNumberCode == "0" ||
                JobNumberCode.Length > 12 ||
                TaskCode == 0 ||
                TaskCode.ToString().Length > 5 ||
                TaskName.Trim() == "")
            {
                this.m_LastError = 0;
                return false;
            }
            if (StdTime.Trim() != "")
            {
                StdTime = StdTime.Trim();
                if (StdTime.Trim().Length != 8)
                {
                    this.m_LastError = 0;
                    return false;
                }
                else
                {
                    try
                    {
                        // For example, "00013015" gives hour 1, minutes 30 and seconds 15.
                        // Non-numeric parts are caught and reported as 0.
                        mStdTimeHour = int.Parse(StdTime.Substring(0, 4));
                        mStdTimeMinutes = int.Parse(StdTime.Substring(4, 2));
                        mStdTimeSeconds = int.Parse(StdTime.Substring(6, 2));
                    }
                    catch
                    {
                        this.m_LastError = 0;
                        return false;
                    }
                    if (mStdTimeHour < 0 || mStdTimeHour > 9999 ||
                        mStdTimeMinutes < 0 || mStdTimeMinutes > 59 ||
                        mStdTimeSeconds < 0 || mStdTimeSeconds > 59)
                    {
                        this.m_LastError = 0;
                        return false;
                    }
                }
            }
            else
            {
                // An empty StdTime is replaced with the result of Z_FEKL_Time.cp() before
                // encoding.
                StdTime = Z_FEKL_Time.cp();
            }

            sTaskName = new byte[31];
            sStdTime = new byte[9];
            // TaskName is encoded and copied into 31 bytes, so a name whose encoding is longer
            // than 31 bytes is rejected with 0.
            byte[] nameBytes = System.Text.Encoding.Default.GetBytes(TaskName);
            if (nameBytes.Length > sTaskName.Length)
            {
                this.m_LastError = 0;
                return false;
            }
            Array.Copy(nameBytes, sTaskName, nameBytes.Length);
            Array.Copy(System.Text.Encoding.Default.GetBytes(StdTime), sStdTime, StdTime.Length);

            this.m_LastError = Z_SSR_SetTaskFromJobNumber(long.Parse(JobNumberCode),
                TaskCode, sTaskName, sStdTime);
            return (1 == this.m_LastError);
        }

        /// <summary>
        /// Fills a TRELJOBNUMBTASKS record with job digits, task digits, name and split time, then
        /// sends it with command 102.
        /// </summary>
        private int Z_SSR_SetTaskFromJobNumber(long JobNumb, int Task, byte[] TaskName,
                byte[] StdTime)
        {
            ushort CmdID;
            byte[] lpSendTerminalFileData;
            byte[] sJobNumb;
            byte[] sTask;
            TRELJOBNUMBTASKS myData = new TRELJOBNUMBTASKS();


            if (!this.Connected) return -1;

            myData.PIN = 0;

            // Scratch buffers of 14 and 7 bytes zero-pad the digits before the field-width copies
            // into CodeJobNumber and CodeTask.
            sJobNumb = new byte[14];
            Array.Copy(System.Text.Encoding.Default.GetBytes(JobNumb.ToString()), sJobNumb, JobNumb.ToString().Length);
            Array.Copy(sJobNumb, myData.CodeJobNumber, myData.CodeJobNumber.Length);
            string mTask = Task.ToString();
            sTask = new byte[7];
            Array.Copy(System.Text.Encoding.Default.GetBytes(mTask), sTask, mTask.Length);
            Array.Copy(sTask, myData.CodeTask, myData.CodeTask.Length);
            Array.Copy(TaskName, myData.RelNameTask, myData.RelNameTask.Length);
            // Time bytes 0–3 go to RelHour, 4–5 to RelMinutes and 6–7 to RelSeconds, the same
            // layout the readers decode.
            Array.Copy(StdTime, 0, myData.RelHour, 0, 4);
            Array.Copy(StdTime, 4, myData.RelMinutes, 0, 2);
            Array.Copy(StdTime, 6, myData.RelSeconds, 0, 2);

            lpSendTerminalFileData = new byte[Marshal.SizeOf(myData)];
            Array.Copy(RawSerialize(myData), lpSendTerminalFileData, Marshal.SizeOf(myData));

            IMyInterface myi = this.myInterface;
            CmdID = 102;
            myi.SendCmd(ref CmdID, lpSendTerminalFileData, Marshal.SizeOf(myData), Marshal.SizeOf(myData), this.WaitTimeForACommand);

            if (CmdID != CMD_ACK_OK) return -2;

            return 1;
        }
    }
}
