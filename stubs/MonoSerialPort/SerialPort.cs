// Stand-in for the outside library MonoSerialPort.Port (no registry serves it), with only the members
// Telveren's TransportLayer calls. Mono's System.IO.Ports.SerialPort cannot open a pseudo-terminal, so this
// opens the port's device file itself, sets its line (raw, baud rate, parity, stop bits) through termios in
// libc and reads through poll with ReadTimeout: it works on a real serial adapter and on a pty alike.
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace MonoSerialPort.Port
{
    public enum Parity { None, Odd, Even, Mark, Space }
    public enum StopBits { None, One, Two, OnePointFive }

    public class SerialPort : IDisposable
    {
        [StructLayout(LayoutKind.Sequential)] struct PollFd { public int fd; public short events, revents; }
        [DllImport("libc", SetLastError = true)] static extern int open(string path, int flags);
        [DllImport("libc")] static extern int close(int fd);
        [DllImport("libc", SetLastError = true)] static extern IntPtr read(int fd, byte[] buf, UIntPtr count);
        [DllImport("libc", SetLastError = true)] static extern IntPtr write(int fd, byte[] buf, UIntPtr count);
        [DllImport("libc", SetLastError = true)] static extern int poll([In, Out] PollFd[] fds, UIntPtr nfds, int timeout);
        [DllImport("libc")] static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] static extern int tcsetattr(int fd, int action, byte[] termios);
        [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] static extern int cfsetspeed(byte[] termios, uint speed);
        [DllImport("libc")] static extern int tcflush(int fd, int queue);

        const int O_RDWR = 2, O_NOCTTY = 0x100, CSTOPB = 0x40, CREAD = 0x80, PARENB = 0x100, PARODD = 0x200, CLOCAL = 0x800;
        int _fd = -1;
        readonly int _baudRate;
        readonly Parity _parity;
        readonly StopBits _stopBits;

        public SerialPort(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits, bool unused)
        {
            PortName = portName;
            _baudRate = baudRate;
            _parity = parity;
            _stopBits = stopBits;
            BaseStream = new PortStream(this);
        }

        public static string[] GetPortNames()
        {
            return new[] { "ttyS*", "ttyUSB*", "ttyACM*" }.SelectMany(p => Directory.GetFiles("/dev", p)).ToArray();
        }

        public string PortName { get; set; }
        public bool IsOpen { get { return _fd >= 0; } }
        public int ReadTimeout { get; set; } = -1;
        public Stream BaseStream { get; private set; }

        public void Open()
        {
            int fd = open(PortName, O_RDWR | O_NOCTTY);
            if (fd < 0)
                throw new IOException("Cannot open " + PortName + " (errno " + Marshal.GetLastWin32Error() + ")");
            // struct termios: c_iflag, c_oflag, c_cflag (offset 8), c_lflag, ...; the buffer is larger than it
            byte[] t = new byte[256];
            tcgetattr(fd, t);
            cfmakeraw(t);
            cfsetspeed(t, (uint)_baudRate);
            uint cflag = BitConverter.ToUInt32(t, 8) & ~(uint)(PARENB | PARODD | CSTOPB);
            if (_parity == Parity.Even || _parity == Parity.Odd)
                cflag |= PARENB | (_parity == Parity.Odd ? (uint)PARODD : 0);
            if (_stopBits == StopBits.Two)
                cflag |= CSTOPB;
            BitConverter.GetBytes(cflag | CREAD | CLOCAL).CopyTo(t, 8);
            tcsetattr(fd, 0, t);
            _fd = fd;
        }

        public void Close()
        {
            if (_fd >= 0)
                close(_fd);
            _fd = -1;
        }

        public void Dispose()
        {
            Close();
        }

        public void DiscardInBuffer() { tcflush(_fd, 0); }
        public void DiscardOutBuffer() { tcflush(_fd, 1); }

        public void Write(byte[] buffer, int offset, int count)
        {
            byte[] data = new byte[count];
            Array.Copy(buffer, offset, data, 0, count);
            for (int done = 0; done < count;)
            {
                byte[] rest = data.Skip(done).ToArray();
                long n = (long)write(_fd, rest, (UIntPtr)rest.Length);
                if (n < 0)
                    throw new IOException("Write on " + PortName + " failed (errno " + Marshal.GetLastWin32Error() + ")");
                done += (int)n;
            }
        }

        /// <summary>Waits up to ReadTimeout ms (-1: for ever) for data, then throws TimeoutException.</summary>
        public int Read(byte[] buffer, int offset, int count)
        {
            PollFd[] fds = { new PollFd { fd = _fd, events = 1 /*POLLIN*/ } };
            // An interrupted poll (-1, EINTR, e.g. by the runtime's signals) counts as a timeout too.
            if (poll(fds, (UIntPtr)1, ReadTimeout) <= 0)
                throw new TimeoutException();
            byte[] data = new byte[count];
            long n = (long)read(_fd, data, (UIntPtr)count);
            if (n <= 0)
                throw new IOException("Read on " + PortName + " failed (errno " + Marshal.GetLastWin32Error() + ")");
            Array.Copy(data, 0, buffer, offset, (int)n);
            return (int)n;
        }

        class PortStream : Stream
        {
            readonly SerialPort _port;
            public PortStream(SerialPort port) { _port = port; }
            public override bool CanRead => true;
            public override bool CanSeek => false;
            public override bool CanWrite => true;
            public override bool CanTimeout => true;
            public override int ReadTimeout { get => _port.ReadTimeout; set => _port.ReadTimeout = value; }
            public override long Length => throw new NotSupportedException();
            public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
            public override void Flush() { }
            public override int Read(byte[] buffer, int offset, int count) => _port.Read(buffer, offset, count);
            public override void Write(byte[] buffer, int offset, int count) => _port.Write(buffer, offset, count);
            public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
            public override void SetLength(long value) => throw new NotSupportedException();
        }
    }
}
