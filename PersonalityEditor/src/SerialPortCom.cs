using System;
using System.Configuration;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Xml;
using ComtrolControl;
using GenericSerialPort;
using Utilities;

namespace PersonalityEditor
{
    /// <summary>
    /// The serial connection to a device console: a COM port of this computer or a port of a
    /// Comtrol box reached over Ethernet. A COM port can be pointed at another device file with
    /// the application setting "COM&lt;n&gt;" (e.g. &lt;add key="COM1" value="/dev/pts/5"/&gt;, the
    /// ONU serial console stand-in); such a device is opened as a plain terminal device.
    /// </summary>
    public class SerialPortCom
    {
        private readonly SerialPortBase port;
        private int baudRate = 115200;

        /// <summary>
        /// Every byte received, on the port's receive thread.
        /// </summary>
        public event GotByte RxByte;

        public SerialPortCom(int comNumber)
        {
            string device = ConfigurationManager.AppSettings["COM" + comNumber];
            if (!string.IsNullOrEmpty(device))
                port = new DeviceFilePort(comNumber, device);
            else
                port = new SerialPort.BuiltInSerialPort(comNumber);
            port.RxByte += Port_RxByte;
        }

        public SerialPortCom(IpAddress comtrolIp, ushort comtrolPort)
        {
            port = ComtrolServer.GetComtrolSerialPort(new IPEndPoint(new IPAddress(comtrolIp.ToArray()), comtrolPort));
            port.RxByte += Port_RxByte;
        }

        public SerialPortBase BaseSerialPort
        {
            get { return port; }
        }

        public bool Online
        {
            get { return port.IsOpen; }
        }

        public bool PortAvailable
        {
            get { return port.IsAvailable; }
        }

        /// <summary>
        /// "COM3", or the Comtrol's address and port.
        /// </summary>
        public string PortLabel
        {
            get { return port.ToString(); }
        }

        /// <summary>
        /// Baud rate of a local COM port; a Comtrol port and a device file keep their own.
        /// </summary>
        public int BaudRate
        {
            get
            {
                SerialPort.BuiltInSerialPort local = port as SerialPort.BuiltInSerialPort;
                return local != null ? local.BaudRate : baudRate;
            }
            set
            {
                baudRate = value;
                SerialPort.BuiltInSerialPort local = port as SerialPort.BuiltInSerialPort;
                if (local != null)
                    local.BaudRate = value;
            }
        }

        /// <summary>
        /// Opens the port; false when it could not be opened.
        /// </summary>
        public bool Open()
        {
            try
            {
                port.Open();
            }
            catch (Exception)
            {
                return false;
            }
            return Online;
        }

        public void Close()
        {
            port.Close();
        }

        /// <summary>
        /// Sends a console command line (ended by a carriage return).
        /// </summary>
        public void SendCommand(string command)
        {
            port.WriteBytes(Encoding.ASCII.GetBytes(command + "\r"));
        }

        public void WriteByte(byte value)
        {
            port.WriteByte(value);
        }

        private void Port_RxByte(byte value)
        {
            GotByte handler = RxByte;
            if (handler != null)
                handler(value);
        }

        /// <summary>
        /// A terminal device file (Unix) used as a serial port: opened read/write, read by a
        /// background thread; lines are assembled at '\n' with '\r' dropped.
        /// </summary>
        private class DeviceFilePort : SerialPortBase
        {
            private const short POLLIN = 1;
            private const int O_RDWR = 2;
            private const int O_NOCTTY = 0x100;

            [StructLayout(LayoutKind.Sequential)]
            private struct PollFd
            {
                public int Fd;
                public short Events;
                public short Revents;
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
            private static extern int poll(ref PollFd fds, uint nfds, int timeout);

            private readonly int comNumber;
            private readonly string path;
            private readonly StringBuilder currentLine = new StringBuilder();
            private volatile int fd = -1;
            private Thread readThread;

            public DeviceFilePort(int comNumber, string path)
            {
                this.comNumber = comNumber;
                this.path = path;
            }

            public override void Open()
            {
                if (fd >= 0)
                    return;
                int handle = open(path, O_RDWR | O_NOCTTY);
                if (handle < 0)
                    throw new SerialPortUnavialableException("Cannot open " + path);
                fd = handle;
                readThread = new Thread(ReadLoop) { IsBackground = true, Name = "Serial " + path };
                readThread.Start();
            }

            public override void Close()
            {
                int handle = fd;
                fd = -1;
                if (handle >= 0)
                {
                    if (readThread != null)
                        readThread.Join(1000);
                    close(handle);
                }
            }

            public override bool IsOpen
            {
                get { return fd >= 0; }
            }

            public override bool IsAvailable
            {
                get { return fd >= 0 || System.IO.File.Exists(path); }
            }

            private void ReadLoop()
            {
                byte[] buffer = new byte[256];
                while (true)
                {
                    int handle = fd;
                    if (handle < 0)
                        break;
                    PollFd pfd = new PollFd { Fd = handle, Events = POLLIN };
                    if (poll(ref pfd, 1, 200) <= 0)
                        continue;
                    int count = (int)read(handle, buffer, (IntPtr)buffer.Length);
                    if (count <= 0)
                        break;
                    for (int i = 0; i < count; i++)
                        ReceiveByte(buffer[i]);
                }
            }

            private void ReceiveByte(byte b)
            {
                OnRecievedByte(b);
                if (b == '\r')
                    return;
                if (b == '\n')
                {
                    RxSerialLine line = new RxSerialLine();
                    line.TimeStart = DateTime.Now;
                    line.Line = currentLine.ToString();
                    currentLine.Length = 0;
                    OnRecievedLine(line);
                }
                else
                {
                    currentLine.Append((char)b);
                }
            }

            protected override void SendLine(string line)
            {
                WriteBytes(Encoding.ASCII.GetBytes(line));
            }

            public override void PrintToCli(string line)
            {
                if (!line.EndsWith("\n"))
                    line += "\n";
                foreach (byte b in Encoding.ASCII.GetBytes(line))
                    ReceiveByte(b);
            }

            public override void WriteByte(byte someByte)
            {
                WriteBytes(new[] { someByte });
            }

            public override void WriteBytes(byte[] someBytes)
            {
                int handle = fd;
                if (handle < 0)
                    throw new InvalidOperationException("Port is closed");
                int done = 0;
                while (done < someBytes.Length)
                {
                    byte[] rest = new byte[someBytes.Length - done];
                    Array.Copy(someBytes, done, rest, 0, rest.Length);
                    int n = (int)write(handle, rest, (IntPtr)rest.Length);
                    if (n <= 0)
                        throw new System.IO.IOException("Write to " + path + " failed");
                    done += n;
                }
            }

            public override void ToXml(XmlTextWriter txt)
            {
                txt.WriteStartElement("SerialPort");
                txt.WriteAttributeString("ComPort", comNumber.ToString());
                txt.WriteAttributeString("Device", path);
                txt.WriteEndElement();
            }

            public override SerialPortAddr ToAddr()
            {
                return new DeviceFileAddr(comNumber, path);
            }

            public override string ToString()
            {
                return "COM" + comNumber;
            }

            private class DeviceFileAddr : SerialPortAddr
            {
                private readonly int comNumber;
                private readonly string path;

                public DeviceFileAddr(int comNumber, string path)
                {
                    this.comNumber = comNumber;
                    this.path = path;
                }

                public override SerialPortBase ToSerialPort()
                {
                    return new DeviceFilePort(comNumber, path);
                }

                public override string ToString()
                {
                    return "COM" + comNumber;
                }
            }
        }
    }
}
