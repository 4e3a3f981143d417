using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using GenericSerialPort;
using OltCommunicationLib;
using OltMessages;
using Utilities;
using Xunit;

namespace OltMessagesTests
{
    public class LegacyLayerTests
    {
        /// <summary>
        /// A serial port that records what is written and hands given bytes to the receiver.
        /// </summary>
        private class LoopPort : SerialPortBase
        {
            public readonly List<byte> Written = new List<byte>();
            public void Receive(IEnumerable<byte> bytes) { foreach (byte b in bytes) OnRecievedByte(b); }
            public override void WriteByte(byte someByte) { Written.Add(someByte); }
            public override void WriteBytes(byte[] someBytes) { Written.AddRange(someBytes); }
            protected override void SendLine(string line) { }
            public override void PrintToCli(string line) { }
            public override void Open() { }
            public override void Close() { }
            public override bool IsOpen { get { return true; } }
            public override bool IsAvailable { get { return true; } }
            public override void ToXml(XmlTextWriter txt) { }
            public override SerialPortAddr ToAddr() { return null; }
        }

        [Fact]
        public void HostSerialFraming_EscapesAndChecksTheFrameItSends()
        {
            var port = new LoopPort();
            var processor = new HostSerialProcessor(port);
            processor.Start();
            byte[] received = null;
            processor.MessageReceived += (s, e) => received = e.Item;
            byte[] message = { 0x00, 0x42, 0x03, 0x00, 0x00, 0x01 };

            processor.Send(message);

            Assert.Equal(new byte[] { 0x03, 0x00, 0x00, 0x42, 0x03, 0x03, 0x00 }, port.Written.GetRange(0, 7).ToArray());
            Assert.Equal(new byte[] { 0x03, 0x01 }, port.Written.GetRange(port.Written.Count - 2, 2).ToArray());
            port.Receive(port.Written);
            Assert.Equal(message, received);
        }

        [Fact]
        public void TaggedLabel_IsReadBackAsTheClassItsTagNames()
        {
            var label = new OnuTaggedPortLabel(new PortLabel(new MacAddress("00:0D:B6:01:02:03"), 2));
            var ms = new MemoryStream();
            label.Pack(new BigEndianBinaryWriter(ms));

            TaggedLabel read = TaggedLabel.GetTaggedLabel(new BigEndianBinaryReader(new MemoryStream(ms.ToArray())));

            Assert.IsType<OnuTaggedPortLabel>(read);
            Assert.Equal(label, read);
        }

        [Fact]
        public void OltMessaging_SendMessage_FillsTheMessageFromTheMatchingReply()
        {
            using (var olt = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                var mac = new MacAddress("00:0D:B6:01:02:03");
                Task.Run(() =>
                {
                    for (int i = 0; i < 2; i++)
                    {
                        IPEndPoint from = null;
                        byte[] request = olt.Receive(ref from);
                        MessageHeader h = MessageHeader.UnpackTx(request);
                        var body = new MemoryStream();
                        var w = new BigEndianBinaryWriter(body);
                        w.Write((ushort)0);
                        if (h.MessageID == (ushort)MessageIds.GetOltInformation)
                            w.Write(new byte[81]);
                        else
                            w.Write(request, 6, request.Length - 6);
                        var reply = new MemoryStream();
                        new MessageHeader { MessageID = h.MessageID, CorrelationTag = h.CorrelationTag, MessageLength = (ushort)body.Length }.Pack(reply);
                        reply.Write(body.ToArray(), 0, (int)body.Length);
                        olt.Send(reply.ToArray(), (int)reply.Length, from);
                    }
                });
                var messaging = new OltMessaging("127.0.0.1", ((IPEndPoint)olt.Client.LocalEndPoint).Port, "127.0.0.1", 0);
                messaging.Connect();

                var msg = new ResetOnuDefaults(mac);
                Message result = messaging.SendMessage(msg, 3000000);

                Assert.Same(msg, result);
                Assert.NotNull(messaging.OltInfo);
                messaging.Disconnect();
            }
        }

        [Fact]
        public void OltMessaging_Disconnect_EndsTheWaitOfASenderWithNoReply()
        {
            using (var olt = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                Task.Run(() =>
                {
                    IPEndPoint from = null;
                    byte[] request = olt.Receive(ref from);
                    MessageHeader h = MessageHeader.UnpackTx(request);
                    var reply = new MemoryStream();
                    new MessageHeader { MessageID = h.MessageID, CorrelationTag = h.CorrelationTag, MessageLength = 83 }.Pack(reply);
                    reply.Write(new byte[83], 0, 83);
                    olt.Send(reply.ToArray(), (int)reply.Length, from);
                });
                var messaging = new OltMessaging("127.0.0.1", ((IPEndPoint)olt.Client.LocalEndPoint).Port, "127.0.0.1", 0);
                messaging.Connect();
                var done = new ManualResetEvent(false);
                var sender = new Thread(() =>
                {
                    try { messaging.SendMessage(new ResetOnuDefaults(new MacAddress("00:0D:B6:01:02:03")), 60000000, 0, -1); }
                    catch (Exception) { }
                    done.Set();
                }) { IsBackground = true };
                sender.Start();
                Thread.Sleep(500);

                messaging.Disconnect();

                Assert.True(done.WaitOne(5000));
            }
        }

        [Theory]
        [InlineData(0)]
        [InlineData(512)]
        public void TftpClientAdvanced_SendFile_EndsWithAShortDataBlock(int length)
        {
            var blocks = new List<int>();
            var client = new TftpClientAdvanced(frame =>
            {
                ushort block = (ushort)((frame[2] << 8) | frame[3]);
                if (frame[1] == 3)
                    blocks.Add(frame.Length - 4);
                else
                    block = 0;
                return new byte[] { 0, 4, (byte)(block >> 8), (byte)block };
            });

            client.SendFile(new byte[length], "image.tkf");

            Assert.Equal(length / 512 + 1, blocks.Count);
            Assert.Equal(0, blocks[blocks.Count - 1]);
        }
    }
}
