/*
 * Stand-in for a fingerprint time-attendance terminal: the concepts (SSR_SetConceptInfo), the
 * list of texts the terminal offers, in order.
 */
namespace TalneVo.StandIn
{
    using System.Collections.Generic;

    public sealed partial class Terminal
    {
        public readonly List<string> Concepts = new List<string>();
    }
}
