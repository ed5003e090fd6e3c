/*
 * Stand-in for a fingerprint time-attendance terminal: the camera's photos (Terminal.Photos.cs).
 * A list (3002) or delete (3003) request is the text "%05d" (flag * 10000 + device), then, for a
 * flag other than 0, the begin and end times ("yyyy-MM-dd HH:mm:ss"); flag 0 means every photo.
 * The list is the names, each ended by a new line; 3001 reads one photo by its name (with or
 * without ".jpg"); 2013 counts all photos (u32 flag 0), the pass photos (1) or the bad ones (2).
 */
namespace TalneVo.StandIn
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

    public sealed partial class Commands
    {
        private void AddPhotos()
        {
            On(3002, (s, d) => PhotosIn(d) is List<string> names && names.Count > 0 ? Done(string.Concat(names.Select(n => n + "\n"))) : Fail(0));
            On(3001, (s, d) =>
            {
                string name = User.Text(d, 0, d.Length);
                if (name.EndsWith(".jpg"))
                    name = name.Substring(0, name.Length - 4);
                return t.Photos.TryGetValue(name, out byte[] photo) ? Done(photo) : Fail(2);
            });
            On(3003, (s, d) =>
            {
                List<string> names = PhotosIn(d);
                if (names == null)
                    return Fail(0);
                names.ForEach(n => t.Photos.Remove(n));
                return Done();
            });
            On(2013, (s, d) => Done(BitConverter.GetBytes(t.Photos.Keys.Count(n => I32(d, 0) == 0 || n.Contains("-") == (I32(d, 0) == 1)))));
        }

        // The photos a list or delete request names; null when the request is not one.
        private List<string> PhotosIn(byte[] d)
        {
            string text = User.Text(d, 0, d.Length);
            if (text.Length < 5 || !int.TryParse(text.Substring(0, 5), out int head))
                return null;
            if (head / 10000 == 0)
                return t.Photos.Keys.ToList();
            if (text.Length < 43 || !(PhotoTime(text.Substring(5, 19), "yyyy-MM-dd HH:mm:ss") is DateTime from) || !(PhotoTime(text.Substring(24, 19), "yyyy-MM-dd HH:mm:ss") is DateTime to))
                return null;
            return t.Photos.Keys.Where(n => PhotoTime(n.Substring(0, 14), "yyyyMMddHHmmss") is DateTime at && at >= from && at <= to).ToList();
        }

        private static DateTime? PhotoTime(string text, string format)
        {
            return DateTime.TryParseExact(text, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime time) ? time : (DateTime?)null;
        }
    }
}
