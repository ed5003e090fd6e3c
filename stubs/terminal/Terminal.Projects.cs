/*
 * Stand-in for a fingerprint time-attendance terminal: the job-costing data of firmware 6.60.
 * The projects (TPROJECT), job numbers (TJOBNUMBER), tasks (TTASK), the links of job numbers to
 * projects (TRELPROJECTJOBNUMBERS) and of tasks to job numbers (TRELJOBNUMBTASKS) are kept as the
 * records the SDK sends, in the order first stored, by the SDK's table id; and the fifteen
 * job-cost short keys, each its function (30 bytes) and custom name (30 bytes), all zero while
 * the key is not defined. Commands.JobCosting.cs answers their commands.
 */
namespace TalneVo.StandIn
{
    using System.Collections.Generic;
    using System.Linq;

    public sealed partial class Terminal
    {
        public const int Projects = 36;
        public const int Tasks = 37;
        public const int JobNumbers = 38;
        public const int JobNumberTasks = 39;
        public const int ProjectJobNumbers = 41;

        public readonly Dictionary<int, List<byte[]>> JobCosting = new[] { Projects, Tasks, JobNumbers, JobNumberTasks, ProjectJobNumbers }.ToDictionary(id => id, id => new List<byte[]>());
        public readonly byte[][] JobCostKeys = Enumerable.Range(0, 15).Select(i => new byte[60]).ToArray();
    }
}
