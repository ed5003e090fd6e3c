using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using TalleVik;
using Xunit;

public class TransportFramingTests
{
    private static readonly byte[] Magic = { 0x54, 0x56, 0x4C, 0x4B };

    // A reply packet for the given request, with its checksum made by the SDK's own in_chksum.
    private static byte[] Reply(CZKEUEMNetClass sdk, ushort code, byte[] request, bool spoil)
    {
        byte[] packet = new byte[8];
        BitConverter.GetBytes(code).CopyTo(packet, 0);
        BitConverter.GetBytes((ushort)77).CopyTo(packet, 4);
        Array.Copy(request, 6, packet, 6, 2);
        ushort sum = (ushort)Sdk.Call(sdk, "in_chksum", packet, packet.Length);
        BitConverter.GetBytes((ushort)(spoil ? sum + 1 : sum)).CopyTo(packet, 2);
        return packet;
    }

    private static void AssertConnectRequest(CZKEUEMNetClass sdk, byte[] packet)
    {
        Assert.Equal(8, packet.Length);
        Assert.Equal(1000, BitConverter.ToUInt16(packet, 0));
        ushort sum = BitConverter.ToUInt16(packet, 2);
        byte[] zeroed = (byte[])packet.Clone();
        zeroed[2] = zeroed[3] = 0;
        Assert.Equal(sum, (ushort)Sdk.Call(sdk, "in_chksum", zeroed, zeroed.Length));
    }

    [Fact]
    public void UdpPacketsCarryTheClassChecksumAndSpoiledRepliesAreDropped()
    {
        using (var peer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
        {
            var sdk = new CZKEUEMNetClass { ConnectionTimeOutMS = 3000 };
            int port = ((IPEndPoint)peer.Client.LocalEndPoint).Port;
            Task<bool> connect = Task.Run(() => sdk.Connect_Net("127.0.0.1", port));
            IPEndPoint from = null;
            byte[] request = peer.Receive(ref from);
            AssertConnectRequest(sdk, request);
            // A reply with a wrong checksum must be ignored, so the refusal after it decides.
            byte[] spoiled = Reply(sdk, 2000, request, true);
            peer.Send(spoiled, spoiled.Length, from);
            byte[] refusal = Reply(sdk, 2001, request, false);
            peer.Send(refusal, refusal.Length, from);
            Assert.False(connect.Result);
            int error = 0;
            sdk.GetLastError(ref error);
            Assert.Equal(-2, error);
        }
    }

    [Fact]
    public void TcpFramesStartWithTheMagicAndTheLength()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            var sdk = new CZKEUEMNetClass { ConnectionTimeOutMS = 3000 };
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Task<bool> connect = Task.Run(() => sdk.Connect_Net_Tcp("127.0.0.1", port));
            using (TcpClient client = listener.AcceptTcpClient())
            {
                NetworkStream stream = client.GetStream();
                byte[] prefix = new byte[8];
                Assert.Equal(8, stream.Read(prefix, 0, 8));
                Assert.Equal(Magic, prefix.Take(4).ToArray());
                Assert.Equal(8, BitConverter.ToInt32(prefix, 4));
                byte[] request = new byte[8];
                Assert.Equal(8, stream.Read(request, 0, 8));
                AssertConnectRequest(sdk, request);
                byte[] refusal = Reply(sdk, 2001, request, false);
                byte[] frame = Magic.Concat(BitConverter.GetBytes(refusal.Length)).Concat(refusal).ToArray();
                stream.Write(frame, 0, frame.Length);
                Assert.False(connect.Result);
            }
        }
        finally
        {
            listener.Stop();
        }
    }
}
