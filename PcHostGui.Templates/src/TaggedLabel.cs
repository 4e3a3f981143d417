/*
 * Holds one addressable target, whose kind is set by Type, together with only the fields that kind
 * uses: a MAC, a port, a queue, a path, a domain, a destination, an application with a nested
 * label, or a LUE stat ID. The constructor that takes a message label fills these fields through
 * LoadFromTaggedLabel, and ToTaggedLabel turns them back into the matching message class. Both
 * directions use the template context to move between absolute port numbers and a port type with a
 * relative number. Equals compares only the fields of the shared Type, and GetFullLabel joins
 * GetTypeLabel and GetDataLabel into display text.
 */
using System;
using System.Collections.Generic;

using Utilities;

using Ixnedex.Host.Messages.Tip.Structures;
using Utilities.ExtensibleObject;
using TaggedLabelBase = Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase;

namespace PcHostGui.Templates
{
    public partial class TaggedLabel : ExtensibleObject
    {
        /// <summary>
        /// Inclusive bounds for a LUE stat ID: 1 through 4095.
        /// </summary>
        public const ushort MinLueStatID = 1;
        public const ushort MaxLueStatID = 4095;


        /// <summary>
        /// Views PortType and PortNumber as one value. The getter builds a new PortLabel on each
        /// read, so changing the returned object leaves this label untouched. The setter copies
        /// both parts back, and that is how the LoadFrom methods store a converted port.
        /// </summary>
        public PortLabel PortLabel
        {
            get
            {
                return new PortLabel(PortType, PortNumber);
            }
            set
            {
                PortType = value.Type;
                PortNumber = value.Number;
            }
        }

		/// <summary>
		/// These defaults make a fresh label an OLT label with the default MAC, and with IGMP as
		/// the application should it become an app label.
		/// </summary>
		public TaggedLabelType Type = TaggedLabelType.Olt;
        public MacAddress Mac = MacAddress.Default;
        public OltAppID AppID = OltAppID.Igmp;
		public Ixnedex.Utils.Internal.PortType PortType;

        /// <summary>
        /// The port number within its PortType, not the absolute number; ToPortLabel and the
        /// LoadFrom port methods convert between the two through the template context.
        /// </summary>
        public ushort PortNumber;
        public ushort PathID;
        public ushort DomainID;
        public ushort QueueNumber;
        public ushort DestinationID;
        public uint LueStatID;
        /// <summary>
        /// Nested label carried by OltApp labels; Equals, ToTaggedLabel and GetDataLabel recurse
        /// into it.
        /// </summary>
        public TaggedLabel InnerLabel;
        public TaggedLabel()
        {
        }

        public override bool Equals(object obj)
        {
            TaggedLabel peer = obj as TaggedLabel;
            if (peer == null) return false;

            // Labels of different kinds never match. After this check only the fields the shared
            // kind uses are compared, so two OltPath labels with PathID 3 are equal even when
            // their Mac fields differ.
            if (this.Type != peer.Type) return false;

            switch (Type)
            {
                case TaggedLabelType.Onu:
                case TaggedLabelType.OnuLink:
                case TaggedLabelType.OltLink:
                case TaggedLabelType.Olt:
                    // Device and link kinds are identified by MAC alone.
                    return Mac.Equals(peer.Mac);
                case TaggedLabelType.OnuPort:
				case TaggedLabelType.OltPort:
                    // Port kinds add PortType and PortNumber to the MAC, so the same number on a
                    // different port type makes a different label.
                    return Mac.Equals(peer.Mac) && PortType == peer.PortType && PortNumber == peer.PortNumber;
                case TaggedLabelType.OnuPortQueue:
                    return Mac.Equals(peer.Mac) && PortType == peer.PortType && PortNumber == peer.PortNumber && QueueNumber == peer.QueueNumber;
                case TaggedLabelType.OnuLinkQueue:
                    return Mac.Equals(peer.Mac) && QueueNumber == peer.QueueNumber;
                case TaggedLabelType.OltQueue:
                    // OLT queues are identified by path and queue only; Mac plays no part.
                    return PathID == peer.PathID && QueueNumber == peer.QueueNumber;
                case TaggedLabelType.OltPath:
                    return PathID == peer.PathID;
                case TaggedLabelType.OltDomain:
                    return DomainID == peer.DomainID;
                case TaggedLabelType.OltApp:
                    // Compares the nested labels recursively.
                    return AppID == peer.AppID && InnerLabel.Equals(peer.InnerLabel);
                case TaggedLabelType.OltDestination:
                    return DestinationID == peer.DestinationID;
                case TaggedLabelType.LueStatID:
                    return LueStatID == peer.LueStatID;
                // Kinds not listed here compare equal once their Type matches.
                default:
                    return true;
            }
        }

		/// <summary>
		/// The hash comes from Type alone, which Equals always compares, so equal labels hash
		/// the same; hashed collections find one by the other.
		/// </summary>
		public override int GetHashCode()
		{
			return Type.GetHashCode();
		}

        public TaggedLabel(TaggedLabelBase tkMsg, ITemplateContext context)
        {
            LoadFromTaggedLabel(tkMsg, context);
        }

        /// <summary>
        /// Builds the message class that matches Type and fills it from the fields that kind uses;
        /// a Type not listed here yields null. Port and port-queue kinds go through ToPortLabel,
        /// which needs the context to produce absolute port numbers.
        /// </summary>
        public TaggedLabelBase ToTaggedLabel(ITemplateContext context)
        {
            TaggedLabelBase rv = null;

            switch (Type)
            {
                case TaggedLabelType.Olt:
                    rv = new TaggedOltLabel(Mac);
                    break;
                case TaggedLabelType.Onu:
                    rv = new TaggedOnuLabel(Mac);
                    break;
                case TaggedLabelType.OnuLink:
                    rv = new TaggedOnuLinkLabel(Mac);
                    break;
                case TaggedLabelType.OltLink:
                    rv = new TaggedOltLinkLabel(Mac);
                    break;
                case TaggedLabelType.OnuPort:
                    rv = new TaggedOnuPortLabel(ToPortLabel(context));
                    break;
                case TaggedLabelType.OltPort:
                    rv = new TaggedOltPortLabel(ToPortLabel(context));
                    break;
				case TaggedLabelType.OltQueue:
					rv = new TaggedOltQueueLabel(ToOltQueueLabel().ToMsgLabel());
                    break;
                case TaggedLabelType.OnuPortQueue:
                    rv = new TaggedOnuPortQueueLabel(ToOnuPortQueueLabel(context));
                    break;
                case TaggedLabelType.OnuLinkQueue:
                    rv = new TaggedOnuLinkQueueLabel(ToOnuLinkQueueLabel());
                    break;
                case TaggedLabelType.OltPath:
                    rv = new TaggedOltPathLabel(PathID);
                    break;
                case TaggedLabelType.OltDomain:
                    rv = new TaggedOltDomainLabel(DomainID);
                    break;
                case TaggedLabelType.OltApp:
                    // The application ID goes through a byte cast into the message enum, and the
                    // nested label is converted recursively with the same context.
                    rv = new TaggedOltAppLabel((Ixnedex.Host.Messages.Tip.Structures.OltAppID)(byte)AppID, InnerLabel.ToTaggedLabel(context));
                    break;
                case TaggedLabelType.OltDestination:
                    rv = new TaggedOltDestLabel(DestinationID);
                    break;
                case TaggedLabelType.LueStatID:
                    rv = new TaggedLueStatIDLabel(LueStatID);
                    break;
            }

            return rv;
        }

		/// <summary>
		/// Pairs Mac with the absolute port number for the OLT or ONU side. OnuPortQueue is
		/// included so that ToOnuPortQueueLabel can reuse this; any other kind gets null.
		/// </summary>
		public Utilities.PortLabel ToPortLabel(ITemplateContext context)
		{
			switch (Type)
			{
				case TaggedLabelType.OltPort:
					return new Utilities.PortLabel(Mac, PortLabel.GetOltAbsolutePortNumber(context));
				case TaggedLabelType.OnuPort:
				case TaggedLabelType.OnuPortQueue:
					return new Utilities.PortLabel(Mac, PortLabel.GetOnuAbsolutePortNumber(context));

                default:
                    return null;
            }
        }
        /// <summary>
        /// Each of these three converters returns null unless Type is exactly the kind it builds.
        /// </summary>
        public OltQueueLabel ToOltQueueLabel()
        {
            if (Type != TaggedLabelType.OltQueue)
                return null;

            return new OltQueueLabel(PathID, QueueNumber);
        }
        public OnuPortQueueLabel ToOnuPortQueueLabel(ITemplateContext context)
        {
            if (Type != TaggedLabelType.OnuPortQueue)
                return null;
            
            return new OnuPortQueueLabel(ToPortLabel(context), QueueNumber);
        }
        public OnuLinkQueueLabel ToOnuLinkQueueLabel()
        {
            if (Type != TaggedLabelType.OnuLinkQueue)
                return null;

            return new OnuLinkQueueLabel(Mac, QueueNumber);
        }

        // These TELBEZO labels should not be used for normal SendRaws!  They're designed to be
        // used for grabbing TELBEZO settings like QoS Queues and RMON statistics!
        public TelbezoOnuPortLabelBase ToTelbezoOnuPortLabel(TelbezoVersion version)
        {
            // Chooses the per-version layout; any version other than 2.0 or 2.1 throws
            // NotSupportedException. Both builders return null unless Type is OnuPort.
            switch (version)
            {
                case TelbezoVersion.Telbezo20:
                    return ToTelbezoOnuPortLabel20();
                case TelbezoVersion.Telbezo21:
                    return ToTelbezoOnuPortLabel21();
                default: throw new NotSupportedException();
            }
        }

        public TelbezoOnuPortLabel21 ToTelbezoOnuPortLabel21()
        {
            if (Type != TaggedLabelType.OnuPort)
                return null;
            
            var rv = new TelbezoOnuPortLabel21();
            
            rv.TargetMac = Mac;
            rv.Version = TelbezoVersionInfo.Telbezo21;
            
            // For many TELBEZO functions, this is the standard label to use.  There are exceptations like VLAN tagging that need some modifications.
            rv.Label = Telbezo21OnuInstanceLabel.Onu;
            rv.Type = Telbezo21OnuPortType.Reserved;

            // Fixed at 0 here, so only the MAC and the port number vary with the label.
            rv.Options.CascadeSlot = 0;
            // Port numbering here starts at 1, with 0 used for an unknown port; see
            // GetTelbezoOnuPortNumber.
            rv.PortNumber = GetTelbezoOnuPortNumber();
            return rv;
        }

        public TelbezoOnuPortLabel20 ToTelbezoOnuPortLabel20()
        {
            if (Type != TaggedLabelType.OnuPort)
                return null;

            var rv = new TelbezoOnuPortLabel20();

            rv.TargetMac = Mac;
            rv.Version = TelbezoVersionInfo.Telbezo20;
            // TELBEZO 2.0 carries the port in one byte, so only the low 8 bits are kept, e.g. port 300
            // becomes 44.
            rv.Port = (byte)(GetTelbezoOnuPortNumber() & 0xFF);
            return rv;
        }

        private ushort GetTelbezoOnuPortNumber()
        {
            // Converts the zero-based PortNumber to a one-based TELBEZO number, e.g. 0 becomes 1; an
            // unknown port type maps to 0. PortNumber 65535 wraps to 0 in the ushort cast.
            return PortType == Ixnedex.Utils.Internal.PortType.UnknownPort ? (ushort)0 : (ushort)(PortNumber + 1);
        }

        /// <summary>
        /// Reads a message label back into fields. Type is cast from the numeric tag first, so the
        /// two enums must share values. The first class check that matches then loads only the
        /// fields of that kind, and the others keep their defaults. An unrecognized class throws
        /// ApplicationException after Type has already been set.
        /// </summary>
        private void LoadFromTaggedLabel(TaggedLabelBase lbl, ITemplateContext context)
        {
            Type = (PcHostGui.Templates.TaggedLabelType)lbl.Tag;

            if (lbl is TaggedOltLabel)
            {
                Mac = ((TaggedOltLabel)lbl).Label;
            }
            else if (lbl is TaggedOnuLabel)
            {
                Mac = ((TaggedOnuLabel)lbl).Label;
            }
            else if (lbl is TaggedOnuLinkLabel)
            {
                Mac = ((TaggedOnuLinkLabel)lbl).Label;
            }
            else if (lbl is TaggedOltLinkLabel)
            {
                Mac = ((TaggedOltLinkLabel)lbl).Label;

            }
            else if (lbl is TaggedOnuPortLabel)
            {
				LoadFromOnuPort(((TaggedOnuPortLabel)lbl).Label, context);
            }
            else if (lbl is TaggedOltPortLabel)
            {
                LoadFromOltPort(((TaggedOltPortLabel)lbl).Label, context);
            }
			else if (lbl is TaggedOltQueueLabel)
            {
				LoadFromOltQueue(((TaggedOltQueueLabel)lbl).Label);

            }
            else if (lbl is TaggedOnuPortQueueLabel)
            {
				LoadFromOnuPortQueue(((TaggedOnuPortQueueLabel)lbl).Label, context);

            }
            else if (lbl is TaggedOnuLinkQueueLabel)
            {
				LoadFromOnuLinkQueue(((TaggedOnuLinkQueueLabel)lbl).Label);
            }
            else if (lbl is TaggedOltPathLabel)
            {
                PathID = ((TaggedOltPathLabel)lbl).PathID;
            }
            else if (lbl is TaggedOltDomainLabel)
            {
                DomainID = ((TaggedOltDomainLabel)lbl).DomainID;
            }
            else if (lbl is TaggedOltAppLabel)
            {
                AppID = (PcHostGui.Templates.OltAppID)((TaggedOltAppLabel)lbl).AppID;
                // Builds the nested label through the constructor, so nested app labels load
                // recursively.
                InnerLabel = new TaggedLabel(((TaggedOltAppLabel)lbl).InnerLabel, context);
            }
            else if (lbl is TaggedOltDestLabel)
            {
                DestinationID = ((TaggedOltDestLabel)lbl).DestID;
            }
            else if (lbl is TaggedLueStatIDLabel)
            {
                LueStatID = ((TaggedLueStatIDLabel)lbl).StatID;
            }
            else
            {
                throw new ApplicationException("Unknown tagged label type: " + lbl.GetType().Name);
            }
        }

        // From the application to the LC Card - absolute port numbering on the ONU.
        private void LoadFromOnuPort(Utilities.PortLabel lbl, ITemplateContext context)
        {
            Mac = lbl.MacAddress;
            // The context turns the absolute ONU port number into a port type and relative number,
            // which the PortLabel setter splits into PortType and PortNumber.
            PortLabel = PortLabel.FromOnuAbsolutePortNumber(lbl.PortNumber, context);
        }

        // From the application to the LC Card - therefore, OLT has absolute addressing
        private void LoadFromOltPort(Utilities.PortLabel lbl, ITemplateContext context)
        {
			Mac = lbl.MacAddress;
            // Same conversion as for ONU ports, but on the OLT side.
            PortLabel = PortLabel.FromOltAbsolutePortNumber(lbl.PortNumber, context);
        }

		private void LoadFromOltQueue(Ixnedex.Host.Messages.Tip.Structures.OltQueueLabel lbl)
		{
			PathID = lbl.PathEndpoint;
			QueueNumber = lbl.QueueIndex;
		}

		private void LoadFromOnuPortQueue(OnuPortQueueLabel lbl, ITemplateContext context)
		{
			// Reuses the ONU port loading for Mac and the port fields, then adds the queue index.
			LoadFromOnuPort(lbl.Port, context);
			QueueNumber = lbl.QueueIndex;
		}

		private void LoadFromOnuLinkQueue(OnuLinkQueueLabel lbl)
		{
			Mac = lbl.LinkMac;
			QueueNumber = lbl.QueueIndex;
		}

        /// <summary>
        /// Short kind name for display. OnuPortQueue and OnuLinkQueue both read "ONU Queue", and
        /// GetDataLabel tells them apart by whether a port is shown. OltApp appends the application
        /// name from GetAppIDName.
        /// </summary>
        public string GetTypeLabel()
        {
            switch (Type)
            {
                case TaggedLabelType.Onu: return "ONU";
                case TaggedLabelType.OnuPort: return "ONU Port";
                case TaggedLabelType.OnuLink: return "ONU Link";
                case TaggedLabelType.OnuPortQueue: return "ONU Queue";
                case TaggedLabelType.OltPort: return "OLT Port";
                case TaggedLabelType.OltQueue: return "OLT Queue";
                case TaggedLabelType.OltLink: return "OLT Link";
                case TaggedLabelType.Olt: return "OLT";
                case TaggedLabelType.OltApp: return string.Format("OLT App ({0})", GetAppIDName(AppID));
                case TaggedLabelType.OltPath: return "OLT Path";
                case TaggedLabelType.OltDomain: return "OLT Domain";
                case TaggedLabelType.OnuLinkQueue: return "ONU Queue";
                case TaggedLabelType.OltDestination: return "OLT Destination";
                case TaggedLabelType.LueStatID: return "LUE Stat ID";
                default: return "Unknown";
            }
        }

        public string GetDataLabel()
        {
            switch (Type)
            {
                case TaggedLabelType.Olt:
                    // An OLT label carries no data to show, so GetFullLabel prints just "OLT".
                    return null;
                case TaggedLabelType.Onu:
                case TaggedLabelType.OnuLink:
                case TaggedLabelType.OltLink:
                    return string.Format("{0}", Mac);
                case TaggedLabelType.OnuPort:
                    return string.Format("{0} {1}", Mac, PortLabel.ToOnuString());
                case TaggedLabelType.OltPort:
                    return string.Format("{0}", PortLabel.ToOltString());
                case TaggedLabelType.OltDomain:
                    return string.Format("{0}", DomainID);
                case TaggedLabelType.OltPath:
                    return string.Format("{0}", PathID);
                case TaggedLabelType.OnuPortQueue:
                    return string.Format("{0} {1}: {2}", Mac, PortLabel.ToOnuString(), QueueNumber);
                case TaggedLabelType.OnuLinkQueue:
                    return string.Format("{0}: {1}", Mac, QueueNumber);
                case TaggedLabelType.OltQueue:
                    // Path and queue are joined by a dot, e.g. PathID 2 and QueueNumber 5 give
                    // "2.5".
                    return string.Format("{0}.{1}", PathID, QueueNumber);
                case TaggedLabelType.OltApp:
                    // Wraps the nested label's data in angle brackets; its own kind name is not
                    // shown.
                    return string.Format("<{0}>", InnerLabel.GetDataLabel());
                case TaggedLabelType.OltDestination:
                    return string.Format("{0}", DestinationID);
                case TaggedLabelType.LueStatID:
                    return string.Format("{0}", LueStatID);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Joins kind and data with ": ", e.g. an OltQueue label with PathID 2 and QueueNumber 5
        /// reads "OLT Queue: 2.5". When the data part is null, only the kind name is returned.
        /// </summary>
        public string GetFullLabel()
        {
            var typeLabel = GetTypeLabel();
            var dataLabel = GetDataLabel();
            if (dataLabel == null)
            {
                return typeLabel;
            }
            return string.Format("{0}: {1}", typeLabel, dataLabel);
        }

        public static string GetAppIDName(OltAppID app)
        {
            switch (app)
            {
                case OltAppID.Igmp: return "IP Multicast";
                case OltAppID.Eapol: return "EAPOL";
                case OltAppID.Oam: return "OAM";
                case OltAppID.Dhcp: return "DHCP";
                case OltAppID.Arp: return "ARP";
                case OltAppID.Pppoe: return "PPPoE";
                case OltAppID.Mpcp: return "MPCP";
                case OltAppID.Loopback: return "Loopback";
                case OltAppID.FrameCapture: return "Frame Capture";
                case OltAppID.HostIfVlan: return "Host I/F VLAN";
                case OltAppID.Rstp: return "RSTP";
                case OltAppID.Ndp: return "NDP";
                case OltAppID.DhcpV6: return "DHCPv6";
                case OltAppID.MpcpReport: return "MPCP Reporting";
                case OltAppID.LueStats: return "LUE User Stats";
                // Values without a name show their number, e.g. "Unknown (99)".
                default: return string.Format("Unknown ({0})", (int) app);
            }
        }
    }
}
