using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ComtrolControl;
using GenericSerialPort;
using Xunit;

namespace GenericSerialPort.Tests
{
    /// <summary>
    /// SerialPortBase runs here through the project's own TCP port (ComtrolSerialPort) against a
    /// device the test plays on 127.0.0.1.
    /// </summary>
    public sealed class GenericSerialPortTests : IDisposable
    {
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        readonly SerialPortBase port;
        readonly Socket device;

        public GenericSerialPortTests()
        {
            listener.Start();
            port = ComtrolServer.GetComtrolSerialPort(new IPEndPoint(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port));
            port.Open();
            device = listener.AcceptSocket();
            device.ReceiveTimeout = 5000;
        }

        public void Dispose()
        {
            ComtrolServer.Remove((ComtrolSerialPort)port);
            device.Close();
            listener.Stop();
        }

        string DeviceReceive(int count)
        {
            byte[] buffer = new byte[count];
            int got = 0;
            while (got < count)
                got += device.Receive(buffer, got, count - got, SocketFlags.None);
            return Encoding.ASCII.GetString(buffer);
        }

        void DeviceSend(string text)
        {
            device.Send(Encoding.ASCII.GetBytes(text));
        }

        [Fact]
        public void SendAndWaitSeesTheResponseAfterTheEcho()
        {
            Task<string> deviceSide = Task.Run(() =>
            {
                string command = DeviceReceive(4);
                DeviceSend("ver\r\nversion 1.2 OK\r\n");
                return command;
            });

            string response = port.SendAndReturnResponseAutoNewLine("ver", "OK", 3000);

            Assert.Equal("ver\r", deviceSide.Result);
            Assert.Equal("ver\rversion 1.2 OK\r", response);
        }

        [Fact]
        public void SendAndWaitGivesFalseWhenOnlyTheEchoComes()
        {
            Task deviceSide = Task.Run(() =>
            {
                DeviceReceive(4);
                DeviceSend("ver\r\nOK\r\n");
            });

            // The echo line is never matched, even though it holds the text looked for.
            Assert.False(port.SendAndWaitForResponseAutoNewLine("ver", "ver", 400));
            deviceSide.Wait();
        }

        [Fact]
        public void ShortWaitTimesOutWhileALongerWaitIsPending()
        {
            Task<bool> longWait = Task.Run(() => port.SendAndWaitForResponseAutoNewLine("ver", "OK", 3000));
            Thread.Sleep(200);

            System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
            Assert.False(port.SendAndWaitForResponseAutoNewLine("ver", "OK", 400));
            Assert.True(watch.ElapsedMilliseconds < 1500, "timed out after " + watch.ElapsedMilliseconds + " ms");
            Assert.False(longWait.Result);
        }

        [Fact]
        public void HistoryKeepsTheNewestLinesUpToItsMaximum()
        {
            port.MaximumLinesOfHistory = 2;
            DeviceSend("one\ntwo\nthree\n");
            DateTime end = DateTime.Now.AddSeconds(5);
            while (port.HistoryLinesAvailable() < 2 || port.GetHistory()[1].Line != "three")
            {
                Assert.True(DateTime.Now < end);
                Thread.Sleep(10);
            }

            Assert.Equal(new[] { "two", "three" }, Array.ConvertAll(port.GetHistory(), l => l.Line));
            Assert.Equal("three", port.GetHistoryLines(1)[0].Line);
        }
    }
}
