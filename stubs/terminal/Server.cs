/*
 * Stand-in for a fingerprint time-attendance terminal: the wire side. It listens on
 * one port for UDP datagrams and TCP connections (a serial link reaches the TCP port through a
 * pseudo terminal, e.g. socat, since it carries the same frames) and speaks the terminal's side
 * of the protocol described at the top of src/TalleVik/IMyInterface.cs: sessions (CONNECT,
 * the comm key, disconnect), the checksum, TCP frames, large replies fetched in pieces, uploads
 * kept for the command that follows them, and realtime events (command 500) pushed to the
 * sessions that registered for them. Commands*.cs answers the commands; Terminal.cs keeps the
 * state. An optional UDP search port answers the SDK's broadcast device search.
 */
namespace TalneVo.StandIn
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;

    // One client's session, from CONNECT to disconnect.
    public sealed class Session
    {
        public readonly ushort Id;
        public readonly object Owner;
        public int EventMask;
        public bool Authenticated;
        // This session disabled the terminal; it is enabled again when the session ends.
        public bool Disabled;
        // A large reply that the client fetches with READ_BUFFER.
        internal byte[] Pending;
        internal Action<byte[]> Send;
        private MemoryStream upload;
        private readonly Queue<KeyValuePair<int, byte[]>> realtime = new Queue<KeyValuePair<int, byte[]>>();

        internal Session(ushort id, object owner, Action<byte[]> send)
        {
            Id = id;
            Owner = owner;
            Send = send;
        }

        // The bytes uploaded since the last command that used them.
        public byte[] TakeUpload()
        {
            byte[] data = upload?.ToArray() ?? new byte[0];
            upload = null;
            return data;
        }

        internal void StartUpload()
        {
            upload = new MemoryStream();
        }

        internal bool Append(byte[] data)
        {
            upload?.Write(data, 0, data.Length);
            return upload != null;
        }

        // The realtime events since the last read (command 90), at most 64.
        public List<KeyValuePair<int, byte[]>> TakeRealtime()
        {
            lock (realtime)
            {
                var events = realtime.ToList();
                realtime.Clear();
                return events;
            }
        }

        internal void Queue(int flag, byte[] payload)
        {
            lock (realtime)
            {
                if (realtime.Count == 64)
                    realtime.Dequeue();
                realtime.Enqueue(new KeyValuePair<int, byte[]>(flag, payload));
            }
        }
    }

    public sealed class TerminalServer : IDisposable
    {
        private const ushort Connect = 1000, Exit = 1001, Auth = 1102, Event = 500;
        private const ushort Prepare = 1500, Data = 1501, Free = 1502, ReadBuffer = 1504;
        private const ushort Ok = 2000, Error = 2001, Unauth = 2005;
        // Replies longer than this go out in pieces (PREPARE_DATA, READ_BUFFER).
        private const int DirectLimit = 4096;
        private static readonly byte[] Magic = Encoding.ASCII.GetBytes("TVLK");

        public readonly Terminal Terminal;
        private readonly Commands commands;
        private readonly Dictionary<ushort, Session> sessions = new Dictionary<ushort, Session>();
        private readonly Random random = new Random();
        private UdpClient udp;
        private UdpClient search;
        private TcpListener tcp;
        private volatile bool running;

        public TerminalServer(Terminal terminal)
        {
            Terminal = terminal;
            commands = new Commands(terminal);
            terminal.EventRaised += Broadcast;
            terminal.SessionsEnded += () => EndSessions(s => true);
        }

        public int Port { get; private set; }

        // Listens on 127.0.0.1:port for UDP and TCP (port 0: a free one, see Port) and, unless
        // searchPort is 0, for the device search; a search port in use is skipped.
        public void Start(int port, int searchPort)
        {
            for (int tries = 0; udp == null; tries++)
            {
                tcp = new TcpListener(IPAddress.Loopback, port);
                tcp.Start();
                Port = ((IPEndPoint)tcp.LocalEndpoint).Port;
                try
                {
                    udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, Port));
                }
                catch (SocketException)
                {
                    tcp.Stop();
                    if (port != 0 || tries == 20)
                        throw;
                }
            }
            try
            {
                if (searchPort != 0)
                    search = new UdpClient(new IPEndPoint(IPAddress.Loopback, searchPort));
            }
            catch (SocketException)
            {
                search = null;
            }
            running = true;
            Run(UdpLoop);
            Run(TcpLoop);
            if (search != null)
                Run(SearchLoop);
        }

        public void Dispose()
        {
            running = false;
            udp?.Close();
            search?.Close();
            tcp?.Stop();
            EndSessions(s => true);
        }

        private static void Run(ThreadStart loop)
        {
            new Thread(loop) { IsBackground = true }.Start();
        }

        private void UdpLoop()
        {
            while (running)
            {
                try
                {
                    IPEndPoint from = null;
                    byte[] packet = udp.Receive(ref from);
                    Handle(packet, udp, p => udp.Send(p, p.Length, from));
                }
                catch (SocketException)
                {
                    // A client that went away (ICMP port unreachable), or the socket was closed.
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
            }
        }

        private void TcpLoop()
        {
            while (running)
            {
                TcpClient client;
                try
                {
                    client = tcp.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                Run(() => Serve(client));
            }
        }

        // One TCP connection (or a serial link bridged to it): frames in, frames out.
        private void Serve(TcpClient client)
        {
            NetworkStream stream = client.GetStream();
            Action<byte[]> send = packet =>
            {
                byte[] frame = Magic.Concat(BitConverter.GetBytes(packet.Length)).Concat(packet).ToArray();
                lock (stream)
                    stream.Write(frame, 0, frame.Length);
            };
            try
            {
                byte[] prefix = new byte[8];
                while (running)
                {
                    ReadExact(stream, prefix, 0, 8);
                    while (!prefix.Take(4).SequenceEqual(Magic))
                    {
                        Array.Copy(prefix, 1, prefix, 0, 7);
                        ReadExact(stream, prefix, 7, 1);
                    }
                    int length = BitConverter.ToInt32(prefix, 4);
                    if (length < 8 || length > 64 * 1024 * 1024 + 8)
                        continue;
                    byte[] packet = new byte[length];
                    ReadExact(stream, packet, 0, length);
                    Handle(packet, client, send);
                }
            }
            catch (Exception)
            {
                // The client closed the connection.
            }
            EndSessions(s => s.Owner == client);
            client.Close();
        }

        private static void ReadExact(Stream stream, byte[] buffer, int offset, int count)
        {
            while (count > 0)
            {
                int read = stream.Read(buffer, offset, count);
                if (read <= 0)
                    throw new EndOfStreamException();
                offset += read;
                count -= read;
            }
        }

        // Answers the SDK's broadcast search ("X" in a CONNECT packet) with "X" + the fields
        // MAC/IP/name/serial number/device number.
        private void SearchLoop()
        {
            while (running)
            {
                try
                {
                    IPEndPoint from = null;
                    byte[] packet = search.Receive(ref from);
                    if (packet.Length < 9 || BitConverter.ToUInt16(packet, 0) != Connect || packet[8] != 'X' || Terminal.PoweredOff)
                        continue;
                    string answer;
                    lock (Terminal.Sync)
                        answer = "X" + string.Join("/", new[] { "~MAC", "IPAddress", "~DeviceName", "~SerialNumber", "DeviceID" }.Select(Terminal.Option));
                    byte[] reply = Encoding.ASCII.GetBytes(answer);
                    search.Send(reply, reply.Length, from);
                }
                catch (SocketException)
                {
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
            }
        }

        private void Handle(byte[] packet, object owner, Action<byte[]> send)
        {
            if (packet.Length < 8 || Checksum(packet) != BitConverter.ToUInt16(packet, 2) || Terminal.PoweredOff)
                return;
            ushort command = BitConverter.ToUInt16(packet, 0), id = BitConverter.ToUInt16(packet, 4), number = BitConverter.ToUInt16(packet, 6);
            byte[] data = packet.Skip(8).ToArray();
            Session s;
            if (command == Connect)
            {
                s = Open(owner, send);
                send(Build(s.Authenticated ? Ok : Unauth, s.Id, number, null));
                return;
            }
            lock (sessions)
            {
                if (sessions.TryGetValue(id, out s) && s.Owner == owner)
                    s.Send = send;
                else
                    s = null;
            }
            if (s == null || (!s.Authenticated && command != Auth))
            {
                send(Build(Unauth, id, number, null));
                return;
            }
            Reply reply = Answer(s, command, data);
            send(Build(reply.Code, id, number, reply.Data));
            reply.After?.Invoke();
        }

        private Reply Answer(Session s, ushort command, byte[] data)
        {
            Reply ok = new Reply { Code = Ok, Data = new byte[0] };
            Reply error = new Reply { Code = Error, Data = new byte[0] };
            switch (command)
            {
                case Auth:
                    int key;
                    lock (Terminal.Sync)
                        key = Terminal.CommKey;
                    s.Authenticated = data.Length >= 4 && (BitConverter.ToUInt32(data, 0) ^ s.Id) == (uint)key;
                    return s.Authenticated ? ok : error;
                case Exit:
                    EndSessions(x => x == s);
                    return ok;
                case Prepare:
                    s.StartUpload();
                    return ok;
                case Data:
                    return s.Append(data) ? ok : error;
                case ReadBuffer:
                    int offset = data.Length >= 8 ? BitConverter.ToInt32(data, 0) : -1, count = data.Length >= 8 ? BitConverter.ToInt32(data, 4) : 0;
                    if (s.Pending == null || offset < 0 || offset >= s.Pending.Length || count <= 0)
                        return error;
                    return new Reply { Code = Ok, Data = s.Pending.Skip(offset).Take(count).ToArray() };
                case Free:
                    s.Pending = null;
                    return ok;
            }
            Reply reply = commands.Handle(s, command, data);
            if (reply.Code == Ok && reply.Data.Length > DirectLimit)
            {
                s.Pending = reply.Data;
                return new Reply { Code = Prepare, Data = BitConverter.GetBytes(reply.Data.Length), After = reply.After };
            }
            return reply;
        }

        private Session Open(object owner, Action<byte[]> send)
        {
            int key;
            lock (Terminal.Sync)
                key = Terminal.CommKey;
            lock (sessions)
            {
                ushort id;
                do
                    id = (ushort)random.Next(1, 65536);
                while (sessions.ContainsKey(id));
                Session s = new Session(id, owner, send) { Authenticated = key == 0 };
                sessions[id] = s;
                return s;
            }
        }

        // Ends sessions; one that disabled the terminal enables it again.
        private void EndSessions(Func<Session, bool> which)
        {
            List<Session> ended;
            lock (sessions)
            {
                ended = sessions.Values.Where(which).ToList();
                foreach (Session s in ended)
                    sessions.Remove(s.Id);
            }
            if (ended.Any(s => s.Disabled))
            {
                lock (Terminal.Sync)
                    Terminal.Enable();
            }
        }

        // Queues the event for every session's realtime log and sends it to the sessions whose
        // mask has its flag (600, not a bit, goes to every registered session).
        private void Broadcast(int flag, byte[] payload)
        {
            List<Session> all;
            lock (sessions)
                all = sessions.Values.ToList();
            foreach (Session s in all)
            {
                s.Queue(flag, payload);
                if ((s.EventMask & flag) != 0 || (flag == 600 && s.EventMask != 0))
                {
                    try
                    {
                        s.Send(Build(Event, (ushort)flag, 0, payload));
                    }
                    catch (Exception)
                    {
                        // The client has gone; its session ends with its connection.
                    }
                }
            }
        }

        private static byte[] Build(ushort command, ushort session, ushort number, byte[] data)
        {
            data = data ?? new byte[0];
            byte[] packet = new byte[8 + data.Length];
            BitConverter.GetBytes(command).CopyTo(packet, 0);
            BitConverter.GetBytes(session).CopyTo(packet, 4);
            BitConverter.GetBytes(number).CopyTo(packet, 6);
            data.CopyTo(packet, 8);
            BitConverter.GetBytes(Checksum(packet)).CopyTo(packet, 2);
            return packet;
        }

        // The ones'-complement sum of the packet's little-endian words, its checksum field as 0.
        private static ushort Checksum(byte[] packet)
        {
            ulong sum = 0;
            for (int i = 0; i + 1 < packet.Length; i += 2)
                sum += i == 2 ? 0u : BitConverter.ToUInt16(packet, i);
            if ((packet.Length & 1) != 0)
                sum += packet[packet.Length - 1];
            while ((sum >> 16) != 0)
                sum = (sum & 0xFFFF) + (sum >> 16);
            return (ushort)~sum;
        }
    }
}
