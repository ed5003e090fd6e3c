/*
 * Stand-in for a fingerprint time-attendance terminal: the log commands (group E of the SDK's
 * command table). Attendance records go out as SSR_TAttLog on the TFT model (the new ones of
 * 10007 as SSR_TAttLogEx, the work code as text), as TExtendAttLog on the black-and-white one
 * while ~ExtendFmt is 1 and packed 8-byte records otherwise; operation
 * records as POPLog, or TExtOPLog while ExtendOPLog is set; realtime records as TTFTRTLog or
 * TNewRTLog. Times are the SDK's packed times.
 */
namespace TalneVo.StandIn
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using TalleVik;

    public sealed partial class Commands
    {
        // Attendance records before this index have been confirmed read (10007 / 10008).
        private int confirmed;

        private void AddLogs()
        {
            On(13, (s, d) => Table(t.AttLogs.Select(AttRecordBytes)));
            On(10004, (s, d) => Table(t.AttLogs.Where(r => Within(r.Time, d, 0, 4)).Select(AttRecordBytes)));
            On(10007, (s, d) => Table(t.AttLogs.Skip(Math.Min(confirmed, t.AttLogs.Count)).Select(NewAttRecordBytes)));
            On(10008, (s, d) =>
            {
                confirmed = t.AttLogs.Count;
                return Done();
            });
            On(15, (s, d) => ClearLogs(() => t.Clear(1)));
            On(136, (s, d) => DeleteLogs(r => r.Time <= Time(d, 0)));
            On(10005, (s, d) => DeleteLogs(r => Within(r.Time, d, 0, 4)));
            On(10006, (s, d) => DeleteLogs(r => r.Time < Time(d, 0)));
            On(34, (s, d) => Table(t.OpLogs.Select(OpRecordBytes)));
            On(120, (s, d) => Byte(d, 0) == 4 ? Table(t.OpLogs.Select(OpRecordBytes)) : Fail(0));
            On(121, (s, d) => Byte(d, 0) == 4 ? Done() : Fail(0));
            On(33, (s, d) => ClearLogs(() => t.Clear(4)));
            // The realtime records queued for this session since its last read.
            On(90, (s, d) =>
            {
                byte[] body = Terminal.Join(s.TakeRealtime().Select(RealtimeBytes));
                return Done(Terminal.Join(new[] { BitConverter.GetBytes(body.Length), body }));
            });
        }

        private byte[] AttRecordBytes(AttRecord r)
        {
            uint time = Terminal.EncodeTime(r.Time);
            if (t.IsTft)
            {
                SSR_TAttLog log = new SSR_TAttLog { PIN = r.Pin, verified = r.Verify, time_second = time, status = r.Status, workcode = (uint)r.WorkCode, reserved = r.JobCosting() };
                byte[] id = Encoding.ASCII.GetBytes(r.Id);
                Array.Copy(id, log.PIN2, Math.Min(id.Length, 23));
                return Terminal.Bytes(log);
            }
            User u = t.FindPin(r.Pin) ?? new User { Pin = r.Pin, Id = r.Id };
            if (t.Option("~ExtendFmt") == "1")
                return Terminal.Bytes(new TExtendAttLog { PIN = (uint)t.Number(u), time_second = time, status = r.Status, verified = r.Verify, workcode = (uint)r.WorkCode });
            byte[] packed = new byte[8];
            BitConverter.GetBytes(r.Pin).CopyTo(packed, 0);
            packed[2] = (byte)((r.Verify & 3) << 3 | (r.Status & 7) << 5);
            BitConverter.GetBytes(time).CopyTo(packed, 4);
            return packed;
        }

        private static byte[] NewAttRecordBytes(AttRecord r)
        {
            SSR_TAttLogEx log = new SSR_TAttLogEx { verified = r.Verify, status = r.Status, time_second = (int)Terminal.EncodeTime(r.Time) };
            byte[] id = Encoding.ASCII.GetBytes(r.Id), workCode = Encoding.ASCII.GetBytes(r.WorkCode.ToString());
            Array.Copy(id, log.PIN2, Math.Min(id.Length, 23));
            Array.Copy(workCode, log.workcode, Math.Min(workCode.Length, 23));
            return Terminal.Bytes(log);
        }

        private byte[] OpRecordBytes(OpRecord r)
        {
            uint time = Terminal.EncodeTime(r.Time);
            if (int.TryParse(t.Option("ExtendOPLog"), out int extended) && extended > 0)
                return Terminal.Bytes(new TExtOPLog { Admin = r.Admin, OP = r.Op, time_second = time, User = r.Users[0] });
            POPLog log = new POPLog { Admin = r.Admin, OP = r.Op, time_second = time };
            r.Users.CopyTo(log.Users, 0);
            return Terminal.Bytes(log);
        }

        // [u16 event flag][payload], the payload cut or padded to the model's size.
        private byte[] RealtimeBytes(KeyValuePair<int, byte[]> e)
        {
            byte[] data = new byte[t.IsTft ? 36 : 30];
            Array.Copy(e.Value, data, Math.Min(data.Length, e.Value.Length));
            object log = t.IsTft ? (object)new TTFTRTLog { EventType = (ushort)e.Key, Data = data } : new TNewRTLog { EventType = (ushort)e.Key, Data = data };
            return Terminal.Bytes(log);
        }

        private Reply ClearLogs(Action clear)
        {
            clear();
            confirmed = 0;
            return Done();
        }

        private Reply DeleteLogs(Predicate<AttRecord> which)
        {
            t.AttLogs.RemoveAll(which);
            confirmed = Math.Min(confirmed, t.AttLogs.Count);
            return Done();
        }

        private static DateTime Time(byte[] d, int offset)
        {
            try
            {
                return Terminal.DecodeTime((uint)I32(d, offset));
            }
            catch (ArgumentException)
            {
                return DateTime.MaxValue;
            }
        }

        private static bool Within(DateTime time, byte[] d, int from, int to)
        {
            return time >= Time(d, from) && time <= Time(d, to);
        }
    }
}
