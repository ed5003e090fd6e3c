/*
 * The serial transport: the same frames as TCP on a serial port, 8 data bits, no parity, one stop
 * bit. The address is the port name (COM3 on Windows; a device path such as /dev/ttyS0, a pseudo
 * terminal such as /dev/pts/3 or a link to one under Mono; a bare number N means COMN) and
 * portOrBaud the baud rate. The protocol is in IMyInterface.cs.
 */
namespace TalleVik
{
    using System;
    using System.IO;
    using System.IO.Ports;
    using System.Linq;
    using System.Runtime.InteropServices;

    internal class commproCom : CommproLink
    {
        private const int O_RDWR = 2;
        private const int O_NOCTTY = 0x100;
        private const short POLLIN = 1;
        private const int EINTR = 4;

        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int open(string path, int flags);
        [DllImport("libc", SetLastError = true)]
        private static extern int close(int fd);
        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr write(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc", SetLastError = true)]
        private static extern int poll([In, Out] PollFd[] fds, uint count, int timeoutMs);
        [DllImport("libc")]
        private static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")]
        private static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")]
        private static extern int tcsetattr(int fd, int when, byte[] termios);

        private SerialPort port;
        // A pseudo terminal opened directly (see Open); -1 otherwise.
        private int fd = -1;

        public commproCom() : base(1024 * 1024, 1024)
        {
        }

        protected override bool Open(string address, int portOrBaud, int timeoutMs)
        {
            // The main window passes the bare port number (3 for COM3). Under Mono COM3 is a file
            // name in the working directory, where a link to the device stands for the port.
            if (address.Trim() != "" && address.Trim().All(char.IsDigit))
                address = "COM" + address.Trim();
            port = new SerialPort(address.Trim(), portOrBaud, Parity.None, 8, StopBits.One);
            // Reads wake up this often, so that Close is noticed.
            port.ReadTimeout = 200;
            port.WriteTimeout = timeoutMs > 0 ? timeoutMs : DefaultTimeout;
            try
            {
                port.Open();
                stream = port.BaseStream;
                return true;
            }
            catch (IOException)
            {
                // Under Mono, SerialPort.Open sets the DTR line, which a pseudo terminal has not
                // got, and fails. Such a device is opened through the C library and set raw.
                port = null;
                if (Environment.OSVersion.Platform != PlatformID.Unix)
                    throw;
            }
            fd = open(address.Trim(), O_RDWR | O_NOCTTY);
            if (fd < 0)
                return false;
            byte[] termios = new byte[256];
            if (tcgetattr(fd, termios) == 0)
            {
                cfmakeraw(termios);
                tcsetattr(fd, 0, termios);
            }
            return true;
        }

        protected override void Shutdown()
        {
            if (port != null)
                port.Close();
            if (fd >= 0)
                close(fd);
            port = null;
            fd = -1;
        }

        protected override void WriteBytes(byte[] bytes)
        {
            if (fd < 0)
            {
                base.WriteBytes(bytes);
                return;
            }
            while (bytes.Length > 0)
            {
                int written = (int)write(fd, bytes, (IntPtr)bytes.Length);
                if (written < 0 && Marshal.GetLastWin32Error() != EINTR)
                    throw new IOException("write failed");
                if (written > 0)
                {
                    byte[] rest = new byte[bytes.Length - written];
                    Array.Copy(bytes, written, rest, 0, rest.Length);
                    bytes = rest;
                }
            }
        }

        protected override int ReadBytes(byte[] buffer, int offset, int count)
        {
            if (fd < 0)
            {
                return base.ReadBytes(buffer, offset, count);
            }
            PollFd[] wait = { new PollFd { fd = fd, events = POLLIN } };
            if (poll(wait, 1, 200) <= 0)
                throw new TimeoutException();
            byte[] bytes = new byte[count];
            int got = (int)read(fd, bytes, (IntPtr)count);
            if (got < 0 && Marshal.GetLastWin32Error() == EINTR)
                throw new TimeoutException();
            if (got > 0)
                Array.Copy(bytes, 0, buffer, offset, got);
            return got;
        }
    }
}
