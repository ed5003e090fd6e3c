/*
 * Stand-in for a fingerprint time-attendance terminal: the job-costing commands (group I of the
 * SDK's command table), on the records of Terminal.Projects.cs. Whole tables are read with 40
 * (projects), 41 (job numbers), 42 (tasks), 43 (job numbers of projects) and 44 (tasks of job
 * numbers), and cleared with 14 and the table id; one record is got, set and deleted by its code
 * as digits (its codes, for a link), a set record replacing the one with the same codes. The
 * job-cost short keys are got, set, deleted and cleared with 3022 to 3025.
 */
namespace TalneVo.StandIn
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public sealed partial class Commands
    {
        private void AddJobCosting()
        {
            On(40, (s, d) => Table(t.JobCosting[Terminal.Projects]));
            On(41, (s, d) => Table(t.JobCosting[Terminal.JobNumbers]));
            On(42, (s, d) => Table(t.JobCosting[Terminal.Tasks]));
            On(43, (s, d) => Table(t.JobCosting[Terminal.ProjectJobNumbers]));
            On(44, (s, d) => Table(t.JobCosting[Terminal.JobNumberTasks]));
            // The codes (offset and length of each) in the get request, the delete request and
            // the record: TPROJECT Code[8]@2, TJOBNUMBER Code[12]@2, TTASK Code[5]@2,
            // TRELPROJECTJOBNUMBERS project[8]@2 and job number[12]@10, TRELJOBNUMBTASKS job
            // number[12]@2 and task[5]@14.
            Records(107, 108, 109, Terminal.Projects, 70, new[] { 1, 8 }, new[] { 0, 8 }, new[] { 2, 8 });
            Records(96, 97, 98, Terminal.JobNumbers, 78, new[] { 1, 12 }, new[] { 0, 12 }, new[] { 2, 12 });
            Records(93, 94, 95, Terminal.Tasks, 43, new[] { 1, 5 }, new[] { 0, 5 }, new[] { 2, 5 });
            Records(104, 105, 106, Terminal.ProjectJobNumbers, 22, new[] { 1, 8, 10, 12 }, new[] { 0, 8, 9, 12 }, new[] { 2, 8, 10, 12 });
            Records(101, 102, 103, Terminal.JobNumberTasks, 57, new[] { 1, 12, 14, 5 }, new[] { 1, 12, 14, 5 }, new[] { 2, 12, 14, 5 });
            var clear = table[14];
            On(14, (s, d) =>
            {
                if (!t.JobCosting.TryGetValue(Byte(d, 0), out var records))
                    return clear(s, d);
                records.Clear();
                return Done();
            });
            // Short keys by number + 1 (u32): the reply to 3022 is the function at 0 and the name
            // at 30, 3023 brings them at 4 and 34. (SSR_SetConceptInfo sends 3022 too, as text.)
            On(3022, (s, d) => JobCostKey(d) is byte[] key ? Done(key.ToArray()) : Fail(2));
            On(3023, (s, d) =>
            {
                byte[] key = JobCostKey(d);
                if (key == null || d.Length < 64)
                    return Fail(0);
                Array.Copy(d, 4, key, 0, 60);
                return Done();
            });
            On(3024, (s, d) =>
            {
                byte[] key = JobCostKey(d);
                if (key == null || key.All(b => b == 0))
                    return Fail(2);
                Array.Clear(key, 0, key.Length);
                return Done();
            });
            On(3025, (s, d) =>
            {
                foreach (byte[] key in t.JobCostKeys)
                    Array.Clear(key, 0, key.Length);
                return Done();
            });
        }

        private void Records(ushort get, ushort set, ushort delete, int tableId, int size, int[] getKey, int[] deleteKey, int[] recordKey)
        {
            List<byte[]> records = t.JobCosting[tableId];
            Func<string, byte[]> find = key => records.FirstOrDefault(r => Codes(r, recordKey) == key);
            On(get, (s, d) => find(Codes(d, getKey)) is byte[] record ? Done(record) : Fail(2));
            On(set, (s, d) =>
            {
                if (d.Length < size)
                    return Fail(0);
                byte[] record = d.Take(size).ToArray();
                int at = records.IndexOf(find(Codes(record, recordKey)));
                if (at < 0)
                    records.Add(record);
                else
                    records[at] = record;
                return Done();
            });
            On(delete, (s, d) => records.Remove(find(Codes(d, deleteKey))) ? Done() : Fail(2));
        }

        // The digits at each (offset, length), joined by "/".
        private static string Codes(byte[] d, int[] parts)
        {
            return string.Join("/", Enumerable.Range(0, parts.Length / 2).Select(i => User.Text(d, parts[2 * i], parts[2 * i + 1])));
        }

        private byte[] JobCostKey(byte[] d)
        {
            int number = I32(d, 0);
            return number >= 1 && number <= t.JobCostKeys.Length ? t.JobCostKeys[number - 1] : null;
        }
    }
}
