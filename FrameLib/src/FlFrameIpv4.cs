using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Protocol class for IP version 4
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlFrameIpv4 : FlFrameBase
    {
        //
        // Constructors
        //
        /// <summary>
        /// Create an instance of FlFrameIpv4
        /// </summary>
        public FlFrameIpv4()
        {
            // The layer is created here so the reading constructor and Unpack always have an
            // instance to fill.
            this.layer = new FlLayerIpv4();
        }


        /// <summary>
        /// Create an instance of FlFrameIpv4 by setting the IPv4 layer
        /// </summary>
        /// <param name="ipv4">The IPv4 layer for this instance</param>
        public FlFrameIpv4(FlLayerIpv4 ipv4)
        {
            this.layer = ipv4;
        }


        /// <summary>
        /// Unpacks from a BinaryReader
        /// </summary>
        public FlFrameIpv4(BinaryReader b) : this()
        {
            Unpack(b);
        }


        /// <summary>
        /// Gets the FlLayerIpv4 for this instance
        /// </summary>
        public FlLayerIpv4 Ipv4
        {
            get { return this.layer as FlLayerIpv4; }
        }


        //
        // Properties
        //
        /// <summary>
        /// Gets/sets the data payload as a FlFrameIgmpV1
        /// </summary>
        public FlFrameIgmpV1 IgmpV1
        {
            get { return this.Payload as FlFrameIgmpV1; }
            set { this.Payload = value; }
        }


        /// <summary>
        /// Gets/sets the data payload as a FlFrameIcmpV4
        /// </summary>
        public FlFrameIcmpV4 IcmpV4
        {
            get { return this.Payload as FlFrameIcmpV4; }
            set { this.Payload = value; }
        }


        /// <summary>
        /// Gets/sets the data payload as a FlFrameIgmpV2
        /// </summary>
        public FlFrameIgmpV2 IgmpV2
        {
            get { return this.Payload as FlFrameIgmpV2; }
            set { this.Payload = value; }
        }


        /// <summary>
        /// Gets/sets the data payload as a FlFrameIgmpV3
        /// </summary>
        public FlFrameIgmpV3 IgmpV3
        {
            get { return this.Payload as FlFrameIgmpV3; }
            set { this.Payload = value; }
        }


        /// <summary>
        /// Gets/sets the payload as a FlFrameTkIpPayload
        /// </summary>
        public FlFrameTkIpPayload TkIpPayload
        {
            get { return this.Payload as FlFrameTkIpPayload; }
            set { this.Payload = value; }
        }


        /// <summary>
        /// Gets/sets the data payload as a FlFrameUdp
        /// </summary>
        public FlFrameUdp Udp
        {
            get { return this.Payload as FlFrameUdp; }
            set { this.Payload = value; }
        }


        //
        // Methods
        //

        /// <summary>
        /// Packs the instance into a BinaryWriter
        /// </summary>
        /// <param name="b"></param>
        internal override void Pack(BinaryWriter b)
        {
            Ipv4.Pack(b);
            if (this.Payload != null)
            {
                this.Payload.Pack(b);
            }
        }


        /// <summary>
        /// Unpacks the layer from a BinaryReader
        /// </summary>
        /// <param name="b"></param>
        internal override void Unpack(BinaryReader b)
        {
            Ipv4.Unpack(b);

            // The stream position is saved after the IP header so it can be restored if parsing
            // the payload throws.
            SavePosition(b);    // breaking to avoid StreamOverflows

            try
            {
                switch (Ipv4.Protocol)
                {
                    case IpProtocol.Igmp:
                        // Need to determine igmpv1 from v2 or v3
                        int headerlen = Ipv4.TotalLength - Ipv4.Vhl.HeaderLength * 4;

                        // Eight bytes of IP payload means IGMPv1 or v2; any other length is parsed
                        // as IGMPv3.
                        if (headerlen == 8)
                        {
                            // Its igmpv1 or 2.  We'll have to check the first two bytes
                            long pos = b.BaseStream.Position;
                            var type = b.ReadByte();
                            var maxRespTime = b.ReadByte();
                            // The two bytes are only peeked; the stream is rewound so the chosen
                            // IGMP parser reads from the start of the message.
                            b.BaseStream.Position = pos;
                            // A zero response time is treated as v1 unless the type is one that
                            // only exists in v2, such as a leave or a query.
                            if (maxRespTime == 0 && type != (byte)FlIgmpV2Type.LeaveGroup && type != (byte)FlIgmpV2Type.QueryResponse)
                            {
                                // Igmpv1
                                IgmpV1 = new FlFrameIgmpV1(b);
                                return;
                            }
                            else
                            {   // Igmpv2
                                IgmpV2 = new FlFrameIgmpV2(b);
                                return;
                            }
                        }
                        else
                        {   // Igmpv3
                            IgmpV3 = new FlFrameIgmpV3(b);
                            return;
                        }

                    case IpProtocol.Icmp:
                        // ICMP gets the IP layer as well, which the ICMP frame may need to parse
                        // its contents.
                        IcmpV4 = new FlFrameIcmpV4(b, Ipv4);
                        return;

                    case IpProtocol.Udp:
                        Udp = new FlFrameUdp(b);
                        return;

                    case IpProtocol.TkIpPayload:
                        TkIpPayload = new FlFrameTkIpPayload(b);
                        return;

                    default:
                        break;
                }
            }
            catch (IOException)
            {
                // Overflow so must be some other protocol
                ReloadPosition(b);
                return;
            }
            catch (ApplicationException)
            {
                // Parse errors of the ApplicationException kind are handled the same way: rewind
                // and leave the payload empty.
                ReloadPosition(b);
                return;
            }
        }


        /// <summary>
        /// Gets a string representing the class
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            var payload = (Payload == null) ? "" : Payload.ToString();
            return Ipv4.ToString() + "\n" + payload;
        }


        /// <summary>
        /// Calls FillDynamicFields() on all protocols
        /// </summary>
        public override void FillDynamicFields()
        {
            if (Payload != null)
            {
                // The payload goes first so that its lengths and checksums are final before the IP
                // header's total length and checksum are worked out.
                Payload.FillDynamicFields();
            }

            // The IP layer's length and checksum are calculated from the already filled payloads.
            Ipv4.FillDynamicFields(GetPayloads());
        }
    }
}
