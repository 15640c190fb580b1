// Stand-in for System.IO.Ports.SerialPort, compiled only into the Mono build: Mono's own port never
// raises DataReceived on Linux, throws from the ReceivedBytesThreshold setter and cannot open a
// pseudo-terminal, so Form1 could not exchange a byte. It holds just the members that Form1 calls.
// It opens the port's device file, reads it on a background thread and raises DataReceived on
// another one whenever at least ReceivedBytesThreshold bytes wait, as the Windows port does.
// Parity, StopBits, SerialData and the event's delegate stay Mono's.
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;

namespace System.IO.Ports
{
    public class SerialPort : IDisposable
    {
        private const int O_RDWR = 2, O_NOCTTY = 0x100;
        private const short POLLIN = 1;

        private readonly string portName;
        private readonly object gate = new object();
        private readonly Queue<byte> received = new Queue<byte>();
        private int handle = -1;
        private int threshold = 1;
        private volatile bool isOpen;
        private Thread reader;

        // The line settings mean nothing to a pseudo-terminal, so only the name is kept.
        public SerialPort(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits)
        {
            this.portName = portName;
        }

        public event SerialDataReceivedEventHandler DataReceived;

        public int ReceivedBytesThreshold
        {
            get { return threshold; }
            set
            {
                lock (gate)
                {
                    threshold = value;
                    Monitor.PulseAll(gate);
                }
            }
        }

        /// <summary>Milliseconds ReadByte and Read wait for a byte; -1, the default, waits for ever.</summary>
        public int ReadTimeout { get; set; } = -1;

        public int BytesToRead
        {
            get { lock (gate) return received.Count; }
        }

        public static string[] GetPortNames()
        {
            return new[] { "ttyS*", "ttyUSB*", "ttyACM*" }
                .SelectMany(pattern => Directory.GetFiles("/dev", pattern)).ToArray();
        }

        public void Open()
        {
            handle = open(portName, O_RDWR | O_NOCTTY);
            if (handle < 0)
                throw new IOException(String.Format("The port '{0}' cannot be opened (errno {1}).", portName, Marshal.GetLastWin32Error()));
            isOpen = true;
            reader = new Thread(ReadLoop) { IsBackground = true, Name = "SerialPort reader" };
            reader.Start();
            new Thread(DispatchLoop) { IsBackground = true, Name = "SerialPort events" }.Start();
        }

        public void Close()
        {
            if (!isOpen) return;
            lock (gate)
            {
                isOpen = false;
                Monitor.PulseAll(gate);
            }
            reader.Join();
            close(handle);
            handle = -1;
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>Waits until a byte comes; throws once the port is closed or ReadTimeout passes.</summary>
        public int ReadByte()
        {
            lock (gate)
            {
                WaitForData();
                return received.Dequeue();
            }
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            lock (gate)
            {
                WaitForData();
                int n = Math.Min(count, received.Count);
                for (int i = 0; i < n; i++) buffer[offset + i] = received.Dequeue();
                return n;
            }
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            if (!isOpen) throw new InvalidOperationException("The port is closed.");
            byte[] rest = new byte[count];
            Array.Copy(buffer, offset, rest, 0, count);
            while (rest.Length > 0)
            {
                int n = write(handle, rest, (IntPtr)rest.Length);
                // The other end is gone, as when the device is pulled out.
                if (n < 0) throw new IOException(String.Format("Writing to '{0}' failed (errno {1}).", portName, Marshal.GetLastWin32Error()));
                rest = rest.Skip(n).ToArray();
            }
        }

        private void WaitForData()
        {
            var watch = Stopwatch.StartNew();
            while (received.Count == 0)
            {
                if (!isOpen) throw new InvalidOperationException("The port is closed.");
                if (ReadTimeout < 0) Monitor.Wait(gate);
                else if (watch.ElapsedMilliseconds >= ReadTimeout || !Monitor.Wait(gate, ReadTimeout - (int)watch.ElapsedMilliseconds))
                    throw new TimeoutException("The operation has timed out.");
            }
        }

        private void ReadLoop()
        {
            var buffer = new byte[256];
            var poller = new PollFd { fd = handle, events = POLLIN };
            while (isOpen)
            {
                poller.revents = 0;
                if (poll(ref poller, (UIntPtr)1, 100) <= 0) continue;
                int n = read(handle, buffer, (IntPtr)buffer.Length);
                // A read error or end of file means the other end has hung up; the next write fails.
                if (n <= 0) return;
                lock (gate)
                {
                    for (int i = 0; i < n; i++) received.Enqueue(buffer[i]);
                    Monitor.PulseAll(gate);
                }
            }
        }

        private void DispatchLoop()
        {
            // SerialDataReceivedEventArgs has only an internal constructor.
            var args = (SerialDataReceivedEventArgs)Activator.CreateInstance(typeof(SerialDataReceivedEventArgs),
                BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { SerialData.Chars }, null);
            while (true)
            {
                SerialDataReceivedEventHandler handler;
                lock (gate)
                {
                    while (isOpen && (received.Count < threshold || DataReceived == null)) Monitor.Wait(gate);
                    if (!isOpen) return;
                    handler = DataReceived;
                }
                // As on Windows, an exception that the handler lets out ends the program.
                handler(this, args);
            }
        }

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
        private static extern int read(int fd, byte[] buffer, IntPtr count);

        [DllImport("libc", SetLastError = true)]
        private static extern int write(int fd, byte[] buffer, IntPtr count);

        [DllImport("libc", SetLastError = true)]
        private static extern int poll(ref PollFd fds, UIntPtr count, int timeout);
    }
}
