// STAND-IN, not part of the product: plays one OLT for the programs of this tree (PcHostGui and
// its templates, the optical-monitoring plugin, PersonalityEditor's OLT path, the TFTP upgrade).
// It listens on UDP at 127.0.0.1 (port 14113, or the port given on the command line or in
// OltStandIn.ini) and answers each host request with the project's own classes: 017's
// MessageHeader frames it, 018's Tip message set gives the request and response types by message
// ID, and the answer carries the request's correlation tag.
//   get            the values a set/add kept for the same ID fields (matched by field name), or
//                  the response type's defaults; a get naming a MAC that is neither one of its
//                  devices nor kept answers NotApplicable
//   set/add/delete/clear   kept (or removed) for the get of the same name, then answered Ok
//   other requests answered Ok, the response echoing the request's fields of the same name
//   unknown ID     CommandNotSupported
// Its OLT, EPON ports, ONUs and links come from OltStandIn.ini: GetOltInformation,
// GetListOfDiscoveredLinks and GetOnuInformation answer with them, and when a host connects (its
// first request, or a GetOltInformation) it sends a LinkDiscovery message for each link.
// A TFTP frame in a request (firmware or personality, to the OLT or one ONU) is answered as a
// TFTP server would: a write's blocks are kept per target and file name, a read gets them back
// in blocks (a file never written: ERROR 1, file not found); a TFTP frame for a session
// (parallel upgrade) answers IdUnknown. A TransmitVendorOamPdu gets the ONU's answer: a
// vendor-extended set is kept per ONU, object context and attribute, a vendor-extended get
// answers with what was kept (or the attribute's empty value); other OAM PDUs get no ONU answer
// (NoOnuResponse). After ResetOlt it forgets what it was told and sends OltReady and the link
// registrations again.
// Usage: mono OltStandIn.exe [port] [--settings FILE]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using OltCommunicationLib;

namespace OltStandIn
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            string settingsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OltStandIn.ini");
            int? port = null;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--settings" && i + 1 < args.Length)
                    settingsFile = args[++i];
                else if (int.TryParse(args[i], out int p))
                    port = p;
                else
                {
                    Console.Error.WriteLine("Usage: OltStandIn.exe [port] [--settings FILE]");
                    return 2;
                }
            }

            OltDevice device = OltDevice.Load(settingsFile);
            if (port != null)
                device.Port = port.Value;
            new StandIn(device).Run();
            return 0;
        }
    }

    /// <summary>
    /// The UDP side: receives requests, frames the answers and the autonomous messages.
    /// </summary>
    internal class StandIn
    {
        /// <summary>Largest body of one datagram; longer answers go out as multi-part messages.</summary>
        private const int MaxBodyPerPart = 1400;

        private readonly OltDevice device;
        private readonly MessageManagement messages = new MessageManagement(new MessageSet());
        private readonly object storeLock = new object();
        private MessageStore store;
        private readonly Dictionary<IPEndPoint, DateTime> connectedHosts = new Dictionary<IPEndPoint, DateTime>();
        private readonly object sendLock = new object();
        private UdpClient udp;
        private ushort autonomousTag;

        public StandIn(OltDevice device)
        {
            this.device = device;
            NewStore();
        }

        /// <summary>
        /// What a started OLT holds: nothing but its own information and discovered links.
        /// </summary>
        private void NewStore()
        {
            lock (storeLock)
            {
                store = new MessageStore(messages, device.Macs);
                device.Keep(store);
            }
        }

        public void Run()
        {
            udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, device.Port));
            Console.WriteLine("OLT stand-in listening on 127.0.0.1:{0}: OLT {1}, {2} ONU(s), {3} link(s)",
                device.Port, device.Mac, device.Onus.Count, device.Links.Count);
            while (true)
            {
                IPEndPoint from = null;
                byte[] bytes;
                try
                {
                    bytes = udp.Receive(ref from);
                }
                catch (SocketException)
                {
                    continue;
                }
                try
                {
                    Handle(bytes, from);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("Error handling a request from {0}: {1}", from, ex);
                }
            }
        }

        private void Handle(byte[] bytes, IPEndPoint from)
        {
            if (bytes.Length < 6)
                return;
            MessageHeader header = MessageHeader.UnpackTx(bytes);
            byte[] payload = new byte[Math.Min(header.MessageLength, bytes.Length - 6)];
            Array.Copy(bytes, 6, payload, 0, payload.Length);

            IMessageDescriptor descriptor = messages.GetMessageDescriptor(header.MessageID);
            if (descriptor == null || descriptor.RequestType == null)
            {
                Answer(from, header, null, ReturnCodes.CommandNotSupported, "unknown message");
                return;
            }

            IMessageRequest request = (IMessageRequest)Activator.CreateInstance(descriptor.RequestType);
            try
            {
                request.Unpack(payload);
            }
            catch (Exception)
            {
                Answer(from, header, null, ReturnCodes.CommandTooShort, descriptor.ShortName);
                return;
            }

            bool connecting = IsConnecting(from, request);
            if (descriptor.ResponseType == null)
                Console.WriteLine("<- {0} (0x{1:X4}) tag {2}: no response", descriptor.ShortName, header.MessageID, header.CorrelationTag);
            else
            {
                IMessageResponse response = (IMessageResponse)Activator.CreateInstance(descriptor.ResponseType);
                ReturnCodes code;
                lock (storeLock)
                    code = store.Answer(descriptor, request, response);
                Answer(from, header, code == ReturnCodes.Ok ? response : null, code, descriptor.ShortName);
            }

            if (request is ResetOltMessage)
                ThreadPool.QueueUserWorkItem(_ => Restart(from));
            else if (connecting)
                ThreadPool.QueueUserWorkItem(_ => SendLinkRegistrations(from));
        }

        /// <summary>
        /// A reset OLT forgets what it was told, says it is ready and its links register again.
        /// </summary>
        private void Restart(IPEndPoint host)
        {
            Thread.Sleep(1000);
            NewStore();
            SendAutonomous(host, device.Ready());
            Console.WriteLine("-> {0}: OLT ready after reset", host);
            SendLinkRegistrations(host);
        }

        /// <summary>
        /// A host connects with its first request, and the OLT template (and the plugin) start each
        /// connect by asking for the OLT's information; a repeat within two seconds is the same connect.
        /// </summary>
        private bool IsConnecting(IPEndPoint from, IMessageRequest request)
        {
            lock (connectedHosts)
            {
                bool known = connectedHosts.TryGetValue(from, out DateTime last);
                if (known && !(request is GetOltInformationRequest))
                    return false;
                if (known && DateTime.Now - last < TimeSpan.FromSeconds(2))
                    return false;
                connectedHosts[from] = DateTime.Now;
                return true;
            }
        }

        private void SendLinkRegistrations(IPEndPoint to)
        {
            // After the answer to the connecting request.
            Thread.Sleep(300);
            foreach (IMessageResponse message in device.LinkRegistrations())
                SendAutonomous(to, message);
            Console.WriteLine("-> {0}: {1} link registration message(s)", to, device.Links.Count);
        }

        private void SendAutonomous(IPEndPoint to, IMessageResponse message)
        {
            ushort tag;
            lock (sendLock)
                tag = autonomousTag++;
            var header = new MessageHeader { MessageID = message.MessageID, CorrelationTag = tag };
            // Autonomous IDs from 0x8010 on carry a return code; the lower ones do not.
            if (header.IsMessageIDAutonomousMultiPart)
                header.ReturnCode = ReturnCodes.Ok;
            Send(to, header, message.Pack());
        }

        private void Answer(IPEndPoint to, MessageHeader request, IMessageResponse response, ReturnCodes code, string name)
        {
            Console.WriteLine("<- {0} (0x{1:X4}) tag {2}: {3}", name, request.MessageID, request.CorrelationTag, code);
            byte[] body = response != null ? response.Pack() : new byte[0];
            if (body.Length <= MaxBodyPerPart)
            {
                Send(to, new MessageHeader { MessageID = request.MessageID, CorrelationTag = request.CorrelationTag, ReturnCode = code }, body);
                return;
            }

            // Multi-part: every part carries a sequence number, the last one MultiPartLast.
            int parts = (body.Length + MaxBodyPerPart - 1) / MaxBodyPerPart;
            for (int i = 0; i < parts; i++)
            {
                int offset = i * MaxBodyPerPart;
                byte[] part = new byte[Math.Min(MaxBodyPerPart, body.Length - offset)];
                Array.Copy(body, offset, part, 0, part.Length);
                Send(to, new MessageHeader
                {
                    MessageID = request.MessageID,
                    CorrelationTag = request.CorrelationTag,
                    ReturnCode = i == parts - 1 ? ReturnCodes.MultiPartLast : ReturnCodes.MultiPart,
                    SequenceNumber = (ushort)i
                }, part);
            }
        }

        /// <summary>
        /// The length field counts what follows it: return code, sequence number and body (the
        /// header has no length yet, so its size past ID and tag is that of those two parts).
        /// </summary>
        private void Send(IPEndPoint to, MessageHeader header, byte[] body)
        {
            header.MessageLength = (ushort)(body.Length + header.GetHeaderSize() - 4);
            byte[] head = header.Pack();
            byte[] datagram = new byte[head.Length + body.Length];
            head.CopyTo(datagram, 0);
            body.CopyTo(datagram, head.Length);
            lock (sendLock)
                udp.Send(datagram, datagram.Length, to);
        }
    }
}
