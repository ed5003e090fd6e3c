/*
 * Stand-in for a fingerprint time-attendance terminal: the commands. A table maps
 * each command number to its handler, which reads the request exactly as CZKEUEMNetClass builds
 * it and answers from the Terminal (Terminal.cs). This file has the dispatcher and the device
 * commands (group A of the SDK's command table); Commands.Users.cs has users and templates
 * (groups B and C), Commands.Logs.cs the logs (group E). A later feature adds its own
 * Add<Area>() file and one call in the constructor.
 *
 * Replies: 2000 with data, or 2001 with an optional u32 reason (1 no space, 2 not found,
 * 4 already exists); 2001 without data is "no data". Server.cs sends large replies in pieces.
 */
namespace TalneVo.StandIn
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    public struct Reply
    {
        public ushort Code;
        public byte[] Data;
        // Runs after the reply has been sent (restart, power off).
        public Action After;
    }

    public sealed partial class Commands
    {
        private readonly Terminal t;
        private readonly Dictionary<ushort, Func<Session, byte[], Reply>> table = new Dictionary<ushort, Func<Session, byte[], Reply>>();

        public Commands(Terminal terminal)
        {
            t = terminal;
            AddDevice();
            AddUsers();
            AddTemplates();
            AddLogs();
            AddSettings();
            AddWorkCodes();
            AddAccess();
            AddCards();
            AddJobCosting();
            AddMessages();
            AddPhotos();
            AddPictures();
            AddBalances();
        }

        // Answers one command; unknown commands get 2001.
        public Reply Handle(Session session, ushort command, byte[] data)
        {
            lock (t.Sync)
            {
                t.Received += data.Length + 8;
                Reply reply = table.TryGetValue(command, out var handler) ? handler(session, data) : Fail(0);
                t.Sent += (reply.Data?.Length ?? 0) + 8;
                return reply;
            }
        }

        private void On(ushort command, Func<Session, byte[], Reply> handler)
        {
            table[command] = handler;
        }

        private void AddDevice()
        {
            On(11, (s, d) =>
            {
                string name = User.Text(d, 0, d.Length);
                return name != "" && t.Options.ContainsKey(name) ? Done(name + "=" + t.Options[name]) : Fail(0);
            });
            On(12, (s, d) =>
            {
                string text = User.Text(d, 0, d.Length);
                // SetDeviceIP: the address after a form feed (which Text trims off).
                if (d.Length > 0 && d[0] == 12)
                    text = "IPAddress=" + text;
                int eq = text.IndexOf('=');
                if (eq <= 0)
                    return Fail(0);
                string name = text.Substring(0, eq);
                if (t.Option(name) != text.Substring(eq + 1))
                    t.AddOp(5, 0);
                t.Options[name] = text.Substring(eq + 1);
                return Done();
            });
            On(1100, (s, d) => Done(Terminal.Firmware));
            On(10019, (s, d) => Done(Terminal.Firmware));
            On(50, (s, d) => Done(Terminal.Join(t.Counters().Select(BitConverter.GetBytes))));
            On(2998, (s, d) => Done("DeviceStatus=" + (t.State != 0 ? 1 : 0) + "\nEnabled=" + (t.Enabled ? 1 : 0) + "\n"));
            On(1510, (s, d) => Done(Terminal.Join(new[] { BitConverter.GetBytes((int)t.Received), BitConverter.GetBytes((int)t.Sent) })));
            On(1511, (s, d) =>
            {
                t.Received = t.Sent = 0;
                return Done();
            });
            On(201, (s, d) => Done(BitConverter.GetBytes(Terminal.EncodeTime(t.Now))));
            On(202, (s, d) =>
            {
                if (d.Length < 4)
                    return Fail(0);
                t.SetClock(Terminal.DecodeTime(BitConverter.ToUInt32(d, 0)));
                return Done();
            });
            On(1002, (s, d) =>
            {
                t.Enable();
                s.Disabled = false;
                return Done();
            });
            On(1003, (s, d) =>
            {
                t.Disable(I32(d, 0));
                s.Disabled = true;
                return Done();
            });
            On(1004, (s, d) => new Reply { Code = 2000, Data = new byte[0], After = () => { lock (t.Sync) t.Restart(false); } });
            On(1005, (s, d) => new Reply { Code = 2000, Data = new byte[0], After = () => { lock (t.Sync) t.Restart(true); } });
            On(1013, (s, d) => Done());
            On(500, (s, d) =>
            {
                s.EventMask = I32(d, 0);
                return Done();
            });
            On(1020, (s, d) => d.Length >= 1 ? Done() : Fail(0));
            On(1017, (s, d) => d.Length >= 1 ? Done() : Fail(0));
            // QueryState takes the length of the reply as the state.
            On(64, (s, d) => Done(new byte[t.State]));
            On(3000, (s, d) =>
            {
                int length = I32(d, 0);
                if (length < 0 || length > 96 || d.Length < 4 + length)
                    return Fail(0);
                t.Records["3000:0"] = d.Skip(4).Take(length).ToArray();
                return Done();
            });
            On(3038, (s, d) =>
            {
                t.Records.Remove("3000:0");
                return Done();
            });
            On(3004, (s, d) =>
            {
                int from = I32(d, 0), to = I32(d, 4);
                foreach (User u in t.Users.Values.Where(u => t.Number(u) >= from && t.Number(u) <= to))
                    u.VerifyStyle = (byte)I32(d, 8);
                return Done();
            });
        }

        private static Reply Done(byte[] data = null)
        {
            return new Reply { Code = 2000, Data = data ?? new byte[0] };
        }

        // Text with its terminating NUL.
        private static Reply Done(string text)
        {
            return Done(Encoding.ASCII.GetBytes(text + "\0"));
        }

        private static Reply Fail(int reason)
        {
            return new Reply { Code = 2001, Data = reason == 0 ? new byte[0] : BitConverter.GetBytes(reason) };
        }

        // A table reply: its byte count as u32, then the records; 2001 when there are none.
        private static Reply Table(IEnumerable<byte[]> records)
        {
            byte[] body = Terminal.Join(records);
            return body.Length == 0 ? Fail(0) : Done(Terminal.Join(new[] { BitConverter.GetBytes(body.Length), body }));
        }

        private static int I32(byte[] d, int offset)
        {
            return offset + 4 <= d.Length ? BitConverter.ToInt32(d, offset) : 0;
        }

        private static int U16(byte[] d, int offset)
        {
            return offset + 2 <= d.Length ? BitConverter.ToUInt16(d, offset) : offset < d.Length ? d[offset] : 0;
        }

        private static int Byte(byte[] d, int offset)
        {
            return offset < d.Length ? d[offset] : 0;
        }
    }
}
