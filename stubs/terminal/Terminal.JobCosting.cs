/*
 * Stand-in for a fingerprint time-attendance terminal: the job-costing fields of an attendance
 * record. On a job-costing terminal the record's work code is the job code and the state the
 * job step (start, end, reception, ...); the TFT record (SSR_TAttLog) carries the rest in its
 * four reserved bytes: the terminal number, the units saved, the total units and the machine
 * number. A record without them has zeros there.
 */
namespace TalneVo.StandIn
{
    public sealed partial class AttRecord
    {
        public byte TerminalNumber;
        public byte UnitsSaved;
        public byte UnitsTotal;
        public byte MachineNumber;

        public byte[] JobCosting()
        {
            return new[] { TerminalNumber, UnitsSaved, UnitsTotal, MachineNumber };
        }
    }
}
