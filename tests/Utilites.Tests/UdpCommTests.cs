using System.Net;
using System.Net.Sockets;
using System.Threading;
using Utilities;
using Xunit;

namespace Utilites.Tests
{
    public class UdpCommTests
    {
        private static int FreeLoopbackPort()
        {
            using (Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
            {
                s.Bind(new IPEndPoint(IPAddress.Loopback, 0));
                return ((IPEndPoint)s.LocalEndPoint).Port;
            }
        }

        [Fact]
        public void DatagramReachesOnlyTheCommOfItsSender()
        {
            int portA = FreeLoopbackPort(), portB = FreeLoopbackPort();
            UdpComm a = UdpComm.GetComm(IPAddress.Loopback, portA, IPAddress.Loopback, portB);
            UdpComm b = UdpComm.GetComm(IPAddress.Loopback, portB, IPAddress.Loopback, portA);
            UdpComm other = UdpComm.GetComm(IPAddress.Loopback, portB, IPAddress.Loopback, portA + 1);
            try
            {
                byte[] received = null;
                bool otherGotIt = false;
                ManualResetEvent done = new ManualResetEvent(false);
                b.DataReceived += (s, e) => { received = e.Data; done.Set(); };
                other.DataReceived += (s, e) => otherGotIt = true;

                a.Send(new byte[] { 1, 2, 3 });

                Assert.True(done.WaitOne(5000));
                Assert.Equal(new byte[] { 1, 2, 3 }, received);
                Assert.False(otherGotIt);
            }
            finally
            {
                a.Dispose();
                b.Dispose();
                other.Dispose();
            }
        }
    }
}
