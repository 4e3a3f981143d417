using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;

namespace OpticalMonitoringChartPlugin.Tests
{
    /// <summary>
    /// The test playing an OLT that answers every GetStatistics request with Value for each stat
    /// asked.
    /// </summary>
    public sealed class StatsOlt : IDisposable
    {
        private readonly UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
        public OltCommunication Comm { get; private set; }
        public ulong Value { get; set; }

        public StatsOlt()
        {
            int hostPort;
            using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                hostPort = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
            int oltPort = ((IPEndPoint)udp.Client.LocalEndPoint).Port;
            Task.Run(() => Serve());
            Comm = new OltCommunication(new ConnectionInfo(new IpAddress("127.0.0.1"), hostPort, new IpAddress("127.0.0.1"), oltPort));
            Comm.Connect();
        }

        private void Serve()
        {
            try
            {
                while (true)
                {
                    IPEndPoint from = null;
                    byte[] bytes = udp.Receive(ref from);
                    MessageHeader header = MessageHeader.UnpackTx(bytes);
                    var request = new GetStatisticsRequest();
                    byte[] payload = new byte[bytes.Length - 6];
                    Array.Copy(bytes, 6, payload, 0, payload.Length);
                    request.Unpack(payload);

                    var response = new GetStatisticsResponse { Target = request.Target };
                    foreach (StatId id in request.RequestStatIDs)
                        response.ResultStats.Add(new StatisticValue(id, Value));
                    byte[] body = response.Pack();
                    var answer = new MessageHeader { MessageID = header.MessageID, CorrelationTag = header.CorrelationTag, ReturnCode = ReturnCodes.Ok };
                    answer.MessageLength = (ushort)(body.Length + answer.GetHeaderSize() - 4);
                    byte[] head = answer.Pack();
                    byte[] datagram = new byte[head.Length + body.Length];
                    head.CopyTo(datagram, 0);
                    body.CopyTo(datagram, head.Length);
                    udp.Send(datagram, datagram.Length, from);
                }
            }
            catch (ObjectDisposedException)
            {
            }
            catch (SocketException)
            {
            }
        }

        public void Dispose()
        {
            Comm.Disconnect();
            udp.Close();
        }
    }
}
