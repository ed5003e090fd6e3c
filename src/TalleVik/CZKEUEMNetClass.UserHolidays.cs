/*
 * Converts holiday periods between caller date strings and the packed integers a terminal stores,
 * and runs the set, read, get and delete commands for them. Setters parse digits at fixed
 * positions, pack them into bit fields and pass them to Z_SetUserHoliday, which serializes a
 * TUserHoliday and sends command 1720. Reading takes two steps and shares state: Z_ReadUserHoliday
 * sends 1721 and rewinds the shared HolidayIndex to 0. Each later Get call runs Z_GetUserHoliday,
 * which fills the shared HolidayBuf, returns slot HolidayIndex and advances it, failing once it
 * passes 23. Deletion packs user and slot into eight bytes for command 1722, and every method
 * records its outcome in m_LastError.
 */
using System;
using System.Text;

namespace TalleVik
{
    public partial class CZKEUEMNetClass
    {
        /// <summary>
        /// Takes ten-character dates with digits at positions 0-3, 5-6 and 8-9 and always writes
        /// slot 1. Only the two lengths and a non-negative user are checked, so separator
        /// characters are skipped, not verified, and digits are not validated. If the helper fails,
        /// the -1 or -2 it set stays in m_LastError.
        /// </summary>
        public bool SSR_SetUserHoliday_Spa(int dwMachineNumber, int UserNo, string StartDate, string FinishDate)
        {
            int dwStartTime = 0, dwFinishTime = 0;
            int startYear = 0, startMonth = 0, startDay = 0;
            int finishYear = 0, finishMonth = 0, finishDay = 0;
            if (StartDate.Length == 10 && FinishDate.Length == 10 && UserNo >= 0)
            {

                byte[] mbuf = new byte[24];
                // The Encoding.Default bytes of the string are copied into a zeroed 24-byte
                // buffer, Length bytes in all.
                Array.Copy(System.Text.Encoding.Default.GetBytes(StartDate), mbuf, StartDate.Length);

                byte[] kbuf = new byte[24];
                Array.Copy(System.Text.Encoding.Default.GetBytes(FinishDate), kbuf, FinishDate.Length);

                byte[] zbuf = mbuf;

                // Each digit is its byte minus the code of '0'; four digits give the full year
                // here.
                startYear = (zbuf[0] - '0') * 1000 + (zbuf[1] - '0') * 100 + (zbuf[2] - '0') * 10 + (zbuf[3] - '0');

                startMonth = ((zbuf[5] - '0') * 10) + (zbuf[6] - '0');

                startDay = ((zbuf[8] - '0') * 10) + (zbuf[9] - '0');

                // Packs the date in the layout of the Ex setters, which the getters read: the year
                // less 2000 into 8 bits from bit 25, the month into 4 bits from bit 21 and the day
                // into 5 bits from 16, with the time left at 00:00:00. For example, 2024-03-15
                // gives 805306368+6291456+983040 = 812580864.
                dwStartTime = (((startYear - 2000) & 0xFF) << 25) | ((startMonth & 0x0F) << 21) | ((startDay & 0x1F) << 16);

                zbuf = kbuf;

                finishYear = (zbuf[0] - '0') * 1000 + (zbuf[1] - '0') * 100 + (zbuf[2] - '0') * 10 + (zbuf[3] - '0');

                finishMonth = ((zbuf[5] - '0') * 10) + (zbuf[6] - '0');

                finishDay = ((zbuf[8] - '0') * 10) + (zbuf[9] - '0');

                dwFinishTime = (((finishYear - 2000) & 0xFF) << 25) | ((finishMonth & 0x0F) << 21) | ((finishDay & 0x1F) << 16);

                // Slot 1 is passed one-based; Z_SetUserHoliday turns it into index 0.
                if (Z_SetUserHoliday(UserNo, dwStartTime, dwFinishTime, 1))
                {
                    m_LastError = 1;
                    return true;
                }
                else return false;
            }
            else
            {
                // 4 marks arguments rejected before any device traffic.
                m_LastError = 4;
                return false;
            }
        }

        /// <summary>
        /// Takes nineteen-character strings with two-digit fields at fixed offsets: year 2-3, month
        /// 5-6, day 8-9, hour 11-12, minute 14-15, second 17-18. The first two year digits are
        /// never read. The slot is one-based.
        /// </summary>
        public bool SetUserHolidayEx_Spa(int dwMachineNumber, int UserNo, string StartDate, string FinishDate, int HolidayIndex)
        {
            int startYear = 0, startMonth = 0, startDay = 0, startHour = 0, startMinute = 0, startSecond = 0;
            int finishYear = 0, finishMonth = 0, finishDay = 0, finishHour = 0, finishMinute = 0, finishSecond = 0;
            int dwStartTime = 0;
            int dwFinishTime = 0;

            // Slot must be 1..24, matching the 24 start entries Z_GetUserHoliday reads back.
            if ((StartDate.Length != 19) || (FinishDate.Length != 19) || (UserNo < 0) || (HolidayIndex > 24) || (HolidayIndex < 1))
            {
                m_LastError = 4;
                return false;
            }

            byte[] mbuf = new byte[24];
            Array.Copy(System.Text.Encoding.Default.GetBytes(StartDate), mbuf, StartDate.Length);

            byte[] kbuf = new byte[24];
            Array.Copy(System.Text.Encoding.Default.GetBytes(FinishDate), kbuf, FinishDate.Length);

            byte[] zbuf = mbuf;
            startYear = (zbuf[2] - '0') * 10 + (zbuf[3] - '0');
            startMonth = (zbuf[5] - '0') * 10 + (zbuf[6] - '0');
            startDay = (zbuf[8] - '0') * 10 + (zbuf[9] - '0');
            startHour = (zbuf[11] - '0') * 10 + (zbuf[12] - '0');
            startMinute = (zbuf[14] - '0') * 10 + (zbuf[15] - '0');
            startSecond = (zbuf[17] - '0') * 10 + (zbuf[18] - '0');

            zbuf = kbuf;
            finishYear = (zbuf[2] - '0') * 10 + (zbuf[3] - '0');
            finishMonth = (zbuf[5] - '0') * 10 + (zbuf[6] - '0');
            finishDay = (zbuf[8] - '0') * 10 + (zbuf[9] - '0');
            finishHour = (zbuf[11] - '0') * 10 + (zbuf[12] - '0');
            finishMinute = (zbuf[14] - '0') * 10 + (zbuf[15] - '0');
            finishSecond = (zbuf[17] - '0') * 10 + (zbuf[18] - '0');

            // Packs the year into 8 bits from bit 25, the month into 4 bits from bit 21, the day
            // into 5 bits from 16, the hour into 5 bits from 11, the minute into 6 bits from 5 and
            // the second into the low 5 bits. For example, year 24, month 5, day 6, 07:08:10 gives
            // 805306368+10485760+393216+14336+256+10 = 816199946.
            dwStartTime = ((startYear & 0xFF) << 25) | ((startMonth & 0x0F) << 21) | ((startDay & 0x1F) << 16) | ((startHour & 0x1F) << 11) | ((startMinute & 0x3F) << 5) | (startSecond & 0x1F);
            dwFinishTime = ((finishYear & 0xFF) << 25) | ((finishMonth & 0x0F) << 21) | ((finishDay & 0x1F) << 16) | ((finishHour & 0x1F) << 11) | ((finishMinute & 0x3F) << 5) | (finishSecond & 0x1F);

            // On failure, the helper's own m_LastError value is kept.
            if (Z_SetUserHoliday(UserNo, dwStartTime, dwFinishTime, HolidayIndex))
            {
                m_LastError = 1;
                return true;
            }
            else return false;
        }
        /// <summary>
        /// Same checks, parsing and packing as SetUserHolidayEx_Spa; only the branch order at the
        /// end differs.
        /// </summary>
        public bool SSR_SetUserHolidayEx_Spa(int dwMachineNumber, int UserNo, string StartDate, string FinishDate, int HolidayIndex)
        {
            int startYear = 0, startMonth = 0, startDay = 0, startHour = 0, startMinute = 0, startSecond = 0;
            int finishYear = 0, finishMonth = 0, finishDay = 0, finishHour = 0, finishMinute = 0, finishSecond = 0;
            int dwStartTime = 0;
            int dwFinishTime = 0;
            if ((StartDate.Length != 19) || (FinishDate.Length != 19) || (UserNo < 0) || (HolidayIndex > 24) || (HolidayIndex < 1))
            {
                m_LastError = 4;
                return false;
            }

            byte[] mbuf = new byte[24];
            Array.Copy(System.Text.Encoding.Default.GetBytes(StartDate), mbuf, StartDate.Length);

            byte[] kbuf = new byte[24];
            Array.Copy(System.Text.Encoding.Default.GetBytes(FinishDate), kbuf, FinishDate.Length);

            byte[] zbuf = mbuf;
            startYear = (zbuf[2] - '0') * 10 + (zbuf[3] - '0');
            startMonth = (zbuf[5] - '0') * 10 + (zbuf[6] - '0');
            startDay = (zbuf[8] - '0') * 10 + (zbuf[9] - '0');
            startHour = (zbuf[11] - '0') * 10 + (zbuf[12] - '0');
            startMinute = (zbuf[14] - '0') * 10 + (zbuf[15] - '0');
            startSecond = (zbuf[17] - '0') * 10 + (zbuf[18] - '0');

            zbuf = kbuf;
            finishYear = (zbuf[2] - '0') * 10 + (zbuf[3] - '0');
            finishMonth = (zbuf[5] - '0') * 10 + (zbuf[6] - '0');
            finishDay = (zbuf[8] - '0') * 10 + (zbuf[9] - '0');
            finishHour = (zbuf[11] - '0') * 10 + (zbuf[12] - '0');
            finishMinute = (zbuf[14] - '0') * 10 + (zbuf[15] - '0');
            finishSecond = (zbuf[17] - '0') * 10 + (zbuf[18] - '0');

            dwStartTime = ((startYear & 0xFF) << 25) | ((startMonth & 0x0F) << 21) | ((startDay & 0x1F) << 16) | ((startHour & 0x1F) << 11) | ((startMinute & 0x3F) << 5) | (startSecond & 0x1F);
            dwFinishTime = ((finishYear & 0xFF) << 25) | ((finishMonth & 0x0F) << 21) | ((finishDay & 0x1F) << 16) | ((finishHour & 0x1F) << 11) | ((finishMinute & 0x3F) << 5) | (finishSecond & 0x1F);

            if (!Z_SetUserHoliday(UserNo, dwStartTime, dwFinishTime, HolidayIndex))
            {
                return false;
            }
            m_LastError = 1;
            return true;
        }



        /// <summary>
        /// Shared by all setters. It requires an open connection, builds a TUserHoliday, serializes
        /// it with RawSerialize and sends it as command 1720. It succeeds only when commandType
        /// comes back as 2000.
        /// </summary>
        private bool Z_SetUserHoliday(int UserNo, int startTime, int endTime, int timeSegIndex)
        {
            ushort commandType = 1720;

            if (!Connected)
            {
                m_LastError = -1;
                return false;
            }
            TUserHoliday holidayInfo = new TUserHoliday();
            holidayInfo.PIN = UserNo;
            holidayInfo.Start = startTime;
            holidayInfo.Finish = endTime;
            // Callers pass one-based slots and the record stores them zero-based, so slot 1
            // becomes 0 and slot 24 becomes 23.
            holidayInfo.Index = timeSegIndex - 1;

            // datbuf is sized by the struct's marshalled size and receives exactly that many
            // serialized bytes; the same size is given to SendCmd.
            byte[] datbuf = new byte[System.Runtime.InteropServices.Marshal.SizeOf(holidayInfo)];
            byte[] bytBuf = RawSerialize(holidayInfo);
            Array.Copy(bytBuf, datbuf, System.Runtime.InteropServices.Marshal.SizeOf(holidayInfo));

            // commandType is passed by ref, and its value after the call is checked as the reply
            // code.
            myInterface.SendCmd(ref commandType, datbuf, System.Runtime.InteropServices.Marshal.SizeOf(holidayInfo), System.Runtime.InteropServices.Marshal.SizeOf(holidayInfo), WaitTimeForACommand);

            if (commandType != CMD_ACK_OK)
            {
                m_LastError = -2;
                return false;
            }

            m_LastError = 1;
            return true;
        }


        /// <summary>
        /// Returns the next slot of the list fetched by ReadUserHoliday_Spa as strings in
        /// yyyy-MM-dd HH:mm:ss form. Each successful call moves the shared HolidayIndex on by one.
        /// </summary>
        public bool GetUserHoliday_Spa(int dwMachineNumber, int UserNo, ref string StartDate, ref string FinishDate)
        {
            int StartTime = 0, EndTime = 0;
            if (UserNo < 0)
            {
                m_LastError = 4;
                return false;
            }
            if (!Z_GetUserHoliday(UserNo, ref StartTime, ref EndTime))
            {
                // Any helper failure, including no connection or the index passing 23, is reported
                // here as 0, replacing the helper's own code.
                m_LastError = 0;
                return false;
            }
            // A non-positive start or finish counts as an empty slot: both strings become empty
            // and the call still succeeds.
            if ((StartTime <= 0) || (EndTime <= 0))
            {
                StartDate = "";
                FinishDate = "";
                m_LastError = 1;
                return true;
            }

            {
                // Unpacks the Ex bit layout, adding 2000 to the year bits. For example, 816199946
                // >> 25 = 24, which gives year 2024, then month 5, day 6 and 07:08:10.
                int startYear = ((StartTime >> 25) & 0xFFFF) + 2000;

                int startMonth = (StartTime >> 21) & 0x0F;

                int startDay = (StartTime >> 16) & 0x1F;

                int startHour = (StartTime >> 11) & 0x1F;

                int startMinute = (StartTime >> 5) & 0x3F;

                int startSecond = StartTime & 0x1F;

                // D4 and D2 pad with zeros, so month 5 prints as 05 and the string is always
                // nineteen characters for these ranges.
                StartDate = string.Format("{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}",
                        startYear, startMonth, startDay, startHour, startMinute, startSecond);

                int endYear = ((EndTime >> 25) & 0xFFFF) + 2000;
                int endMonth = (EndTime >> 21) & 0x0F;
                int endDay = (EndTime >> 16) & 0x1F;
                int endHour = (EndTime >> 11) & 0x1F;
                int endMinute = (EndTime >> 5) & 0x3F;
                int endSecond = EndTime & 0x1F;

                FinishDate = string.Format("{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}",
                        endYear, endMonth, endDay, endHour, endMinute, endSecond);
            }
            m_LastError = 1;
            return true;
        }
        /// <summary>
        /// Same logic and error codes as GetUserHoliday_Spa, including the empty-slot case.
        /// </summary>
        public bool SSR_GetUserHoliday_Spa(int dwMachineNumber, int UserNo, ref string StartDate, ref string FinishDate)
        {
            int StartTime = 0, EndTime = 0;
            if (UserNo < 0)
            {
                m_LastError = 4;
                return false;
            }
            if (!Z_GetUserHoliday(UserNo, ref StartTime, ref EndTime))
            {
                m_LastError = 0;
                return false;
            }
            if ((StartTime <= 0) || (EndTime <= 0))
            {
                StartDate = "";
                FinishDate = "";
                m_LastError = 1;
                return true;
            }
            int startYear = ((StartTime >> 25) & 0xFFFF) + 2000;
            int startMonth = (StartTime >> 21) & 0x0F;
            int startDay = (StartTime >> 16) & 0x1F;
            int startHour = (StartTime >> 11) & 0x1F;
            int startMinute = (StartTime >> 5) & 0x3F;
            int startSecond = StartTime & 0x1F;

            StartDate = string.Format("{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}",
                    startYear, startMonth, startDay, startHour, startMinute, startSecond);

            int endYear = ((EndTime >> 25) & 0xFFFF) + 2000;
            int endMonth = (EndTime >> 21) & 0x0F;
            int endDay = (EndTime >> 16) & 0x1F;
            int endHour = (EndTime >> 11) & 0x1F;
            int endMinute = (EndTime >> 5) & 0x3F;
            int endSecond = EndTime & 0x1F;

            FinishDate = string.Format("{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}",
                    endYear, endMonth, endDay, endHour, endMinute, endSecond);
            m_LastError = 1;
            return true;
        }

        /// <summary>
        /// Asks the device (command 1721) for the user's holiday table and returns the start and
        /// finish of slot HolidayIndex. Once HolidayIndex exceeds 23, it rewinds it to 0 and fails,
        /// which ends a caller's loop over slots.
        /// </summary>
        private bool Z_GetUserHoliday(int UserNo, ref int StartTime, ref int EndTime)
        {
            TUserHolidayEx userholiday = new TUserHolidayEx();
            TUserHolidayEx_Aux userholiday_aux = new TUserHolidayEx_Aux();

            ushort commandType = 1721;
            // The reply area is the marshalled TUserHolidayEx size plus 2, plus another 190 bytes
            // added where the buffer is created and sent.
            int userholidaySize = System.Runtime.InteropServices.Marshal.SizeOf(userholiday) + 2;
            if (!Connected)
            {
                m_LastError = -1;
                return false;
            }
            if (HolidayIndex > 23)
            {
                m_LastError = 0;
                HolidayIndex = 0;
                return false;
            }
            // HolidayBuf is a shared field: the request goes out from it and the reply is read
            // back from it after SendCmd. Byte 0 holds only the low 8 bits of UserNo.
            HolidayBuf = new byte[userholidaySize + 190];
            HolidayBuf[0] = (byte)(UserNo);
            myInterface.SendCmd(ref commandType, HolidayBuf, userholidaySize + 190, userholidaySize + 190, WaitTimeForACommand);

            if (commandType != CMD_ACK_OK)
            {
                m_LastError = -2;
                return false;
            }

            // buf is a scratch record. Each 4-byte value is copied to the offset where
            // TUserHolidayEx_Aux holds it (4 for Start, 8 for Finish) and then deserialized.
            byte[] bytbuf = new byte[userholidaySize + 190];
            byte[] buf = bytbuf;

            int pos = 0;
            userholiday.PIN = HolidayBuf[0];
            buf[0] = HolidayBuf[0];
            // Offsets 4 to 99 hold 24 four-byte start values, filling slots 0..23. StartTime ends
            // as the value of slot HolidayIndex once the loop has filled that slot.
            for (int i = 4; i < 100; i += 4)
            {
                buf[4] = HolidayBuf[i];
                buf[5] = HolidayBuf[i + 1];
                buf[6] = HolidayBuf[i + 2];
                buf[7] = HolidayBuf[i + 3];

                userholiday_aux = (TUserHolidayEx_Aux)RawDeserialize(buf, 0, typeof(TUserHolidayEx_Aux));
                userholiday.Start[pos] = userholiday_aux.Start;
                StartTime = userholiday.Start[HolidayIndex];
                pos++;

            }

            pos = 0;
            // Finish values run from offset 100, one per finish slot, and are read the same
            // way. EndTime ends as slot HolidayIndex.
            for (int i = 100; i < userholidaySize + 190 && pos < userholiday.Finish.Length; i += 4)
            {
                buf[8] = HolidayBuf[i];
                buf[9] = HolidayBuf[i + 1];
                buf[10] = HolidayBuf[i + 2];
                buf[11] = HolidayBuf[i + 3];
                userholiday_aux = (TUserHolidayEx_Aux)RawDeserialize(buf, 0, typeof(TUserHolidayEx_Aux));
                userholiday.Finish[pos] = userholiday_aux.Finish;
                EndTime = userholiday.Finish[HolidayIndex];
                pos++;
            }

            // Advancing here makes the next Get call return the following slot.
            HolidayIndex = HolidayIndex + 1;
            m_LastError = 1;
            return true;
        }


        /// <summary>
        /// Must be called before the Get methods: it issues the read command and rewinds
        /// HolidayIndex to slot 0. Helper failures, including no connection, become m_LastError 0.
        /// </summary>
        public bool ReadUserHoliday_Spa(int dwMachineNumber, int UserNo)
        {
            if (UserNo < 0)
            {
                m_LastError = 4;
                return false;
            }
            if (Z_ReadUserHoliday(UserNo))
            {
                m_LastError = 1;
                return true;
            }
            else
            {
                m_LastError = 0;
                return false;
            }
        }
        /// <summary>
        /// Same behaviour and error codes as ReadUserHoliday_Spa.
        /// </summary>
        public bool SSR_ReadUserHoliday_Spa(int dwMachineNumber, int UserNo)
        {
            if (UserNo < 0)
            {
                m_LastError = 4;
                return false;
            }
            if (Z_ReadUserHoliday(UserNo))
            {
                m_LastError = 1;
                return true;
            }

            m_LastError = 0;
            return false;
        }

        /// <summary>
        /// Sends command 1721 for one user and, on a 2000 reply, resets the shared slot cursor; the
        /// reply data itself is not read here.
        /// </summary>
        private bool Z_ReadUserHoliday(int UserNo)
        {
            ushort commandType = 1721;

            if (!Connected)
            {
                m_LastError = -1;
                return false;
            }
            // The buffer length is the byte count of UserNo written as decimal text, so 5 gives
            // one byte and 123 gives three. Byte 0 then holds the number itself, not its text.
            HolidayBuf = new byte[Encoding.Default.GetBytes(UserNo.ToString()).Length];
            HolidayBuf[0] = (byte)UserNo;

            myInterface.SendCmd(ref commandType, HolidayBuf, (Encoding.Default.GetBytes(UserNo.ToString()).Length), Encoding.Default.GetBytes(UserNo.ToString()).Length, WaitTimeForACommand);

            if (commandType != CMD_ACK_OK)
            {
                m_LastError = -2;
                return false;
            }
            // Rewinds the shared cursor so the next Z_GetUserHoliday call reads slot 0.
            HolidayIndex = 0;

            m_LastError = 1;
            return true;
        }

        /// <summary>
        /// Passes slot value 0 to Z_DelUserHoliday unchanged; helper failures become m_LastError 0.
        /// </summary>
        public bool DeleteUserHoliday_Spa(int dwMachineNumber, int UserNo)
        {
            if (UserNo < 0)
            {
                m_LastError = 4;
                return false;
            }
            if (Z_DelUserHoliday(UserNo, 0))
            {
                m_LastError = 1;
                return true;
            }
            else
            {
                m_LastError = 0;
                return false;
            }
        }
        /// <summary>
        /// Identical to DeleteUserHoliday_Spa.
        /// </summary>
        public bool SSR_DeleteUserHoliday_Spa(int dwMachineNumber, int UserNo)
        {
            if (UserNo < 0)
            {
                m_LastError = 4;
                return false;
            }
            if (Z_DelUserHoliday(UserNo, 0))
            {
                m_LastError = 1;
                return true;
            }
            else
            {
                m_LastError = 0;
                return false;
            }
        }

        /// <summary>
        /// HolidayIndex is only checked to be non-negative. It is sent without the minus-one shift
        /// that Z_SetUserHoliday applies.
        /// </summary>
        public bool DeleteUserHolidayEx_Spa(int dwMachineNumber, int UserNo, int HolidayIndex)
        {
            if (UserNo < 0 || HolidayIndex < 0)
            {
                m_LastError = 4;
                return false;
            }
            if (!Z_DelUserHoliday(UserNo, HolidayIndex))
            {
                m_LastError = 0;
                return false;
            }
            m_LastError = 1;
            return true;
        }
        /// <summary>
        /// Identical to DeleteUserHolidayEx_Spa.
        /// </summary>
        public bool SSR_DeleteUserHolidayEx_Spa(int dwMachineNumber, int UserNo, int HolidayIndex)
        {
            if (UserNo < 0 || HolidayIndex < 0)
            {
                m_LastError = 4;
                return false;
            }
            if (!Z_DelUserHoliday(UserNo, HolidayIndex))
            {
                m_LastError = 0;
                return false;
            }
            m_LastError = 1;
            return true;
        }

        /// <summary>
        /// Sends command 1722 with an 8-byte payload, user first, then slot. Each value is cut to a
        /// byte and widened to a 4-byte int in BitConverter's host byte order. The wait is 4000
        /// longer than the usual WaitTimeForACommand.
        /// </summary>
        private bool Z_DelUserHoliday(int UserNo, int HolidayIndex)
        {
            ushort commandType = 1722;
            int[] buf = new int[2];
            byte[] bytBuf2 = new byte[8];
            int ret = 0;

            if (!Connected)
            {
                m_LastError = -1;
                return false;
            }
            buf[0] = (byte)UserNo;
            buf[1] = (byte)HolidayIndex;

            Array.Copy(BitConverter.GetBytes(buf[0]), 0, bytBuf2, 0, 4);
            Array.Copy(BitConverter.GetBytes(buf[1]), 0, bytBuf2, 4, 4);
            ret = myInterface.SendCmd(ref commandType, bytBuf2, 0, 8, 4000 + WaitTimeForACommand);
            // A 2001 reply together with SendCmd returning 2 is reported as 0; any other non-2000
            // reply is reported as -2. The public wrappers then overwrite both with 0.
            if (commandType == CMD_ACK_ERROR && ret == 2)
            {
                m_LastError = 0;
                return false;
            }
            if (commandType != CMD_ACK_OK)
            {

                m_LastError = -2;
                return false;
            }
            m_LastError = 1;
            return true;
        }
    }
}
