/*
 * Stand-in for a fingerprint time-attendance terminal: the access-control commands (group D of
 * the SDK's command table). Groups' time zones, holiday flag and verify style (25, 26, TGroup),
 * time zones (27, 28), unlock combinations (29, 30, TUnlockComb), the door (31 opens it for a
 * number of seconds, 75 tells whether it is open) and the alarm (10030 turns it off, 10034
 * closes it; the console command "alarm" sets one off). A group or combination never written
 * reads as a blank one, a time zone never written as all zeros. The users' groups and own time
 * zones (21 to 24) are in Commands.Users.cs; the Wiegand format and the OT and CT time zones are
 * system options (11 and 12, Commands.cs).
 */
namespace TalneVo.StandIn
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public sealed partial class Commands
    {
        private void AddAccess()
        {
            // TGroup (8 bytes): ID, TZID u16[3]@1, VerifyStyle@7 (bit 7: holidays count).
            On(25, (s, d) => d.Length < 8 ? Fail(0) : Done(Record(t.Groups, d[0], 8)));
            On(26, (s, d) => Keep(t.Groups, Byte(d, 0), d, 8));
            // A time zone: its int32 index, then day by day start hour and minute, end hour and
            // minute (28 bytes).
            On(27, (s, d) => Done(t.TimeZones.TryGetValue(I32(d, 0), out byte[] zone) ? zone : new byte[28]));
            On(28, (s, d) => Keep(t.TimeZones, I32(d, 0), d.Skip(4).ToArray(), 28));
            // TUnlockComb (7 bytes): ID, GroupID[5]@1, MemberCount@6.
            On(29, (s, d) => d.Length < 7 ? Fail(0) : Done(Record(t.UnlockCombs, d[0], 7)));
            On(30, (s, d) => Keep(t.UnlockCombs, Byte(d, 0), d, 7));
            On(31, (s, d) =>
            {
                t.DoorOpenUntil = DateTime.Now.AddSeconds(I32(d, 0));
                return Done();
            });
            On(75, (s, d) => Done(new[] { (byte)(DateTime.Now < t.DoorOpenUntil ? 1 : 0) }));
            On(10030, (s, d) => AlarmOff());
            On(10034, (s, d) => AlarmOff());
        }

        // The record stored under the number, or a blank one that carries the number.
        private static byte[] Record(Dictionary<int, byte[]> store, int number, int size)
        {
            if (store.TryGetValue(number, out byte[] record))
                return record;
            byte[] blank = new byte[size];
            blank[0] = (byte)number;
            return blank;
        }

        private static Reply Keep(Dictionary<int, byte[]> store, int number, byte[] record, int size)
        {
            if (record.Length < size)
                return Fail(0);
            store[number] = record.Take(size).ToArray();
            return Done();
        }

        private Reply AlarmOff()
        {
            t.Alarm = 0;
            return Done();
        }
    }
}
