using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;
using GenericSerialPort;
using Utilities;

namespace SerialPort
{
    /// <summary>
    /// A serial port of this computer (COM n; /dev/ttyS(n-1) under Unix), as a SerialPortBase:
    /// received bytes are reported one by one and assembled into lines at '\n' ('\r' dropped).
    /// A background thread reads the port, since Mono raises no DataReceived event.
    /// </summary>
    public class BuiltInSerialPort : SerialPortBase, IDisposable
    {
        private readonly int comPort;
        private readonly System.IO.Ports.SerialPort port;
        private readonly StringBuilder currentLine = new StringBuilder();
        private Thread readThread;
        private volatile bool reading;

        public BuiltInSerialPort(int comPort)
        {
            this.comPort = comPort;
            port = new System.IO.Ports.SerialPort(GetPortName(comPort));
            port.ReadTimeout = 200;
        }

        public int ComPort
        {
            get { return comPort; }
        }

        public string PortName
        {
            get { return port.PortName; }
        }

        public int BaudRate
        {
            get { return port.BaudRate; }
            set { port.BaudRate = value; }
        }

        private static string GetPortName(int comPort)
        {
            bool unix = Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX;
            return unix ? "/dev/ttyS" + (comPort - 1) : "COM" + comPort;
        }

        public override void Open()
        {
            if (port.IsOpen)
                return;
            port.Open();
            reading = true;
            readThread = new Thread(ReadLoop);
            readThread.IsBackground = true;
            readThread.Name = "Serial " + port.PortName;
            readThread.Start();
        }

        public override void Close()
        {
            reading = false;
            if (port.IsOpen)
                port.Close();
        }

        public override bool IsOpen
        {
            get { return port.IsOpen; }
        }

        public override bool IsAvailable
        {
            get
            {
                if (port.IsOpen)
                    return true;
                return Array.IndexOf(System.IO.Ports.SerialPort.GetPortNames(), port.PortName) >= 0 || File.Exists(port.PortName);
            }
        }

        private void ReadLoop()
        {
            byte[] buffer = new byte[256];
            while (reading)
            {
                int count;
                try
                {
                    count = port.Read(buffer, 0, buffer.Length);
                }
                catch (TimeoutException)
                {
                    continue;
                }
                catch (Exception)
                {
                    // The port was closed or removed.
                    break;
                }
                for (int i = 0; i < count; i++)
                {
                    ReceiveByte(buffer[i]);
                }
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
                line.TimeStart = DateTime.Now.Subtract(new TimeSpan(StopWatchSingleton.Watch.Ticks_us * 10));
                line.TimeStamp = StopWatchSingleton.Watch.Timer_us;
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

        /// <summary>
        /// Shows the text as if the port had received it; nothing is sent.
        /// </summary>
        public override void PrintToCli(string line)
        {
            if (!line.EndsWith("\n"))
                line += "\n";
            foreach (byte b in Encoding.ASCII.GetBytes(line))
                ReceiveByte(b);
        }

        public override void WriteByte(byte someByte)
        {
            port.Write(new byte[] { someByte }, 0, 1);
        }

        public override void WriteBytes(byte[] someBytes)
        {
            port.Write(someBytes, 0, someBytes.Length);
        }

        public override void ToXml(XmlTextWriter txt)
        {
            txt.WriteStartElement("SerialPort");
            txt.WriteAttributeString("ComPort", comPort.ToString());
            txt.WriteAttributeString("BaudRate", BaudRate.ToString());
            txt.WriteAttributeString("Assembly", GetType().Assembly.FullName);
            txt.WriteAttributeString("Type", GetType().FullName);
            txt.WriteEndElement();
        }

        public static BuiltInSerialPort CreateFromXml(XmlTextReader txt)
        {
            BuiltInSerialPort sp = new BuiltInSerialPort(int.Parse(txt.GetAttribute("ComPort")));
            string baud = txt.GetAttribute("BaudRate");
            if (baud != null)
                sp.BaudRate = int.Parse(baud);
            return sp;
        }

        public static SerialPortAddr CreateAddrFromXml(XmlTextReader txt)
        {
            return new BuiltInSerialAddr(int.Parse(txt.GetAttribute("ComPort")));
        }

        public override SerialPortAddr ToAddr()
        {
            return new BuiltInSerialAddr(comPort);
        }

        public override string ToString()
        {
            return "COM" + comPort;
        }

        public void Dispose()
        {
            Close();
            port.Dispose();
        }

        private class BuiltInSerialAddr : SerialPortAddr
        {
            private readonly int comPort;

            public BuiltInSerialAddr(int comPort)
            {
                this.comPort = comPort;
            }

            public override SerialPortBase ToSerialPort()
            {
                return new BuiltInSerialPort(comPort);
            }

            public override string ToString()
            {
                return "COM" + comPort;
            }
        }
    }
}
