/*
 * Stand-in for a fingerprint time-attendance terminal: the older SDK calls the second device
 * settings screen sends beside those of the first. The holiday block (301 sets it, 300 reads it
 * by the holiday time-zone number at 0; never set, it reads as zeros after that number) and the
 * work codes by a 16-bit ID (82 with a TWORKCODE, 83 and 84 with the ID alone, 14 with selector 9
 * clears them), told from the TFT calls of Commands.WorkCodes.cs by their shorter requests. The
 * LCD text is the screen message (3000, cleared by 3038; Commands.cs).
 */
namespace TalneVo.StandIn
{
    public sealed partial class Commands
    {
        private void AddSettings2()
        {
            On(301, (s, d) => Keep(t.HolidayBlocks, I32(d, 0), d, 210));
            On(300, (s, d) => Done(Record(t.HolidayBlocks, I32(d, 0), 210)));
            // TWORKCODE (8 bytes): WORKID u16, WORKCODE u32@2, Reserver[2]@6.
            var set = table[82];
            On(82, (s, d) => d.Length == 8 ? Keep(t.PlainWorkCodes, U16(d, 0), d, 8) : set(s, d));
            var get = table[83];
            On(83, (s, d) => d.Length != 2 ? get(s, d) : t.PlainWorkCodes.TryGetValue(U16(d, 0), out byte[] code) ? Done(code) : Fail(2));
            var delete = table[84];
            On(84, (s, d) => d.Length != 2 ? delete(s, d) : t.PlainWorkCodes.Remove(U16(d, 0)) ? Done() : Fail(2));
            var clear = table[14];
            On(14, (s, d) =>
            {
                if (Byte(d, 0) == 0 || Byte(d, 0) == 9)
                    t.PlainWorkCodes.Clear();
                return clear(s, d);
            });
        }
    }
}
