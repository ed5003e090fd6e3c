/*
 * Stand-in for a fingerprint time-attendance terminal: the short messages (Terminal.Photos.cs
 * keeps them). 70 stores a TSms or TSmsNew record under its ID (u16 at 1), 71 reads one and 72
 * deletes one (with its users' links), both by u16 ID; 73 links a user to a message and 74 takes
 * the link away, both a TUData (PIN u16, message ID u16); command 14 clears the messages and their
 * links (6) or the links (7).
 */
namespace TalneVo.StandIn
{
    using System.Linq;

    public sealed partial class Commands
    {
        private void AddMessages()
        {
            On(70, (s, d) =>
            {
                if (d.Length < 11)
                    return Fail(0);
                t.Messages[U16(d, 1)] = d.ToArray();
                return Done();
            });
            On(71, (s, d) => t.Messages.TryGetValue(U16(d, 0), out byte[] sms) ? Done(sms.ToArray()) : Fail(2));
            On(72, (s, d) =>
            {
                if (!t.Messages.Remove(U16(d, 0)))
                    return Fail(2);
                ClearLinks("73/" + U16(d, 0) + ":");
                return Done();
            });
            On(73, (s, d) =>
            {
                if (t.FindPin(U16(d, 0)) == null || !t.Messages.ContainsKey(U16(d, 2)))
                    return Fail(2);
                t.Records["73/" + U16(d, 2) + ":" + U16(d, 0)] = d.Take(4).ToArray();
                return Done();
            });
            On(74, (s, d) => t.Records.Remove("73/" + U16(d, 2) + ":" + U16(d, 0)) ? Done() : Fail(2));
            var clear = table[14];
            On(14, (s, d) =>
            {
                if (Byte(d, 0) != 6 && Byte(d, 0) != 7)
                    return clear(s, d);
                if (Byte(d, 0) == 6)
                    t.Messages.Clear();
                ClearLinks("73/");
                return Done();
            });
        }

        // Takes away the user links whose key starts so.
        private void ClearLinks(string prefix)
        {
            t.Records.Keys.Where(k => k.StartsWith(prefix)).ToList().ForEach(k => t.Records.Remove(k));
        }
    }
}
