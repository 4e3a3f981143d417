// STAND-IN, not part of the product: plays one OLT for the programs of this tree (PcHostGui and
// its templates, the optical-monitoring plugin, PersonalityEditor's OLT path, the TFTP upgrade).
// It listens on UDP at 127.0.0.1 (port 14113, or the port given on the command line or in
// OltStandIn.ini) and answers each host request with the project's own classes: Ixnedex.Host's
// MessageHeader frames it, Ixnedex.Host.Messages' Tip message set gives the request and response types by message
// ID, and the answer carries the request's correlation tag.
//   get            the values a set/add kept for the same ID fields (matched by field name), or
//                  the response type's defaults; a get naming a MAC that is neither one of its
//                  devices nor kept answers NotApplicable
//   set/add/delete/clear   kept (or removed) for the get of the same name, then answered Ok
//   other requests answered Ok, the response echoing the request's fields of the same name
//   unknown ID     CommandNotSupported
// Its OLT, EPON ports, ONUs and links come from OltStandIn.ini: GetOltInformation,
// GetListOfDiscoveredLinks and GetOnuInformation answer with them, and when a host connects (its
// first request, or a GetOltInformation) it sends, once the host's requests pause, a
// LinkDiscovery message for each link.
// A TFTP frame in a request (firmware or personality, to the OLT or one ONU) is answered as a
// TFTP server would: a write's blocks are kept per target and file name, a read gets them back
// in blocks (a file never written: ERROR 1, file not found); a TFTP frame for a session
// (parallel upgrade) answers IdUnknown. A TransmitVendorOamPdu gets the ONU's answer: a
// vendor-extended set is kept per ONU, object context and attribute, a vendor-extended get
// answers with what was kept (or the attribute's empty value); other OAM PDUs get no ONU answer
// (NoOnuResponse). After ResetOlt it forgets what it was told and sends OltReady and the link
// registrations again.
// GetStatistics is answered with the values Statistics.cs keeps per port, ONU and link: counters
// of the requests handled for each, optical levels from the ini's Optics lines.
// A TransmitEapFrame carrying an EAP-MD5 Request is answered as the link's supplicant would: an
// EapFrame message with the Response, MD5 over id, the link's LinkSecret (ini) and the challenge.
// Commands on standard input, one a line (it reads none when there is no input):
//   alarm <AlarmName> <OLT port number|link MAC> set|clear
//                  sends ReportAlarm (e.g. LossOfSignal, not StatisticsAlarm) to the connected host(s)
// Usage: mono OltStandIn.exe [port]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;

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
                if (int.TryParse(args[i], out int p))
                    port = p;
                else
                {
                    Console.Error.WriteLine("Usage: OltStandIn.exe [port]");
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
        private Statistics statistics;
        private readonly Dictionary<IPEndPoint, DateTime> connectedHosts = new Dictionary<IPEndPoint, DateTime>();
        private readonly object sendLock = new object();
        private UdpClient udp;
        private ushort autonomousTag;
        private long lastRequestTicks;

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
                statistics = new Statistics(device);
                device.Keep(store);
            }
        }

        public void Run()
        {
            udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, device.Port));
            Console.WriteLine("OLT stand-in listening on 127.0.0.1:{0}: OLT {1}, {2} ONU(s), {3} link(s)",
                device.Port, device.Mac, device.Onus.Count, device.Links.Count);
            new Thread(ReadCommands) { IsBackground = true }.Start();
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
            Interlocked.Exchange(ref lastRequestTicks, DateTime.Now.Ticks);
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
                {
                    statistics.Count(request);
                    code = store.Answer(descriptor, request, response);
                    if (code == ReturnCodes.Ok && request is GetStatisticsRequest)
                        statistics.Answer((GetStatisticsRequest)request, (GetStatisticsResponse)response);
                }
                Answer(from, header, code == ReturnCodes.Ok ? response : null, code, descriptor.ShortName);
            }

            if (request is TransmitEapFrameRequest)
                AnswerEap(from, (TransmitEapFrameRequest)request);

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

        /// <summary>
        /// The link's supplicant answers an EAP-MD5 Request (code 1, id, length, type 4, value size,
        /// challenge) with the Response: MD5 over the id, its secret and the challenge.
        /// </summary>
        private void AnswerEap(IPEndPoint host, TransmitEapFrameRequest request)
        {
            byte[] frame = request.ToSend.ToArray();
            OltDevice.Link link = device.Links.FirstOrDefault(l => l.Mac == request.Link);
            if (link != null && frame.Length > 0 && (frame[0] == 3 || frame[0] == 4))
                Console.WriteLine("<- EAP {0} for link {1}", frame[0] == 3 ? "Success" : "Failure", link.Mac);
            if (link == null || frame.Length < 6 || frame[0] != 1 || frame[4] != 4 || frame.Length < 6 + frame[5])
                return;

            byte[] digest;
            using (MD5 md5 = MD5.Create())
                digest = md5.ComputeHash(new[] { frame[1] }.Concat(Encoding.ASCII.GetBytes(link.Secret))
                    .Concat(frame.Skip(6).Take(frame[5])).ToArray());
            int length = 6 + digest.Length;
            var answer = new EapFrameMessage { Link = link.Mac };
            answer.Frame.AddRange(new byte[] { 2, frame[1], (byte)(length >> 8), (byte)length, 4, (byte)digest.Length });
            answer.Frame.AddRange(digest);
            SendAutonomous(host, answer);
            Console.WriteLine("-> {0}: EAP-MD5 Response of link {1}", host, link.Mac);
        }

        /// <summary>
        /// Reads commands from standard input, one a line, until it ends; the UDP side runs on.
        /// </summary>
        private void ReadCommands()
        {
            try
            {
                string line;
                // A NUL is no console's: with standard input closed, Mono's reads come from
                // whatever file took its handle.
                while ((line = Console.In.ReadLine()) != null && line.IndexOf('\0') < 0)
                {
                    string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    if (words.Length == 4 && words[0] == "alarm")
                        SendAlarm(words[1], words[2], words[3]);
                    else if (words.Length > 0)
                        Console.Error.WriteLine("Commands: alarm <AlarmName> <OLT port number|link MAC> set|clear");
                }
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// Sends ReportAlarm for an OLT port (its number) or a link (its MAC) to the connected hosts.
        /// </summary>
        private void SendAlarm(string name, string entity, string state)
        {
            TaggedLabelBase label = null;
            if (ushort.TryParse(entity, out ushort port) && port < device.EponPorts + device.NniPorts)
                label = new TaggedOltPortLabel(new PortLabel(device.Mac, port));
            else
            {
                try
                {
                    var mac = new MacAddress(entity);
                    if (device.Links.Any(l => l.Mac == mac))
                        label = new TaggedOltLinkLabel(mac);
                }
                catch (Exception)
                {
                    // Not a MAC.
                }
            }
            if (!Enum.TryParse(name, true, out Alarm alarm) || !Enum.IsDefined(typeof(Alarm), alarm) || alarm == Alarm.StatisticsAlarm)
                Console.Error.WriteLine("Unknown alarm '{0}'", name);
            else if (label == null)
                Console.Error.WriteLine("Unknown entity '{0}': an OLT port number or a link MAC", entity);
            else if (state != "set" && state != "clear")
                Console.Error.WriteLine("'{0}': set or clear", state);
            else
            {
                var message = new ReportAlarmMessage { Entity = label, Alarm = new AlarmInfoNonStat(state == "set", 1) { AlarmId = alarm } };
                List<IPEndPoint> hosts;
                lock (connectedHosts)
                    hosts = connectedHosts.Keys.ToList();
                foreach (IPEndPoint host in hosts)
                    SendAutonomous(host, message);
                Console.WriteLine("-> {0} host(s): ReportAlarm {1} {2} {3}", hosts.Count, alarm, entity, state);
            }
        }

        /// <summary>
        /// Once the host's connect has ended (no request for a second, at most ten seconds on): the
        /// links its discovery found have then answered their EAP challenge, and a registration
        /// brings each up (and challenges it) again.
        /// </summary>
        private void SendLinkRegistrations(IPEndPoint to)
        {
            DateTime start = DateTime.Now;
            do
                Thread.Sleep(300);
            while (DateTime.Now - new DateTime(Interlocked.Read(ref lastRequestTicks)) < TimeSpan.FromSeconds(1) &&
                   DateTime.Now - start < TimeSpan.FromSeconds(10));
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
