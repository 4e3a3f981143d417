using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.HostLibs.Tests
{
    /// <summary>
    /// The OLT end of the host link for the tests: a UDP socket on 127.0.0.1 that records every
    /// request and answers it through Handler (null reply = no answer).
    /// </summary>
    sealed class FakeOlt : IDisposable
    {
        public sealed class Reply
        {
            public ReturnCodes Code = ReturnCodes.Ok;
            public byte[] Payload = new byte[0];
        }

        public Func<ushort, byte[], Reply> Handler;

        public readonly List<KeyValuePair<ushort, byte[]>> Requests = new List<KeyValuePair<ushort, byte[]>>();

        private readonly UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
        private readonly Thread thread;

        public FakeOlt(Func<ushort, byte[], Reply> handler)
        {
            Handler = handler;
            thread = new Thread(Run) { IsBackground = true };
            thread.Start();
        }

        public int Port { get { return ((IPEndPoint)udp.Client.LocalEndPoint).Port; } }

        /// <summary>Payloads of the requests with this message ID, in arrival order.</summary>
        public List<byte[]> Payloads(ushort messageID)
        {
            lock (Requests)
                return Requests.Where(r => r.Key == messageID).Select(r => r.Value).ToList();
        }

        /// <summary>A host connection to this OLT with short default timeouts.</summary>
        public OltCommunication Connect()
        {
            var comm = new OltCommunication(new ConnectionInfo(new IpAddress("127.0.0.1"), FreeUdpPort(), new IpAddress("127.0.0.1"), Port));
            comm.Settings.DefaultResponseTimeout = TimeSpan.FromMilliseconds(500);
            comm.Settings.TimeoutRetries = 0;
            comm.Connect();
            return comm;
        }

        private static int FreeUdpPort()
        {
            using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                return ((IPEndPoint)probe.Client.LocalEndPoint).Port;
        }

        private void Run()
        {
            try
            {
                while (true)
                {
                    IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] bytes = udp.Receive(ref from);
                    MessageHeader rx = MessageHeader.UnpackTx(bytes);
                    byte[] payload = bytes.Skip(rx.GetHeaderSize()).ToArray();
                    lock (Requests)
                        Requests.Add(new KeyValuePair<ushort, byte[]>(rx.MessageID, payload));

                    Reply reply = Handler(rx.MessageID, payload);
                    if (reply == null)
                        continue;

                    var tx = new MessageHeader
                    {
                        MessageID = rx.MessageID,
                        CorrelationTag = rx.CorrelationTag,
                        MessageLength = (ushort)(2 + reply.Payload.Length),
                        ReturnCode = reply.Code
                    };
                    byte[] answer = tx.Pack().Concat(reply.Payload).ToArray();
                    udp.Send(answer, answer.Length, from);
                }
            }
            catch (ObjectDisposedException) { }
            catch (SocketException) { }
        }

        public void Dispose()
        {
            udp.Close();
        }

        // TFTP frames (RFC 1350): big-endian opcode, then the body.
        public static ushort Opcode(byte[] frame) { return (ushort)((frame[0] << 8) | frame[1]); }

        public static ushort Block(byte[] frame) { return (ushort)((frame[2] << 8) | frame[3]); }

        public static byte[] Ack(ushort block) { return new byte[] { 0, 4, (byte)(block >> 8), (byte)block }; }

        public static byte[] Data(ushort block, byte[] chunk)
        {
            return new byte[] { 0, 3, (byte)(block >> 8), (byte)block }.Concat(chunk).ToArray();
        }
    }
}
