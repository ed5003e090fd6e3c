/*
 * The transport below CZKEUEMNetClass, which drives it through its field myInterface. Commpro
 * carries the packets over UDP, commproTcp over TCP and commproCom over a serial port. All three
 * derive from CommproLink, which holds the packet format, the request/reply matching, the bulk
 * transfers and the realtime events, so only the carriage of a packet differs between them.
 *
 * WIRE PROTOCOL (a terminal stand-in must speak exactly this)
 *
 * Packet: an 8-byte header of four u16 little-endian fields, then the data.
 *   [0] command   the request code, or in a reply the reply code
 *   [2] checksum  16-bit ones'-complement sum over the whole packet, read as little-endian words
 *                 (an odd last byte adds as a low byte), with this field zero, then complemented:
 *                 the algorithm of in_chksum in CZKEUEMNetClass.RealtimeCallback.cs
 *   [4] session   the session id from the terminal's reply to CONNECT; 0 before that
 *   [6] reply no  the client adds one for every request (the first is 1; it wraps to 0 after
 *                 65535); a reply carries the number of the request it answers
 *   [8] data      0 or more bytes, at most 64 MiB
 * A packet with a wrong checksum, shorter than 8 bytes or answering no pending request is dropped.
 * Nothing is sent again: a request without a reply within its timeout fails.
 *
 * Carriage:
 *   UDP     one packet per datagram, to and from the terminal's address and port.
 *   TCP     each packet is preceded by an 8-byte prefix: the magic bytes 54 56 4C 4B ("TVLK")
 *           and the packet length (header included) as u32 little-endian.
 *   serial  exactly the TCP frames. A reader that does not find the magic skips one byte and
 *           looks again, so it finds the next frame after noise.
 *
 * Connecting (Init):
 *   1000 CONNECT     no data. The reply 2000 carries the session id in its header. A terminal
 *                    with a comm key set answers 2005 (UNAUTH) instead, with the session id it
 *                    assigned.
 *   1102 AUTH        sent after 2005 in that session: u32 LE (comm key XOR session id). The
 *                    reply 2000 means accepted; any other reply means refused.
 *   Init returns 0 when connected, -1 when the link cannot be opened or no answer comes within
 *   the connect timeout, -2 when the terminal refuses. The link is closed on failure.
 *   1001 (disconnect) is sent by CZKEUEMNetClass.Disconnect through SendCmd. Close sends nothing.
 *
 * Replies: 2000 ACK_OK; 2001 ACK_ERROR (also "not found / no data"); other codes such as 4981 or
 * 4994 pass through to the caller. Any reply other than 2000 may start its data with a u32 LE
 * reason: 1 = no space, 2 = not found, 4 = already exists.
 *
 * SendCmd(ref cmd, buffer, replyCapacity, requestLen, timeout) sends cmd with buffer[0..requestLen)
 * and waits for the reply, whose code goes back in cmd. For 2000 the reply data is copied into
 * buffer from 0, at most min(replyCapacity, buffer.Length) bytes, and the result is the number
 * of bytes copied, or 1 when none were. For any other code nothing is copied and the result is
 * the reason, or 0 when the reply has fewer than 4 data bytes. When no reply comes the result is
 * -1 and cmd keeps the request code (no request code is 2000).
 *
 * Bulk read (ZEMBPRO_READDATA, READDATA2, READDATA_FIX, READDB, READDATA_PICE_BY_PICE): the request
 * (command + data) is answered either directly, by 2000 + all the data or by an error reply, or by
 *   1500 PREPARE_DATA  u32 LE total size
 * after which the client fetches the bytes in order with
 *   1504 READ_BUFFER   [u32 LE offset][u32 LE length], length <= block size; each answered by
 *                      2000 + 1 to length bytes from that offset
 * and ends with
 *   1502 FREE_DATA     no data; answered 2000 (not checked).
 * The client fetches no more than the caller's buffer holds. The bytes land in the buffer from
 * 0, the result is their count and cmd gets 2000. An error reply gives 0 bytes and its code in
 * cmd. The read of the table dump (READDATA_FIX) and READDB send command 7 with a 1-byte selector.
 *
 * Bulk send (ZEMBPRO_SENDDATA, and ZEMBPRO_SENDCMDDATA before its command):
 *   1500 PREPARE_DATA  u32 LE total size, answered 2000
 *   1501 DATA          the next piece of the bytes, answered 2000; repeated until all are sent
 * The terminal keeps the uploaded bytes for the session; the command that follows (110, 76, or
 * the command of ZEMBPRO_SENDCMDDATA) uses them. DATA pieces are 16384 bytes on UDP and TCP and
 * 1024 on serial; READ_BUFFER asks for at most the caller's block size, and at most 65472 on UDP.
 *
 * Realtime events: at any time, also while no request is pending, the terminal may send
 *   500 EVENT  the event flag (1, 2, 4, ..., 600, 32768) in the session field, reply number 0,
 *              the event payload as data
 * which the client does not answer. The client calls ReadCallBack(flag, payload length, whole
 * packet), so the payload starts at index 8. Events reach the callback one after another, in
 * order: on the UI thread when Init ran on a thread with a Windows Forms message loop (so they
 * wait while that thread is busy), otherwise on thread-pool threads.
 *
 * UDP broadcast search: Commpro.Init with port 65535 opens a broadcast socket and returns 1 with no
 * handshake. SendCmd then sends one packet (session 0, reply number 0) to address:65535 and
 * returns the number of bytes sent, and EMBUDP_READ returns the raw datagrams that come back to
 * that socket (their length, 0 on timeout).
 */
namespace TalleVik
{
    using System;
    using System.IO;
    using System.Net;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    // Receives a realtime event: the event flag, the payload length and the whole packet.
    public delegate int ReadCallBack(int ihand, int eventtype, byte[] readbuffer);

    public interface IMyInterface
    {
        int Init(string address, int portOrBaud, ReadCallBack callback, int commKey, int connTimeoutMs);
        int Close();
        int SendCmd(ref ushort cmd, byte[] buffer, int replyCapacity, int requestLen, int timeoutMs);
        int ZEMBPRO_READDATA(ref ushort cmd, byte[] buffer, int bufferSize, int requestLen, int blockSize, int timeoutMs);
        int ZEMBPRO_READDATA2(ref ushort cmd, byte[] buffer, int bufferSize, int requestLen, int blockSize, int timeoutMs);
        int ZEMBPRO_READDATA_FIX(ref ushort cmd, byte[] buffer, ref byte[] auxBuffer, int bufferSize, int mode, int blockSize, int timeoutMs);
        int ZEMBPRO_READDB(int table, int blockSize, byte[] buffer, int bufferSize);
        int ZEMBPRO_SENDCMDDATA(ref ushort cmd, byte[] data, int dataLen, byte[] param, int paramLen, int timeoutMs);
        bool ZEMBPRO_SENDDATA(byte[] data, int dataLen, int timeoutMs);
        int READDATA_PICE_BY_PICE(ref ushort cmd, byte[] request, int requestLen, byte[] buffer, int bufferSize, bool flag, int maxSize, ref int totalSize);
        int EMBUDP_READ(byte[] buffer, int bufferSize, int timeoutMs);
    }

    // The protocol shared by the three transports. A transport opens and closes its link and, for
    // UDP, carries single packets; TCP and serial use the framed byte stream below.
    internal abstract class CommproLink : IMyInterface
    {
        private const ushort CMD_CONNECT = 1000;
        private const ushort CMD_AUTH = 1102;
        private const ushort CMD_EVENT = 500;
        private const ushort CMD_PREPARE_DATA = 1500;
        private const ushort CMD_DATA = 1501;
        private const ushort CMD_FREE_DATA = 1502;
        private const ushort CMD_READ_BUFFER = 1504;
        private const ushort CMD_ACK_OK = 2000;
        private const ushort CMD_ACK_UNAUTH = 2005;
        protected const int DefaultTimeout = 8000;
        private const int MaxPacket = 64 * 1024 * 1024 + 8;
        private static readonly byte[] Magic = { 0x54, 0x56, 0x4C, 0x4B };

        // The byte stream of a TCP or serial link.
        protected Stream stream;
        protected volatile bool running;

        private readonly int maxBlock;
        private readonly int sendBlock;
        private readonly object sync = new object();
        private readonly object replyLock = new object();
        private ReadCallBack callback;
        private SynchronizationContext uiContext;
        // Without a UI thread, each event runs on the thread pool after the one before it.
        private Task lastEvent = Task.FromResult(0);
        private Thread receiver;
        private ushort session;
        private ushort replyNo;
        private int waitingFor = -1;
        private byte[] reply;
        private bool linkUp;

        // maxBlock is the most data one packet may carry, sendBlock the piece size for uploads
        // and for reads that name no block size.
        protected CommproLink(int maxBlock, int sendBlock)
        {
            this.maxBlock = maxBlock;
            this.sendBlock = sendBlock;
        }

        // Opens the socket or port; false or an exception when it cannot.
        protected abstract bool Open(string address, int portOrBaud, int timeoutMs);

        // Closes the socket or port, which also ends a read that is waiting on it.
        protected abstract void Shutdown();

        public virtual int Init(string address, int portOrBaud, ReadCallBack callback, int commKey, int connTimeoutMs)
        {
            Close();
            this.callback = callback;
            uiContext = SynchronizationContext.Current as WindowsFormsSynchronizationContext;
            session = 0;
            replyNo = 0;
            try
            {
                if (!Open(address, portOrBaud, connTimeoutMs))
                    return Fail(-1);
            }
            catch
            {
                return Fail(-1);
            }
            running = true;
            linkUp = true;
            receiver = new Thread(ReceiveLoop);
            receiver.IsBackground = true;
            receiver.Start();
            byte[] answer = Exchange(CMD_CONNECT, null, 0, 0, connTimeoutMs);
            if (answer != null && U16(answer, 0) == CMD_ACK_UNAUTH)
            {
                session = U16(answer, 4);
                answer = Exchange(CMD_AUTH, BitConverter.GetBytes((uint)commKey ^ session), 0, 4, connTimeoutMs);
            }
            if (answer == null)
                return Fail(-1);
            if (U16(answer, 0) != CMD_ACK_OK)
                return Fail(-2);
            session = U16(answer, 4);
            return 0;
        }

        public int Close()
        {
            running = false;
            try
            {
                Shutdown();
            }
            catch
            {
            }
            lock (replyLock)
            {
                linkUp = false;
                Monitor.PulseAll(replyLock);
            }
            if (receiver != null && receiver != Thread.CurrentThread)
                receiver.Join(2000);
            receiver = null;
            stream = null;
            return 0;
        }

        public virtual int SendCmd(ref ushort cmd, byte[] buffer, int replyCapacity, int requestLen, int timeoutMs)
        {
            byte[] answer = Exchange(cmd, buffer, 0, Fit(requestLen, buffer), timeoutMs);
            if (answer == null)
                return -1;
            cmd = U16(answer, 0);
            if (cmd != CMD_ACK_OK)
                return Reason(answer);
            int count = Math.Min(answer.Length - 8, Fit(replyCapacity, buffer));
            if (count <= 0)
                return 1;
            Array.Copy(answer, 8, buffer, 0, count);
            return count;
        }

        public int ZEMBPRO_READDATA(ref ushort cmd, byte[] buffer, int bufferSize, int requestLen, int blockSize, int timeoutMs)
        {
            int total = 0;
            return ReadBulk(ref cmd, buffer, Fit(requestLen, buffer), buffer, Fit(bufferSize, buffer), blockSize, timeoutMs, ref total);
        }

        public int ZEMBPRO_READDATA2(ref ushort cmd, byte[] buffer, int bufferSize, int requestLen, int blockSize, int timeoutMs)
        {
            return ZEMBPRO_READDATA(ref cmd, buffer, bufferSize, requestLen, blockSize, timeoutMs);
        }

        // The selector is already in buffer[0]. The terminal answers in the standard layout, so
        // auxBuffer (an alternate layout the caller falls back on) stays as it is; mode is unused.
        public int ZEMBPRO_READDATA_FIX(ref ushort cmd, byte[] buffer, ref byte[] auxBuffer, int bufferSize, int mode, int blockSize, int timeoutMs)
        {
            return ZEMBPRO_READDATA(ref cmd, buffer, bufferSize, 1, blockSize, timeoutMs);
        }

        // Reads a table dump: command 7 with the table number as a 1-byte selector.
        public int ZEMBPRO_READDB(int table, int blockSize, byte[] buffer, int bufferSize)
        {
            if (buffer == null || buffer.Length == 0)
                return 0;
            ushort cmd = 7;
            buffer[0] = (byte)table;
            return ZEMBPRO_READDATA(ref cmd, buffer, bufferSize, 1, blockSize, DefaultTimeout);
        }

        // Reads at most maxSize bytes; totalSize gets the size the terminal announced. flag is
        // unused.
        public int READDATA_PICE_BY_PICE(ref ushort cmd, byte[] request, int requestLen, byte[] buffer, int bufferSize, bool flag, int maxSize, ref int totalSize)
        {
            int capacity = Fit(bufferSize, buffer);
            if (maxSize > 0)
                capacity = Math.Min(capacity, maxSize);
            return ReadBulk(ref cmd, request, Fit(requestLen, request), buffer, capacity, sendBlock, DefaultTimeout, ref totalSize);
        }

        public bool ZEMBPRO_SENDDATA(byte[] data, int dataLen, int timeoutMs)
        {
            byte[] answer = Upload(data, Fit(dataLen, data), timeoutMs);
            return answer != null && U16(answer, 0) == CMD_ACK_OK;
        }

        // Uploads data, then sends cmd with param; the result is that of SendCmd. A refused upload
        // gives its reply code and reason in the same way, an unanswered one -1.
        public int ZEMBPRO_SENDCMDDATA(ref ushort cmd, byte[] data, int dataLen, byte[] param, int paramLen, int timeoutMs)
        {
            lock (sync)
            {
                byte[] answer = Upload(data, Fit(dataLen, data), timeoutMs);
                if (answer == null)
                    return -1;
                if (U16(answer, 0) == CMD_ACK_OK)
                    return SendCmd(ref cmd, param, 0, paramLen, timeoutMs);
                cmd = U16(answer, 0);
                return Reason(answer);
            }
        }

        // Only the UDP broadcast search reads raw datagrams.
        public virtual int EMBUDP_READ(byte[] buffer, int bufferSize, int timeoutMs)
        {
            return -1;
        }

        // Sends one packet. The default writes a frame: magic, length, packet.
        protected virtual void SendPacket(byte[] packet)
        {
            byte[] frame = new byte[8 + packet.Length];
            Array.Copy(Magic, frame, 4);
            Array.Copy(BitConverter.GetBytes(packet.Length), 0, frame, 4, 4);
            Array.Copy(packet, 0, frame, 8, packet.Length);
            WriteBytes(frame);
        }

        // Waits for the next packet; null for something to skip. It throws when the link is gone.
        // The default reads a frame, skipping bytes until it finds the magic.
        protected virtual byte[] ReceivePacket()
        {
            byte[] prefix = new byte[8];
            ReadExact(prefix, 0, 8);
            while (prefix[0] != Magic[0] || prefix[1] != Magic[1] || prefix[2] != Magic[2] || prefix[3] != Magic[3])
            {
                Array.Copy(prefix, 1, prefix, 0, 7);
                ReadExact(prefix, 7, 1);
            }
            int length = BitConverter.ToInt32(prefix, 4);
            if (length < 8 || length > MaxPacket)
                return null;
            byte[] packet = new byte[length];
            ReadExact(packet, 0, length);
            return packet;
        }

        // Writes bytes to the byte stream, and reads some (0 at its end) or throws TimeoutException.
        protected virtual void WriteBytes(byte[] bytes)
        {
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }

        protected virtual int ReadBytes(byte[] buffer, int offset, int count)
        {
            return stream.Read(buffer, offset, count);
        }

        private void ReadExact(byte[] buffer, int offset, int count)
        {
            while (count > 0)
            {
                int read;
                try
                {
                    read = ReadBytes(buffer, offset, count);
                }
                catch (TimeoutException)
                {
                    // A serial port times out now and then, so that a closing link is noticed.
                    if (!running)
                        throw;
                    continue;
                }
                if (read <= 0)
                    throw new EndOfStreamException();
                offset += read;
                count -= read;
            }
        }

        // Sends one request and waits for the packet that answers it; null when none comes in time.
        private byte[] Exchange(ushort command, byte[] data, int offset, int length, int timeoutMs)
        {
            lock (sync)
            {
                byte[] packet;
                lock (replyLock)
                {
                    if (!linkUp)
                        return null;
                    replyNo++;
                    waitingFor = replyNo;
                    reply = null;
                    packet = Build(command, session, replyNo, data, offset, length);
                }
                // Callers pass 0 or an overflowed product now and then; those get the default.
                DateTime deadline = DateTime.UtcNow.AddMilliseconds(timeoutMs > 0 ? timeoutMs : DefaultTimeout);
                bool sent = true;
                try
                {
                    SendPacket(packet);
                }
                catch
                {
                    sent = false;
                }
                lock (replyLock)
                {
                    while (sent && reply == null && linkUp)
                    {
                        double left = (deadline - DateTime.UtcNow).TotalMilliseconds;
                        if (left <= 0)
                            break;
                        Monitor.Wait(replyLock, (int)Math.Min(left + 1, int.MaxValue));
                    }
                    byte[] answer = reply;
                    reply = null;
                    waitingFor = -1;
                    return answer;
                }
            }
        }

        // Sends a request and collects its data, directly or in pieces after PREPARE_DATA.
        private int ReadBulk(ref ushort cmd, byte[] request, int requestLen, byte[] buffer, int capacity, int blockSize, int timeoutMs, ref int totalSize)
        {
            lock (sync)
            {
                byte[] answer = Exchange(cmd, request, 0, requestLen, timeoutMs);
                if (answer == null)
                    return 0;
                if (U16(answer, 0) != CMD_PREPARE_DATA)
                {
                    cmd = U16(answer, 0);
                    if (cmd != CMD_ACK_OK)
                        return 0;
                    totalSize = answer.Length - 8;
                    int count = Math.Min(totalSize, capacity);
                    if (count > 0)
                        Array.Copy(answer, 8, buffer, 0, count);
                    return count;
                }
                totalSize = answer.Length >= 12 ? BitConverter.ToInt32(answer, 8) : 0;
                int wanted = Math.Max(0, Math.Min(totalSize, capacity));
                blockSize = Math.Min(blockSize > 0 ? blockSize : sendBlock, maxBlock);
                int done = 0;
                byte[] piece = new byte[8];
                while (done < wanted)
                {
                    Array.Copy(BitConverter.GetBytes(done), 0, piece, 0, 4);
                    Array.Copy(BitConverter.GetBytes(Math.Min(blockSize, wanted - done)), 0, piece, 4, 4);
                    answer = Exchange(CMD_READ_BUFFER, piece, 0, 8, timeoutMs);
                    if (answer == null || U16(answer, 0) != CMD_ACK_OK || answer.Length == 8)
                        break;
                    int count = Math.Min(answer.Length - 8, wanted - done);
                    Array.Copy(answer, 8, buffer, done, count);
                    done += count;
                }
                Exchange(CMD_FREE_DATA, null, 0, 0, timeoutMs);
                if (done < wanted)
                {
                    // A piece failed: the caller gets its error code, or keeps its own on a timeout.
                    if (answer != null && U16(answer, 0) != CMD_ACK_OK)
                        cmd = U16(answer, 0);
                    return 0;
                }
                cmd = CMD_ACK_OK;
                return done;
            }
        }

        // Uploads data[0..length) and returns the last reply: 2000 after the last piece, the reply
        // that refused a step, or null when one went unanswered.
        private byte[] Upload(byte[] data, int length, int timeoutMs)
        {
            lock (sync)
            {
                byte[] answer = Exchange(CMD_PREPARE_DATA, BitConverter.GetBytes(length), 0, 4, timeoutMs);
                for (int done = 0; done < length && answer != null && U16(answer, 0) == CMD_ACK_OK; done += sendBlock)
                    answer = Exchange(CMD_DATA, data, done, Math.Min(sendBlock, length - done), timeoutMs);
                return answer;
            }
        }

        // Hands replies to the waiting request and events to the callback until the link closes.
        private void ReceiveLoop()
        {
            try
            {
                while (running)
                {
                    byte[] packet = ReceivePacket();
                    if (packet == null || packet.Length < 8 || Checksum(packet) != U16(packet, 2))
                        continue;
                    if (U16(packet, 0) == CMD_EVENT)
                    {
                        if (uiContext != null)
                            PostEvent(packet);
                        else
                            lastEvent = lastEvent.ContinueWith(done => RaiseEvent(packet), TaskScheduler.Default);
                        continue;
                    }
                    lock (replyLock)
                    {
                        if (U16(packet, 6) == waitingFor && reply == null)
                        {
                            reply = packet;
                            Monitor.PulseAll(replyLock);
                        }
                    }
                }
            }
            catch
            {
                // The socket or port was closed, or the other side went away.
            }
            lock (replyLock)
            {
                linkUp = false;
                Monitor.PulseAll(replyLock);
            }
        }

        private void PostEvent(byte[] packet)
        {
            try
            {
                uiContext.Post(RaiseEvent, packet);
            }
            catch
            {
                // The message loop of that thread has ended.
            }
        }

        private void RaiseEvent(object state)
        {
            byte[] packet = (byte[])state;
            ReadCallBack target = callback;
            if (!running || target == null)
                return;
            try
            {
                target(U16(packet, 4), packet.Length - 8, packet);
            }
            catch
            {
                // A fault in one event handler must not stop the events that follow.
            }
        }

        private int Fail(int result)
        {
            Close();
            return result;
        }

        // The number of bytes of buffer that a caller's length may cover.
        protected static int Fit(int length, byte[] buffer)
        {
            if (buffer == null || length <= 0)
                return 0;
            return Math.Min(length, buffer.Length);
        }

        protected static IPAddress Address(string address)
        {
            IPAddress ip;
            if (IPAddress.TryParse(address.Trim(), out ip))
                return ip;
            return Dns.GetHostAddresses(address.Trim())[0];
        }

        protected static byte[] Build(ushort command, ushort sessionId, ushort number, byte[] data, int offset, int length)
        {
            byte[] packet = new byte[8 + length];
            Array.Copy(BitConverter.GetBytes(command), 0, packet, 0, 2);
            Array.Copy(BitConverter.GetBytes(sessionId), 0, packet, 4, 2);
            Array.Copy(BitConverter.GetBytes(number), 0, packet, 6, 2);
            if (length > 0)
                Array.Copy(data, offset, packet, 8, length);
            Array.Copy(BitConverter.GetBytes(Checksum(packet)), 0, packet, 2, 2);
            return packet;
        }

        // The checksum of a packet, taken with its checksum field counted as zero.
        private static ushort Checksum(byte[] packet)
        {
            ulong sum = 0;
            for (int i = 0; i + 1 < packet.Length; i += 2)
            {
                if (i != 2)
                    sum += BitConverter.ToUInt16(packet, i);
            }
            if ((packet.Length & 1) != 0)
                sum += packet[packet.Length - 1];
            while ((sum >> 16) != 0)
                sum = (sum & 0xFFFF) + (sum >> 16);
            return (ushort)~sum;
        }

        // The reason at the start of an error reply's data, or 0 without one.
        private static int Reason(byte[] answer)
        {
            return answer.Length >= 12 ? BitConverter.ToInt32(answer, 8) : 0;
        }

        private static ushort U16(byte[] packet, int offset)
        {
            return BitConverter.ToUInt16(packet, offset);
        }
    }
}
