/*
 * The UDP transport: one packet per datagram, exchanged with the terminal's address and port
 * through a connected socket. Init with port 65535 instead opens a broadcast socket for the
 * device search (ZEMBPRO_BROADCAST): no handshake, SendCmd sends a single packet to that port and
 * EMBUDP_READ hands back the raw datagrams that answer it. The protocol is in IMyInterface.cs.
 */
namespace TalleVik
{
    using System;
    using System.Net;
    using System.Net.Sockets;

    internal class Commpro : CommproLink
    {
        private const int BroadcastPort = 65535;

        private UdpClient udp;
        // Where a broadcast search sends to; null while the link is a normal connection.
        private IPEndPoint broadcastTo;

        // 65472 data bytes and the header fit in one datagram.
        public Commpro() : base(65472, 16384)
        {
        }

        public override int Init(string address, int portOrBaud, ReadCallBack callback, int commKey, int connTimeoutMs)
        {
            if (portOrBaud != BroadcastPort)
                return base.Init(address, portOrBaud, callback, commKey, connTimeoutMs);
            Close();
            try
            {
                udp = new UdpClient(0);
                udp.EnableBroadcast = true;
                broadcastTo = new IPEndPoint(Address(address), BroadcastPort);
                return 1;
            }
            catch
            {
                Close();
                return -1;
            }
        }

        public override int SendCmd(ref ushort cmd, byte[] buffer, int replyCapacity, int requestLen, int timeoutMs)
        {
            if (broadcastTo == null)
                return base.SendCmd(ref cmd, buffer, replyCapacity, requestLen, timeoutMs);
            byte[] packet = Build(cmd, 0, 0, buffer, 0, Fit(requestLen, buffer));
            try
            {
                return udp.Send(packet, packet.Length, broadcastTo);
            }
            catch (SocketException)
            {
                return -1;
            }
        }

        public override int EMBUDP_READ(byte[] buffer, int bufferSize, int timeoutMs)
        {
            if (broadcastTo == null)
                return -1;
            try
            {
                udp.Client.ReceiveTimeout = timeoutMs > 0 ? timeoutMs : 1;
                IPEndPoint from = null;
                byte[] datagram = udp.Receive(ref from);
                int count = Math.Min(datagram.Length, Fit(bufferSize, buffer));
                Array.Copy(datagram, buffer, count);
                return count;
            }
            catch (SocketException)
            {
                return 0;
            }
        }

        protected override bool Open(string address, int portOrBaud, int timeoutMs)
        {
            udp = new UdpClient();
            udp.Connect(Address(address), portOrBaud);
            return true;
        }

        protected override void Shutdown()
        {
            broadcastTo = null;
            if (udp != null)
                udp.Close();
            udp = null;
        }

        protected override void SendPacket(byte[] packet)
        {
            udp.Send(packet, packet.Length);
        }

        protected override byte[] ReceivePacket()
        {
            IPEndPoint from = null;
            try
            {
                return udp.Receive(ref from);
            }
            catch (SocketException)
            {
                // An ICMP "port unreachable" for an earlier datagram lands here; only a closed
                // socket ends the link.
                if (!running)
                    throw;
                return null;
            }
        }
    }
}
