/*
 * Stand-in for a fingerprint time-attendance terminal: what the older SDK calls of the second
 * device settings screen keep. The holiday blocks (300, 301: a holiday time-zone number and 24
 * intervals) by that number, and the work codes by a 16-bit ID (82, 83, 84: TWORKCODE records),
 * apart from the TFT work codes of the table "workcode". Commands.Settings2.cs answers them.
 */
namespace TalneVo.StandIn
{
    using System.Collections.Generic;

    public sealed partial class Terminal
    {
        public readonly Dictionary<int, byte[]> HolidayBlocks = new Dictionary<int, byte[]>();
        public readonly Dictionary<int, byte[]> PlainWorkCodes = new Dictionary<int, byte[]>();
    }
}
