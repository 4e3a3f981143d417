using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using ComtrolControl;
using GenericSerialPort;
using Utilities;
using Xunit;

namespace ComtrolControl.Tests
{
    /// <summary>
    /// A terminal-server port on this machine: the test plays the device behind it.
    /// </summary>
    sealed class LoopbackBox : IDisposable
    {
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        Socket device;

        public LoopbackBox()
        {
            listener.Start();
        }

        public IPEndPoint EndPoint
        {
            get { return new IPEndPoint(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port); }
        }

        public void Accept()
        {
            device = listener.AcceptSocket();
        }

        public void Send(string text)
        {
            device.Send(Encoding.ASCII.GetBytes(text));
        }

        public string Receive(int count)
        {
            byte[] buffer = new byte[count];
            int got = 0;
            device.ReceiveTimeout = 5000;
            while (got < count)
                got += device.Receive(buffer, got, count - got, SocketFlags.None);
            return Encoding.ASCII.GetString(buffer);
        }

        public void Dispose()
        {
            if (device != null)
                device.Close();
            listener.Stop();
        }
    }

    public class ComtrolControlTests
    {
        static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!condition() && DateTime.Now < end)
                Thread.Sleep(10);
            Assert.True(condition());
        }

        [Fact]
        public void SerialPortSplitsReceivedTextIntoLinesAndSendsText()
        {
            using (LoopbackBox box = new LoopbackBox())
            {
                ComtrolSerialPort port = ComtrolServer.GetComtrolSerialPort(box.EndPoint);
                List<string> lines = new List<string>();
                int bytes = 0;
                port.RxLine += line => { lock (lines) lines.Add(line.Line); };
                port.RxByte += b => Interlocked.Increment(ref bytes);
                try
                {
                    port.Open();
                    box.Accept();
                    Assert.True(port.IsOpen);

                    box.Send("first\r\nsec");
                    box.Send("ond\n");
                    WaitFor(() => { lock (lines) return lines.Count == 2; });

                    Assert.Equal(new[] { "first", "second" }, lines);
                    Assert.Equal(14, bytes);
                    Assert.Equal(new[] { "first", "second" }, Array.ConvertAll(port.GetHistory(), l => l.Line));

                    port.SendStringAutoNewLine("show");
                    Assert.Equal("show\r", box.Receive(5));
                }
                finally
                {
                    ComtrolServer.Remove(port);
                }
                Assert.False(port.IsOpen);
            }
        }

        // A line too long for the 32768-byte buffer is flushed once, and the byte that found the
        // buffer full starts the next line.
        [Fact]
        public void SerialPortFlushesAnOverlongLineWithoutRepeatingAByte()
        {
            using (LoopbackBox box = new LoopbackBox())
            {
                ComtrolSerialPort port = ComtrolServer.GetComtrolSerialPort(box.EndPoint);
                List<string> lines = new List<string>();
                port.RxLine += line => { lock (lines) lines.Add(line.Line); };
                try
                {
                    port.Open();
                    box.Accept();

                    box.Send(new string('a', 32767) + "b\n");
                    WaitFor(() => { lock (lines) return lines.Count == 2; });

                    Assert.Equal(new[] { new string('a', 32767), "b" }, lines);
                }
                finally
                {
                    ComtrolServer.Remove(port);
                }
            }
        }

        [Fact]
        public void SavedPortIsRestoredFromXml()
        {
            ComtrolSerialPort port = ComtrolServer.GetComtrolSerialPort(new IPEndPoint(IPAddress.Loopback, 41234));
            StringWriter text = new StringWriter();
            port.ToXml(new XmlTextWriter(text));

            XmlTextReader reader = new XmlTextReader(new StringReader(text.ToString()));
            reader.MoveToContent();
            SerialPortBase restored = SerialPortBase.FromXml(reader);

            Assert.Same(port, restored);
            Assert.Equal("Comtrol: 127.0.0.1:41234", SerialPortBase.AddrFromXml(reader).ToString());
        }

        [Fact]
        public void TextStreamGivesCompleteLines()
        {
            using (LoopbackBox box = new LoopbackBox())
            {
                ComtrolTextStream stream = ComtrolTextStream.GetStream(new IpAddress("127.0.0.1"), (ushort)box.EndPoint.Port);
                int lineEvents = 0;
                stream.LineReady += (s, e) => Interlocked.Increment(ref lineEvents);
                stream.Connect();
                box.Accept();
                try
                {
                    box.Send("alpha\r\nbeta\npartial");
                    WaitFor(() => lineEvents == 2);

                    Assert.Equal("alpha", stream.ReadLine());
                    Assert.Equal("beta", stream.ReadLine());
                    Assert.Null(stream.ReadLine());

                    stream.SendString("ping");
                    Assert.Equal("ping", box.Receive(4));
                }
                finally
                {
                    stream.Disconnect();
                }
                Assert.False(stream.Connected);
            }
        }

        [Fact]
        public void LowLevelPortStopsWithoutEmptyDataWhenTheDeviceCloses()
        {
            LowLevelComtrolPort port;
            int empty = 0;
            using (LoopbackBox box = new LoopbackBox())
            {
                port = LowLevelComtrolPort.GetPort(new IpAddress("127.0.0.1"), (ushort)box.EndPoint.Port);
                port.RxBytes += b => { if (b.Length == 0) Interlocked.Increment(ref empty); };
                port.Connect();
                box.Accept();
            }
            WaitFor(() => !port.Connected);
            Assert.Equal(0, empty);
        }
    }
}
