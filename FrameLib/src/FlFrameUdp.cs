/*
 * Parses and serialises a UDP datagram: the UDP header layer plus an optional payload chosen by
 * destination port. The DHCPv4 ports yield a BootP frame. The DHCPv6 ports read the first payload
 * byte as a message type and yield either a DHCPv6 frame or a relay frame. DhcpV6, BootP and
 * DhcpV6RelayAgent are typed views of the one Payload slot and are hidden from property browsing.
 * FillDynamicFields fills the payload first, then gives the UDP layer the enclosing IPv4 or IPv6
 * layer together with the payloads.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using Utilities;

namespace FrameLib
{
    #region Doc

    /*
    User Datagram Header Format                                
                                                                                
        0      7 8     15 16    23 24    31                                    
       +--------+--------+--------+--------+                                   
       |     Source      |   Destination   |                                  
       |      Port       |      Port       |                                  
       +--------+--------+--------+--------+                                   
       |                 |                 |                                   
       |     Length      |    Checksum     |                                   
       +--------+--------+--------+--------+                                   
       |                                                                       
       |          data octets ...                                              
       +---------------- ...    
    */

    #endregion

    [TypeDescriptionProvider(typeof (CustomTypeDescriptionProvider))]
    public class FlFrameUdp : FlFrameBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public FlFrameUdp()
        {
            layer = new FlLayerUdp();
        }

        /// <summary>
        /// Constructor from Udp Layer
        /// </summary>
        /// <param name="udpLayer"></param>
        public FlFrameUdp(FlLayerUdp udpLayer)
        {
            layer = udpLayer;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="b"></param>
        public FlFrameUdp(BinaryReader b)
            : this()
        {
            Unpack(b);
        }

        #region Udp

        /// <summary>
        /// Udp member
        /// </summary>
        public FlLayerUdp Udp
        {
            get { return layer as FlLayerUdp; }
        }

        #endregion

        #region DhcpV6

        /// <summary>
        /// DhcpV6
        /// </summary>
        [Browsable(false)]
        public FlFrameDhcpV6 DhcpV6
        {
            get
            {
                // Each of the three typed getters returns null when there is no payload or when
                // the payload is of another type. Each setter overwrites the shared Payload slot.
                if (Payload != null && Payload is FlFrameDhcpV6)
                {
                    return Payload as FlFrameDhcpV6;
                }
                return null;
            }

            set { Payload = value; }
        }

        #endregion

        #region BootP

        /// <summary>
        /// BootP
        /// </summary>
        [Browsable(false)]
        public FlFrameBootP BootP
        {
            get
            {
                if (Payload != null && Payload is FlFrameBootP)
                {
                    return Payload as FlFrameBootP;
                }
                return null;
            }

            set { Payload = value; }
        }

        #endregion

        #region DhcpV6RelayAgent

        /// <summary>
        /// DhcpV6RelayAgent
        /// </summary>
        [Browsable(false)]
        public FlFrameDhcpV6Relay DhcpV6RelayAgent
        {
            get
            {
                if (Payload != null && Payload is FlFrameDhcpV6Relay)
                {
                    return Payload as FlFrameDhcpV6Relay;
                }
                return null;
            }

            set { Payload = value; }
        }

        #endregion

        #region Overrides

        internal override void Pack(BinaryWriter b)
        {
            Udp.Pack(b);
            if (Payload != null)
            {
                Payload.Pack(b);
            }
        }

        internal override void Unpack(BinaryReader b)
        {
            Udp.Unpack(b);

            // Only the destination port is checked. A datagram to any other port gets no payload,
            // and its data bytes are left unread in b.
            switch (Udp.DestinationPort)
            {
                case FlUdpPorts.Dhcpv4Server:
                case FlUdpPorts.Dhcpv4Client:
                    // BootP reads straight from b, continuing right after the UDP header, with no
                    // sub-stream to bound it.
                    BootP = new FlFrameBootP(b);
                    break;
                case FlUdpPorts.Dhcpv6Client:
                case FlUdpPorts.Dhcpv6Server:
                    // One byte is consumed here as the DHCPv6 message type. For a value outside
                    // both case groups, nothing is constructed and the byte stays consumed.
                    var ety = (FlDhcpV6MessageTypes) b.ReadByte();
                    switch (ety)
                    {
                        case FlDhcpV6MessageTypes.Solicit:
                        case FlDhcpV6MessageTypes.Advertise:
                        case FlDhcpV6MessageTypes.Request:
                        case FlDhcpV6MessageTypes.Confirm:
                        case FlDhcpV6MessageTypes.Renew:
                        case FlDhcpV6MessageTypes.Rebind:
                        case FlDhcpV6MessageTypes.Reply:
                        case FlDhcpV6MessageTypes.Release:
                        case FlDhcpV6MessageTypes.Decline:
                        case FlDhcpV6MessageTypes.Reconfigure:
                        case FlDhcpV6MessageTypes.InformationRequest:
                            // Both DHCPv6 branches step back one byte so that the chosen frame
                            // reads the message type as its own first field.
                            b.BaseStream.Position -= 1; //Back up stream we need the type in the DHCP Layer
                            DhcpV6 = new FlFrameDhcpV6(b);
                            break;
                        case FlDhcpV6MessageTypes.RelayForward:
                        case FlDhcpV6MessageTypes.RelayReply:
                            b.BaseStream.Position -= 1; //Back up stream
                            DhcpV6RelayAgent = new FlFrameDhcpV6Relay(b);
                            break;
                    }
                    break;
            }
        }

        public override string ToString()
        {
            string payload = Payload == null ? "" : Payload.ToString();

            return Udp.ToString() + "\n" + payload;
        }

        /// <summary>
        /// This generates and sets dynamic variables
        /// </summary>
        public override void FillDynamicFields()
        {
            // The payload is filled first so that GetPayloads passes its final values to the UDP
            // layer.
            if (Payload != null)
            {
                Payload.FillDynamicFields();
            }

            // The UDP layer gets its parent's IP layer when the parent is an IPv4 or IPv6 frame.
            // With any other parent, or no parent, the UDP layer's dynamic fields are left
            // unchanged.
            if (Parent is FlFrameIpv4)
            {
                Udp.FillDynamicFields(((FlFrameIpv4) Parent).Ipv4, GetPayloads());
            }
            else if (Parent is FlFrameIpv6)
            {
                Udp.FillDynamicFields(((FlFrameIpv6) Parent).Ipv6, GetPayloads());
            }
        }

        #endregion //Overrides
    }
}
