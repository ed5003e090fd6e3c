/*
 * Talks to a connected terminal through myInterface to read, add, delete and clear job-costing
 * task records, and to read project-to-job-number links. Bulk reads fill a large shared buffer
 * once (TaskBuffer or RelProjJobNumbBuffer), take a size from its first four bytes and set a
 * cursor to 4. After that, each SSR_GetAll... call deserializes one fixed-size record at the
 * cursor and advances it, and returns false once the cursor reaches the size. Single-record get,
 * set and delete build a small command buffer holding the code's digits and check the reply code
 * left in wCmd. Results go to m_LastError: 1 success, 0 no data or rejected input, -1 not
 * connected, -2 a failed reply.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace TalleVik
{
    public partial class CZKEUEMNetClass
    {
        /// <summary>
        /// Fetches the whole task table in one transfer into TaskBuffer. The buffer is allocated
        /// once at 6291456 bytes on first use and reused afterwards. Byte 0 is primed with 37
        /// before the read with command 42. On reply 2000 with data, the first four bytes become
        /// TaskSize and the cursor starts just past them, so SSR_Z_GetTaskInfo walks records from
        /// offset 4.
        /// </summary>
        public bool Z_ReadTaskInfo()
        {
            int num = 0;
            if (!Connected)
            {
                m_LastError = -1;
                return false;
            }
            if (TaskBufferLen == 0)
            {
                TaskBufferLen = 6291456;
                TaskBuffer = new byte[TaskBufferLen];
            }
            ushort wCmd = 42;
            TaskBuffer[0] = 37;
            num = myInterface.ZEMBPRO_READDATA2(ref wCmd, TaskBuffer, TaskBufferLen, 1, BlockSize, WaitTimeFor1KData);
            if (wCmd == CMD_ACK_OK && num > 0)
            {
                TaskSize = BitConverter.ToInt32(TaskBuffer, 0);
                cTaskBuffer = 4;
                m_LastError = 1;
                return true;
            }
            // Reply 2001 with no bytes is treated as an empty table, and m_LastError 0 keeps it
            // apart from a failed transfer (-2).
            if (wCmd == CMD_ACK_ERROR && num == 0)
            {
                m_LastError = 0;
                return false;
            }
            // Otherwise a second read with command 7 and a fixed 1000 wait is tried; unless one of
            // the branches below matches, the result is -2.
            int num2 = 0;
            wCmd = 7;
            num = myInterface.ZEMBPRO_READDATA2(ref wCmd, TaskBuffer, TaskBufferLen, 1, BlockSize, 1000);
            if (num > 0 && num2 == 0)
            {
                TaskSize = num;
                cTaskBuffer = 0;
                m_LastError = 1;
                return true;
            }
            if (num == 0 && num2 == 0)
            {
                m_LastError = 0;
                return false;
            }
            m_LastError = -2;
            return false;
        }

        /// <summary>
        /// Returns the next task from the buffered table on each call, so callers loop until it
        /// returns false; the first call triggers the bulk read. The code and name buffers are one
        /// byte longer than their 5- and 30-byte fields so each can hold a zero terminator, and the
        /// 6-byte time holds HHMMSS.
        /// </summary>
        public bool SSR_GetAllTaskInfo_JC(ref int TaskCode, ref string TaskName, ref string StdTime)
        {
            byte[] array = new byte[6];
            int num = 31;
            byte[] array2 = new byte[num];
            byte[] array3 = new byte[6];
            if (!SSR_Z_GetTaskInfo(array, array2, array3))
            {
                return false;
            }
            try
            {
                TaskCode = int.Parse(Encoding.Default.GetString(array));
            }
            catch
            {
                // If the six code bytes do not parse, only the first byte is parsed, and a failure
                // there propagates as an exception.
                TaskCode = int.Parse(Encoding.Default.GetString(array, 0, 1));
            }
            TaskName = Encoding.Default.GetString(array2);
            // Cutting at the first zero byte drops the padding and the terminator at index 30.
            if (TaskName.IndexOf("\0") != -1)
            {
                TaskName = TaskName.Remove(TaskName.IndexOf("\0"));
            }
            // A fixed byte sequence is stripped, then the name is truncated at the first of two
            // further marker strings, so any text after either marker is lost.
            TaskName = TaskName.Replace("¡\u0010S¡þÿÿÿE¥ÔuE¥ÔuÿŠ\u0001\u0010 â", "");
            int index = TaskName.IndexOf("ÿ");
            if (index != -1)
            {
                TaskName = TaskName.Remove(index);
            }
            index = TaskName.IndexOf(":u¿");
            if (index != -1)
            {
                TaskName = TaskName.Remove(index);
            }
            // A time stored as all zero bytes yields an empty string after the zeros are removed.
            StdTime = Encoding.Default.GetString(array3);
            StdTime = StdTime.Replace("\0", "");
            return true;
        }

        /// <summary>
        /// Calls Z_ReadTaskInfo when nothing is buffered, then copies out one TTASK at cTaskBuffer
        /// and advances the cursor by the marshalled record size. Hour, Minutes and Seconds are
        /// packed in that order into StdTime[0..5]. When the cursor reaches TaskSize it returns
        /// false with m_LastError 0, which ends the caller's loop. The cursor is not reset here, so
        /// later calls keep returning false.
        /// </summary>
        private bool SSR_Z_GetTaskInfo(byte[] TaskCode, byte[] TaskName, byte[] StdTime)
        {
            if (!Connected)
            {
                m_LastError = -1;
                return false;
            }
            int num = TaskSize;
            // The read runs only when TaskSize is 0 or the buffer is missing. A failed read
            // reports -2, and an empty table keeps the 0 that Z_ReadTaskInfo set.
            if (!(num != 0 && TaskBuffer != null) && !Z_ReadTaskInfo())
            {
                if (m_LastError != 0)
                {
                    m_LastError = -2;
                }
                return false;
            }
            // Covers a read that succeeded but left a size of zero.
            if (TaskSize == 0 || TaskBuffer == null)
            {
                m_LastError = 0;
                return false;
            }
            if (cTaskBuffer < TaskSize)
            {
                TTASK tTASK = new TTASK();
                tTASK = (TTASK)RawDeserialize(TaskBuffer, cTaskBuffer, typeof(TTASK));
                cTaskBuffer += Marshal.SizeOf(tTASK);
                Array.Copy(tTASK.Code, TaskCode, 5);
                TaskCode[5] = 0;
                Array.Copy(tTASK.Name, TaskName, 30);
                TaskName[30] = 0;
                Array.Copy(tTASK.Hour, StdTime, 2);
                Array.Copy(tTASK.Minutes, 0, StdTime, 2, 2);
                Array.Copy(tTASK.Seconds, 0, StdTime, 4, 2);
                m_LastError = 1;
                return true;
            }
            m_LastError = 0;
            return false;
        }

        /// <summary>
        /// Looks up one task by code on the terminal instead of in the buffer. A code with more
        /// than five characters, e.g. 123456, is rejected with 0 before any traffic. The name is
        /// cleaned the same way as in SSR_GetAllTaskInfo_JC, but StdTime keeps any zero bytes.
        /// </summary>
        public bool SSR_GetTask_JC(int TaskCode, ref string TaskName, ref string StdTime)
        {
            int num = 31;
            var TaskName2 = new byte[num];
            var StdTime2 = new byte[6];
            if (TaskCode.ToString().Length > 5)
            {
                m_LastError = 0;
                return false;
            }
            m_LastError = Z_SSR_GetTask(TaskCode, TaskName2, StdTime2);
            if (1 != m_LastError)
            {
                return false;
            }
            var task = Encoding.Default.GetString(TaskName2);
            TaskName = task;
            if (TaskName.IndexOf("\0") != -1)
            {
                TaskName = TaskName.Remove(TaskName.IndexOf("\0"));
            }
            TaskName = TaskName.Replace("¡\u0010S¡þÿÿÿE¥ÔuE¥ÔuÿŠ\u0001\u0010 â", "");

            int index = TaskName.IndexOf("ÿ");
            if (index != -1)
            {
                TaskName = TaskName.Remove(index);
            }

            index = TaskName.IndexOf(":u¿");
            if (index != -1)
            {
                TaskName = TaskName.Remove(index);
            }

            StdTime = Encoding.Default.GetString(StdTime2);
            return true;
        }

        /// <summary>
        /// Sends command 93 in a buffer one TTASK plus two bytes long, with the code's digit bytes
        /// at offset 1. On reply 2000 the TTASK is read back from offset 0 of the same buffer.
        /// Returns 1 on success, -1 when disconnected and -2 for any other reply.
        /// </summary>
        private int Z_SSR_GetTask(int TaskCode, byte[] TaskName, byte[] StdTime)
        {
            ushort wCmd = 93;
            TTASK tTASK = new TTASK();
            byte[] array = new byte[Marshal.SizeOf(tTASK) + 2];
            if (!Connected)
            {
                return -1;
            }
            // The decimal text is staged in a zeroed 10-byte array, and its first six bytes end up
            // in the command buffer, so code 123 gives '1','2','3',0,0,0. The Int64 round trip
            // keeps the byte order because BitConverter uses the same order both ways.
            string s = TaskCode.ToString();
            byte[] array2 = new byte[10];
            byte[] bytes = Encoding.Default.GetBytes(s);
            Array.Copy(bytes, array2, s.Length);
            long value = BitConverter.ToInt64(array2, 0);
            byte[] bytes2 = BitConverter.GetBytes(value);
            Array.Copy(bytes2, 0, array, 1, 6);
            myInterface.SendCmd(ref wCmd, array, Marshal.SizeOf(tTASK) + 2, 6, WaitTimeForACommand);
            if (wCmd == CMD_ACK_OK)
            {
                tTASK = (TTASK)RawDeserialize(array, 0, typeof(TTASK));
                Array.Copy(tTASK.Name, TaskName, 30);
                TaskName[30] = 0;
                Array.Copy(tTASK.Hour, StdTime, 2);
                Array.Copy(tTASK.Minutes, 0, StdTime, 2, 2);
                Array.Copy(tTASK.Seconds, 0, StdTime, 4, 2);
                return 1;
            }
            return -2;
        }

        /// <summary>
        /// Validates one task, then writes it. The code must be nonzero with at most five
        /// characters, and the name must not be blank. StdTime is either blank, which becomes
        /// 000000, or six digits as HHMMSS with hours 0–99 and minutes and seconds 0–59. So 013000
        /// passes as 1 h 30 min, while 016000 fails on minutes 60. Any rejection sets m_LastError 0
        /// without contacting the terminal.
        /// </summary>
        public bool SSR_SetTask_JC(int TaskCode, string TaskName, string StdTime)
        {
            byte[] array = new byte[31];
            byte[] array2 = new byte[7];
            var TaskCode2 = 0;
            byte[] nameBytes = Encoding.Default.GetBytes(TaskName);
            if (TaskCode == 0 || TaskCode.ToString().Length > 5 || TaskName.Trim() == "" || nameBytes.Length > array.Length)
            {
                m_LastError = TaskCode2;
                return false;
            }
            if (StdTime.Trim() != "")
            {
                StdTime = StdTime.Trim();
                if (StdTime.Length != 6)
                {
                    m_LastError = 0;
                    return false;
                }
                try
                {
                    int num = int.Parse(StdTime.Substring(0, 2));
                    int num2 = int.Parse(StdTime.Substring(2, 2));
                    int num3 = int.Parse(StdTime.Substring(4, 2));
                    if (num < 0 || num > 99)
                    {
                        m_LastError = 0;
                        return false;
                    }

                    if (num2 < 0 || num2 > 59)
                    {
                        m_LastError = 0;
                        return false;
                    }

                    if (num3 < 0 || num3 > 59)
                    {
                        m_LastError = 0;
                        return false;
                    }
                }
                catch
                {
                    m_LastError = 0;
                    return false;
                }
            }
            else
            {
                StdTime = "000000";
            }
            // The name goes into a zeroed 31-byte array and the time into a zeroed 7-byte one, so
            // unused positions stay zero as padding.
            Array.Copy(nameBytes, array, nameBytes.Length);
            Array.Copy(Encoding.Default.GetBytes(StdTime), array2, StdTime.Length);
            m_LastError = Z_SSR_SetTask(TaskCode, array, array2);
            if (1 == m_LastError)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds a TTASK with PIN 0, the zero-padded code digits, the name, and the HHMMSS pairs
        /// split into Hour, Minutes and Seconds. It serializes the record with RawSerialize and
        /// sends it as command 94. Returns 1 on reply 2000, -1 when disconnected and -2 otherwise.
        /// </summary>
        private int Z_SSR_SetTask(int TaskCode, byte[] TaskName, byte[] StdTime)
        {
            ushort wCmd = 94;
            byte[] array = new byte[7];
            if (!Connected)
            {
                return -1;
            }
            TTASK tTASK = new TTASK();
            tTASK.PIN = 0;
            string s = TaskCode.ToString();
            Array.Copy(Encoding.Default.GetBytes(s), array, s.Length);
            Array.Copy(array, tTASK.Code, tTASK.Code.Length);
            Array.Copy(TaskName, tTASK.Name, tTASK.Name.Length);
            Array.Copy(StdTime, tTASK.Hour, 2);
            Array.Copy(StdTime, 2, tTASK.Minutes, 0, 2);
            Array.Copy(StdTime, 4, tTASK.Seconds, 0, 2);
            var array2 = new byte[Marshal.SizeOf(tTASK)];
            byte[] array3 = RawSerialize(tTASK);
            Array.Copy(array3, array2, Marshal.SizeOf(tTASK));
            myInterface.SendCmd(ref wCmd, array2, Marshal.SizeOf(tTASK), Marshal.SizeOf(tTASK), WaitTimeForACommand);
            if (wCmd != CMD_ACK_OK)
            {
                return -2;
            }
            return 1;
        }

        /// <summary>
        /// Rejects code 0, or a code longer than five characters, with 0. Otherwise it stores
        /// Z_SSR_DeleteTask's result in m_LastError, and only 1 counts as success.
        /// </summary>
        public bool SSR_DeleteTask_JC(int TaskCode)
        {
            if (TaskCode == 0 || TaskCode.ToString().Length > 5)
            {
                m_LastError = 0;
                return false;
            }
            m_LastError = Z_SSR_DeleteTask(TaskCode);
            if (1 != m_LastError)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Encodes the code as six zero-padded digit bytes as in Z_SSR_GetTask, but at offset 0,
        /// and sends command 95. Reply 2001 with a return of 2 gives 0, which keeps that case apart
        /// from other failures (-2).
        /// </summary>
        private int Z_SSR_DeleteTask(int TaskCode)
        {
            ushort wCmd = 95;
            byte[] array = new byte[6];
            int num = 0;
            if (!Connected)
            {
                return -1;
            }
            string s = TaskCode.ToString();
            byte[] array2 = new byte[10];
            Array.Copy(Encoding.Default.GetBytes(s), array2, s.Length);
            long value = BitConverter.ToInt64(array2, 0);
            long value2 = value;
            Array.Copy(BitConverter.GetBytes(value2), array, 6);
            num = myInterface.SendCmd(ref wCmd, array, Marshal.SizeOf(value) + 2, 6, WaitTimeForACommand);
            if (wCmd == CMD_ACK_ERROR && num == 2)
            {
                return 0;
            }
            if (wCmd != CMD_ACK_OK)
            {
                return -2;
            }
            return 1;
        }

        public bool SSR_ClearAllTasks_JC()
        {
            if (!Z_ClearAllTasks())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends command 14 carrying FCT_TASK and waits 3000 longer than the usual command timeout.
        /// Only reply 2000 counts as success.
        /// </summary>
        public bool Z_ClearAllTasks()
        {
            ushort wCmd = 14;
            byte[] array = new byte[1];
            if (!Connected)
            {
                m_LastError = -1;
                return false;
            }
            ushort wFct = FCT_TASK;
            array = BitConverter.GetBytes(wFct);
            myInterface.SendCmd(ref wCmd, array, 1, 1, 3000 + WaitTimeForACommand);
            if (wCmd != CMD_ACK_OK)
            {
                m_LastError = -2;
                return false;
            }
            m_LastError = 1;
            return true;
        }

        /// <summary>
        /// Only starts the bulk read; the pairs are then taken one at a time with
        /// SSR_GetAllRelProjectJobNumberInfo_JC.
        /// </summary>
        public bool ReadAllRelProjectJobNumberID_JC()
        {
            return Z_ReadRelProjectJobNumberInfo();
        }

        /// <summary>
        /// Follows the same steps as Z_ReadTaskInfo, but with command 43 and byte 0 primed with 41.
        /// It keeps its own buffer, size and cursor, so task reads and project reads do not disturb
        /// each other.
        /// </summary>
        public bool Z_ReadRelProjectJobNumberInfo()
        {
            int num = 0;
            if (!Connected)
            {
                m_LastError = -1;
                return false;
            }
            if (RelProjJobNumbBufferLen == 0)
            {
                RelProjJobNumbBufferLen = 6291456;
                RelProjJobNumbBuffer = new byte[RelProjJobNumbBufferLen];
            }
            ushort wCmd = 43;
            RelProjJobNumbBuffer[0] = 41;
            num = myInterface.ZEMBPRO_READDATA2(ref wCmd, RelProjJobNumbBuffer, RelProjJobNumbBufferLen, 1, BlockSize, WaitTimeFor1KData);
            if (wCmd == CMD_ACK_OK && num > 0)
            {
                RelProjJobNumbSize = BitConverter.ToInt32(RelProjJobNumbBuffer, 0);
                cRelProjJobNumbBuffer = 4;
                m_LastError = 1;
                return true;
            }
            if (wCmd == CMD_ACK_ERROR && num == 0)
            {
                m_LastError = 0;
                return false;
            }
            int num2 = 0;
            wCmd = 7;
            num = myInterface.ZEMBPRO_READDATA2(ref wCmd, RelProjJobNumbBuffer, RelProjJobNumbBufferLen, 1, BlockSize, 1000);
            if (num > 0 && num2 == 0)
            {
                RelProjJobNumbSize = num;
                cRelProjJobNumbBuffer = 0;
                m_LastError = 1;
                return true;
            }
            if (num == 0 && num2 == 0)
            {
                m_LastError = 0;
                return false;
            }
            m_LastError = -2;
            return false;
        }

        /// <summary>
        /// Returns the next project/job-number pair on each call. The 9- and 13-byte buffers hold
        /// 8- and 12-byte codes plus a zero terminator, and each string is cut at its first zero
        /// byte.
        /// </summary>
        public bool SSR_GetAllRelProjectJobNumberInfo_JC(ref string ProjectCode, ref string JobNumberCode)
        {
            byte[] array = new byte[9];
            byte[] bytes = new byte[13];
            if (!SSR_Z_GetRelProjectJobNumberInfo(array, bytes))
            {
                return false;
            }
            ProjectCode = Encoding.Default.GetString(array);
            if (ProjectCode.IndexOf("\0") != -1)
            {
                ProjectCode = ProjectCode.Remove(ProjectCode.IndexOf("\0"));
            }
            JobNumberCode = Encoding.Default.GetString(bytes);
            if (JobNumberCode.IndexOf("\0") != -1)
            {
                JobNumberCode = JobNumberCode.Remove(JobNumberCode.IndexOf("\0"));
            }
            return true;
        }

        /// <summary>
        /// Walks the buffer with a cursor as SSR_Z_GetTaskInfo does, over TRELPROJECTJOBNUMBERS
        /// records, and reads once on demand when nothing is buffered.
        /// </summary>
        private bool SSR_Z_GetRelProjectJobNumberInfo(byte[] ProjectCode, byte[] JobNumberCode)
        {
            if (!Connected)
            {
                m_LastError = -1;
                return false;
            }
            if (RelProjJobNumbSize == 0 || RelProjJobNumbBuffer == null)
            {
                if (!Z_ReadRelProjectJobNumberInfo())
                {
                    if (m_LastError != 0)
                    {
                        m_LastError = -2;
                    }
                    return false;
                }
            }
            int num = RelProjJobNumbSize;
            if (num == 0 || RelProjJobNumbBuffer == null)
            {
                m_LastError = 0;
                return false;
            }
            if (cRelProjJobNumbBuffer < RelProjJobNumbSize)
            {
                TRELPROJECTJOBNUMBERS tRELPROJECTJOBNUMBERS = new TRELPROJECTJOBNUMBERS();
                tRELPROJECTJOBNUMBERS = (TRELPROJECTJOBNUMBERS)RawDeserialize(RelProjJobNumbBuffer, cRelProjJobNumbBuffer, typeof(TRELPROJECTJOBNUMBERS));
                cRelProjJobNumbBuffer += Marshal.SizeOf(tRELPROJECTJOBNUMBERS);
                Array.Copy(tRELPROJECTJOBNUMBERS.CodeProject, ProjectCode, 8);
                ProjectCode[8] = 0;
                Array.Copy(tRELPROJECTJOBNUMBERS.CodeJobNumber, JobNumberCode, 12);
                JobNumberCode[12] = 0;
                m_LastError = 1;
                return true;
            }
            m_LastError = 0;
            return false;
        }

        /// <summary>
        /// The length limits match the 8- and 12-byte record fields, so a 9-character project code
        /// returns false with 0. Both strings then go through long.Parse, which throws on empty or
        /// non-numeric text instead of returning false.
        /// </summary>
        public bool SSR_GetJobNumberFromProject_JC(string ProjectCode, string JobNumberCode)
        {
            if (ProjectCode.Length > 8 || JobNumberCode.Length > 12)
            {
                m_LastError = 0;
                return false;
            }
            m_LastError = Z_SSR_GetJobNumberFromProject(long.Parse(ProjectCode), long.Parse(JobNumberCode));
            if (1 != m_LastError)
            {
                return false;
            }
            return true;
        }
    }
}
