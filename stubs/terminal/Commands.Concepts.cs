/*
 * Stand-in for a fingerprint time-attendance terminal: the concepts (Terminal.Concepts.cs). 3022
 * sets them from the text "a#b#c" (NUL-ended), 3036 reads them back in that form and 3038 clears
 * them (and what it cleared before, Commands.cs). 3022 also reads a job-cost short key
 * (Commands.JobCosting.cs): its request is the key's number + 1 in four bytes, which no text of
 * concepts is.
 */
namespace TalneVo.StandIn
{
    using System.Linq;

    public sealed partial class Commands
    {
        private void AddConcepts()
        {
            var jobCostKey = table[3022];
            On(3022, (s, d) =>
            {
                if (d.Length == 4 && JobCostKey(d) != null)
                    return jobCostKey(s, d);
                t.Concepts.Clear();
                t.Concepts.AddRange(User.Text(d, 0, d.Length).Split('#'));
                return Done();
            });
            On(3036, (s, d) => Done(string.Join("#", t.Concepts)));
            var clear = table[3038];
            On(3038, (s, d) =>
            {
                t.Concepts.Clear();
                return clear(s, d);
            });
        }
    }
}
