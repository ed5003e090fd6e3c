/*
 * The TCP transport: the packets travel as frames (magic and length, then the packet) on one TCP
 * connection to the terminal's address and port. The protocol is in IMyInterface.cs.
 */
namespace TalleVik
{
    using System;
    using System.Net.Sockets;

    internal class commproTcp : CommproLink
    {
        private TcpClient client;

        public commproTcp() : base(1024 * 1024, 16384)
        {
        }

        // Connects within timeoutMs.
        protected override bool Open(string address, int portOrBaud, int timeoutMs)
        {
            client = new TcpClient();
            IAsyncResult pending = client.BeginConnect(Address(address), portOrBaud, null, null);
            if (!pending.AsyncWaitHandle.WaitOne(timeoutMs > 0 ? timeoutMs : DefaultTimeout))
            {
                return false;
            }
            client.EndConnect(pending);
            client.NoDelay = true;
            stream = client.GetStream();
            return true;
        }

        protected override void Shutdown()
        {
            if (client != null)
            {
                client.Close();
                client = null;
            }
        }
    }
}
