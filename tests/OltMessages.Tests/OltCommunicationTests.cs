using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using OltCommunicationLib;
using Utilities;
using Xunit;

namespace OltMessagesTests
{
    /// <summary>
    /// OltCommunication against a tiny OLT the test plays itself on 127.0.0.1 (UDP).
    /// </summary>
    public class OltCommunicationTests : IDisposable
    {
        private readonly UdpClient olt = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
        private readonly int hostPort = FreePort();
        private readonly OltCommunication comm;

        public OltCommunicationTests()
        {
            int oltPort = ((IPEndPoint)olt.Client.LocalEndPoint).Port;
            comm = new OltCommunication(new ConnectionInfo(new IpAddress("127.0.0.1"), hostPort, new IpAddress("127.0.0.1"), oltPort));
            comm.Connect();
        }

        public void Dispose()
        {
            comm.Disconnect();
            olt.Close();
        }

        private static int FreePort()
        {
            using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                return ((IPEndPoint)probe.Client.LocalEndPoint).Port;
        }

        /// <summary>
        /// Receives one request and answers it with the replies built from its header.
        /// </summary>
        private Task Answer(params Func<MessageHeader, byte[]>[] replies)
        {
            return Task.Run(() =>
            {
                IPEndPoint from = null;
                byte[] request = olt.Receive(ref from);
                MessageHeader header = MessageHeader.UnpackTx(request);
                foreach (var reply in replies)
                {
                    byte[] bytes = reply(header);
                    olt.Send(bytes, bytes.Length, from);
                }
            });
        }

        [Fact]
        public void Send_ReturnsTheReplyThatCarriesTheRequestsCorrelationTag()
        {
            var done = Answer(
                h => MessagePacker.PackResponse(new EchoResponse { Value = 0xBAD }, (ushort)(h.CorrelationTag + 1), ReturnCodes.Ok, null),
                h => MessagePacker.PackResponse(new EchoResponse { Value = 8 }, h.CorrelationTag, ReturnCodes.Ok, null));
            var uncorrelated = new ManualResetEvent(false);
            comm.UncorrelatedResponseReceived += (s, e) => uncorrelated.Set();
            var response = new EchoResponse();

            var result = comm.Send(new EchoRequest { Value = 7 }, response, 3000);

            done.Wait(3000);
            Assert.True(result.IsSuccess);
            Assert.Equal(8, response.Value);
            Assert.Equal(result.SentHeader.CorrelationTag, result.ReceivedHeader.CorrelationTag);
            Assert.Equal(result.CorrelationTag, result.ReceivedHeader.CorrelationTag);
            Assert.True(uncorrelated.WaitOne(3000));
        }

        [Fact]
        public void FailedReturnCode_IsReportedAndThrownByThrowErrorExceptions()
        {
            Answer(h => MessagePacker.PackResponse(new EchoResponse(), h.CorrelationTag, ReturnCodes.CommandFailed, null));

            var result = comm.Send(new EchoRequest(), new EchoResponse(), 3000);

            Assert.False(result.IsSuccess);
            Assert.True(result.IsReturnCodeError);
            var ex = Assert.Throws<FailedReturnCodeException>(() => result.ThrowErrorExceptions());
            Assert.Equal(ReturnCodes.CommandFailed, ex.ReturnCode);
            Assert.Equal(result.SentBytes, ex.SentBytes);
        }

        [Fact]
        public void NoReply_ThrowsResponseTimeoutException()
        {
            Assert.Throws<ResponseTimeoutException>(() => comm.Send(new EchoRequest(), new EchoResponse(), 300));
        }

        [Fact]
        public void NoOamBandwidthReply_IsSentAgain()
        {
            comm.Settings.OamBandwidthErrorRetries = 1;
            var first = Answer(h => MessagePacker.PackResponse(new EchoResponse(), h.CorrelationTag, ReturnCodes.NoOAMBandwidth, null));
            var second = first.ContinueWith(t => Answer(h => MessagePacker.PackResponse(new EchoResponse { Value = 5 }, h.CorrelationTag, ReturnCodes.Ok, null)));
            var response = new EchoResponse();

            var result = comm.Send(new EchoRequest(), response, 3000);

            Assert.True(result.IsSuccess);
            Assert.Equal(5, response.Value);
        }

        [Fact]
        public void AutonomousMessage_RaisesAutonomousMessageReceived()
        {
            comm.RegisterMessageSet(new TestMessageSet());
            AutonomousMessageEventArgs received = null;
            var seen = new ManualResetEvent(false);
            comm.AutonomousMessageReceived += (s, e) => { received = e; seen.Set(); };

            var header = new MessageHeader { MessageID = AlertResponse.ID, CorrelationTag = 1, MessageLength = 2 };
            var ms = new MemoryStream();
            header.Pack(ms);
            ms.Write(new byte[] { 0x12, 0x34 }, 0, 2);
            byte[] bytes = ms.ToArray();
            olt.Send(bytes, bytes.Length, new IPEndPoint(IPAddress.Loopback, hostPort));

            Assert.True(seen.WaitOne(3000));
            Assert.IsType<AlertResponse>(received.Message);
            Assert.Equal(0x1234, ((AlertResponse)received.Message).Value);
        }

        public class BulkAlertResponse : EchoResponse
        {
            public const ushort ID = 0x8010;
            public override ushort MessageID { get { return ID; } }
        }

        private class BulkAlertSet : TestMessageSet, Ixnedex.Host.MessageFramework.IMessageSet
        {
            private class BulkAlertDescriptor : Ixnedex.Host.MessageFramework.MessageDescriptor
            {
                public BulkAlertDescriptor() : base(typeof(EchoRequest), typeof(BulkAlertResponse), BulkAlertResponse.ID, "Bulk", "Bulk", "", null) { }
            }

            public new System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IMessageDescriptor> GetMessages()
            {
                return new Ixnedex.Host.MessageFramework.IMessageDescriptor[] { new BulkAlertDescriptor() };
            }
        }

        private static byte[] BulkPart(ushort seq, ReturnCodes rc, byte body)
        {
            var header = new MessageHeader { MessageID = BulkAlertResponse.ID, CorrelationTag = 4, MessageLength = 5, ReturnCode = rc, SequenceNumber = seq };
            var ms = new MemoryStream();
            header.Pack(ms);
            ms.WriteByte(body);
            return ms.ToArray();
        }

        [Fact]
        public void MultiPartAutonomousMessages_WithTheSameTag_AreEachJoinedFromTheirOwnParts()
        {
            comm.RegisterMessageSet(new BulkAlertSet());
            var values = new System.Collections.Generic.List<ushort>();
            var twoSeen = new ManualResetEvent(false);
            comm.AutonomousMessageReceived += (s, e) => { lock (values) { values.Add(((BulkAlertResponse)e.Message).Value); if (values.Count == 2) twoSeen.Set(); } };

            comm.SpoofMessageReceive(BulkPart(0, ReturnCodes.MultiPart, 0x11));
            comm.SpoofMessageReceive(BulkPart(1, ReturnCodes.MultiPartLast, 0x22));
            comm.SpoofMessageReceive(BulkPart(0, ReturnCodes.MultiPart, 0x33));
            comm.SpoofMessageReceive(BulkPart(1, ReturnCodes.MultiPartLast, 0x44));

            Assert.True(twoSeen.WaitOne(3000));
            lock (values) Assert.Equal(new ushort[] { 0x1122, 0x3344 }, values.GetRange(0, 2));
        }
    }
}
