/*
 * Stand-in for a fingerprint time-attendance terminal: bells, pictures and user photos. The bell
 * schedule is kept as the TBellInfo records the SDK sends, by bell ID; the advert pictures, the
 * wallpapers (themes) and the user photos as files by name. The roles and permissions are rows of
 * Tables (app_func, app_permission, func_permission, role). Commands.Pictures.cs answers their
 * commands.
 */
namespace TalneVo.StandIn
{
    using System.Collections.Generic;

    public sealed partial class Terminal
    {
        public readonly SortedDictionary<uint, byte[]> Bells = new SortedDictionary<uint, byte[]>();
        public readonly Dictionary<string, byte[]> Pictures = new Dictionary<string, byte[]>();
        public readonly Dictionary<string, byte[]> Wallpapers = new Dictionary<string, byte[]>();
        public readonly Dictionary<string, byte[]> UserPhotos = new Dictionary<string, byte[]>();
    }
}
