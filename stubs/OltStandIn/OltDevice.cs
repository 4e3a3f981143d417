// STAND-IN, not part of the product: the OLT the OLT stand-in (Program.cs) plays, its ONUs and
// links, read from OltStandIn.ini.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using Oui = Ixnedex.Host.Messages.Tip.Structures.Oui;

namespace OltStandIn
{
    /// <summary>
    /// The OLT the stand-in plays, with its ONUs and links, as OltStandIn.ini describes them.
    /// </summary>
    internal class OltDevice
    {
        internal class Onu
        {
            public MacAddress Mac;
            public byte EponPort;
            public ushort ProductCode;
            public List<Link> Links = new List<Link>();
        }

        internal class Link
        {
            public MacAddress Mac;
            public Onu Onu;
            public ushort Llid;
            /// <summary>The EAP-MD5 secret its supplicant answers with (none: the empty secret).</summary>
            public string Secret = "";
        }

        /// <summary>UNI ports each ONU reports (its port count adds the EPON port).</summary>
        private const byte UniPortsPerOnu = 4;

        public int Port = 14113;
        public MacAddress Mac = new MacAddress("020000000100");
        public ushort ProductCode = 0x3723;
        public ushort ProductVersion = 0x0100;
        public ushort FirmwareVersion = 0x0100;
        public byte EponPorts = 2;
        public byte NniPorts = 2;
        public List<Onu> Onus = new List<Onu>();
        /// <summary>Optical levels ("Group.Element" -> value) by ONU MAC or "port N" of an EPON port.</summary>
        public Dictionary<string, Dictionary<string, ulong>> Optics = new Dictionary<string, Dictionary<string, ulong>>();

        public List<Link> Links { get { return Onus.SelectMany(o => o.Links).ToList(); } }

        /// <summary>Every MAC of the OLT, its ONUs and links.</summary>
        public List<MacAddress> Macs
        {
            get { return new[] { Mac }.Concat(Onus.Select(o => o.Mac)).Concat(Links.Select(l => l.Mac)).ToList(); }
        }

        /// <summary>
        /// Reads 'key=value' lines; ';' and '#' start comments. A missing file leaves the defaults
        /// (an OLT without ONUs).
        /// </summary>
        public static OltDevice Load(string file)
        {
            var device = new OltDevice();
            if (!File.Exists(file))
            {
                Console.Error.WriteLine("No settings file {0}: an OLT without ONUs", file);
                return device;
            }

            ushort llid = 1;
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.Trim();
                int eq = line.IndexOf('=');
                if (line.Length == 0 || line[0] == ';' || line[0] == '#' || eq < 0)
                    continue;
                string key = line.Substring(0, eq).Trim();
                string value = line.Substring(eq + 1).Trim();
                switch (key)
                {
                    case "Port": device.Port = int.Parse(value); break;
                    case "OltMac": device.Mac = new MacAddress(value); break;
                    case "OltProduct": device.ProductCode = Hex(value); break;
                    case "OltVersion": device.ProductVersion = Hex(value); break;
                    case "OltFirmware": device.FirmwareVersion = Hex(value); break;
                    case "EponPorts": device.EponPorts = byte.Parse(value); break;
                    case "NniPorts": device.NniPorts = byte.Parse(value); break;
                    case "Onu":
                        string[] parts = value.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                        var onu = new Onu { Mac = new MacAddress(parts[0]), EponPort = byte.Parse(parts[1]), ProductCode = Hex(parts[2]) };
                        foreach (string linkMac in parts.Skip(3))
                            onu.Links.Add(new Link { Mac = new MacAddress(linkMac), Onu = onu, Llid = llid++ });
                        device.Onus.Add(onu);
                        break;
                    case "LinkSecret":
                        string[] secret = value.Split(new[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
                        device.Links.First(l => l.Mac == new MacAddress(secret[0])).Secret = secret.Length > 1 ? secret[1] : "";
                        break;
                    case "Optics":
                        string[] levels = value.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                        string entity = byte.TryParse(levels[0], out byte eponPort) ? "port " + eponPort : new MacAddress(levels[0]).ToString();
                        device.Optics[entity] = levels.Skip(1).Select(l => l.Split('='))
                            .ToDictionary(l => l[0], l => ulong.Parse(l[1]), StringComparer.OrdinalIgnoreCase);
                        break;
                    default:
                        Console.Error.WriteLine("Unknown setting '{0}' in {1}", key, file);
                        break;
                }
            }
            return device;
        }

        private static ushort Hex(string value)
        {
            return ushort.Parse(value.Replace("0x", ""), NumberStyles.HexNumber);
        }

        /// <summary>
        /// Keeps the answers to the information and discovery requests, as if a set had stored
        /// them, so that the store's get answers with them.
        /// </summary>
        public void Keep(MessageStore store)
        {
            store.Keep(new GetOltInformationRequest(), new GetOltInformationResponse { Info = OltInfo() });

            var discovered = new GetListOfDiscoveredLinksResponse();
            discovered.LinkMacs.AddRange(Links.Select(l => l.Mac));
            store.Keep(new GetListOfDiscoveredLinksRequest(), discovered);

            foreach (Link link in Links)
                store.Keep(new GetOnuInformationRequest(link.Mac), new GetOnuInformationResponse { LinkMac = link.Mac, Info = LinkInfo(link) });
        }

        /// <summary>
        /// The autonomous message of an OLT that has started (after a reset).
        /// </summary>
        public IMessageResponse Ready()
        {
            return new OltReadyMessage { Info = OltInfo() };
        }

        /// <summary>
        /// The autonomous messages a link registration sends: one LinkDiscovery per link.
        /// </summary>
        public IEnumerable<IMessageResponse> LinkRegistrations()
        {
            return Links.Select(l => (IMessageResponse)new LinkDiscoveryMessage { LinkMac = l.Mac, Info = LinkInfo(l) });
        }

        private OltInfo OltInfo()
        {
            return new OltInfo
            {
                OltEponMac = Mac,
                VendorOui = VendorOui(),
                ProductCode = ProductCode,
                ProductVersion = ProductVersion,
                FirmwareVersion = FirmwareVersion,
                NumEponPorts = EponPorts,
                NumNniPorts = NniPorts
            };
        }

        /// <summary>
        /// What the OLT knows of a link (LLID, port, product) and what its ONU reported (base MAC,
        /// ports, queues) in the Ixnedex extension.
        /// </summary>
        private LinkInformationBase LinkInfo(Link link)
        {
            var fromOlt = new OltLinkInfo(VendorOui(), link.Onu.ProductCode, 0x0100, link.Llid, 16, link.Onu.EponPort,
                OnuVendorTypes.Ixnedex, OnuReportingFormats.Ixnedex, 8, EponSpeeds.OneG, link.Onu.EponPort);
            var tek = new OnuInfoTlvTek
            {
                ExtensonVersion = 0x0100,
                FirmwareVersion = 0x0100,
                BaseMac = link.Onu.Mac,
                MaxLinks = (byte)Math.Max(8, link.Onu.Links.Count),
                NumPorts = 1 + UniPortsPerOnu,
                NumUpQueues = 8,
                QueuesPerLinkUp = 8,
                QueueIncUp = 1,
                NumDnQueues = 8,
                QueuesPerPortDn = 8,
                QueueIncDn = 1,
                UpBufAvailable = 256,
                DnBufAvailable = 256,
                ChipId = link.Onu.ProductCode
            };
            return new LinkInformationBase(fromOlt, tek);
        }

        private static Oui VendorOui()
        {
            uint oui = (uint)WellKnownOui.Ixnedex;
            return new Oui(new[] { (byte)(oui >> 16), (byte)(oui >> 8), (byte)oui });
        }
    }
}
