/*
 * Models a UDP header as four 16-bit fields, packed in order. FillDynamicFields sets UdpLength and
 * Checksum from the enclosing IP layer and the payload layers. Each checksum method builds a
 * pseudo-header in IPv4 or IPv6 form, followed by the UDP header with the checksum zeroed and then
 * the packed payload. The result is passed to IPV4HeaderCheckSum.CalculateIpV4HeaderChecksum.
 */
using System;
using System.ComponentModel;
using System.IO;
using Utilities;

namespace FrameLib
{
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlLayerUdp : FlLayer
    {
        public FlUdpPorts SourcePort { get; set; }
        public FlUdpPorts DestinationPort { get; set; }
        public UInt16 UdpLength { get; set; }
        public UInt16 Checksum { get; set; }
        /// <summary>
        /// The UDP header is 8 bytes: two ports, the length and the checksum.
        /// </summary>
        private static UInt16 HEADER_FIELD_LENGTH = 8;

        public FlLayerUdp() : base()
        {
        }
        public FlLayerUdp(BinaryReader b) : this()
        {
            Unpack(b);
        }

        public override void Pack(BinaryWriter b)
        {
            b.Write((ushort)SourcePort);
            b.Write((ushort)DestinationPort);
            b.Write(UdpLength);
            b.Write(Checksum);
        }

        public override void Unpack(BinaryReader b)
        {
            // Reading signed and casting to unsigned keeps the bits, so port 0xFFFF is read as -1
            // and stored as 65535.
            SourcePort = (FlUdpPorts)((UInt16)b.ReadInt16());
            DestinationPort = (FlUdpPorts)((UInt16)b.ReadInt16());
            UdpLength = (UInt16)b.ReadInt16();
            Checksum = (UInt16)b.ReadInt16();
        }

        /// <summary>
        /// Fills in the length field from the packed length
        /// Calculates Checksum
        /// </summary>
        public void FillDynamicFields(FlLayer ipLayer, params FlLayer[] payload)
        {
            // An ipLayer that is neither FlLayerIpv4 nor FlLayerIpv6 leaves both fields untouched.
            if (ipLayer is FlLayerIpv4)
            {
                if (payload != null && payload.Length > 0)
                {
                    // Over IPv4, only a BootP first payload is handled. Any other non-empty
                    // payload leaves the length and checksum as they were.
                    if (payload[0] is FlLayerBootP)
                    {
                        // Length is 8 header bytes plus the size reported by GetPppoeLength. The
                        // checksum runs afterwards because the pseudo-header uses UdpLength.
                        this.UdpLength = (UInt16)(FlLayerUdp.HEADER_FIELD_LENGTH + ((FlLayerBootP)payload[0]).GetPppoeLength());
                        this.Checksum = this.CalculateV4Checksum((FlLayerIpv4)ipLayer, payload);
                    }
                }
                else
                {
                    // With no payload, the datagram is just the 8-byte header.
                    this.UdpLength = FlLayerUdp.HEADER_FIELD_LENGTH;
                    this.Checksum = this.CalculateV4Checksum((FlLayerIpv4)ipLayer, payload);
                }
            }
            else if (ipLayer is FlLayerIpv6)
            {
                if (payload != null && payload.Length > 0)
                {
                    if (payload[0] is FlLayerDhcpV6)
                    {
                        ((FlLayerDhcpV6)payload[0]).FillDynamicFields();
                        // The DHCPv6 layer fills its own fields first, so its length and the
                        // checksum are computed over its final bytes.
                        this.UdpLength = (UInt16)(FlLayerUdp.HEADER_FIELD_LENGTH + ((FlLayerDhcpV6)payload[0]).GetLength());
                        this.Checksum = this.CalculateV6Checksum((FlLayerIpv6)ipLayer, payload);
                    }
                    else
                    {
                        // Other IPv6 payload types are not handled and leave the length and
                        // checksum unchanged.
                        if (payload[0] is FlLayerDhcpV6RelayAgent)
                        {
                            ((FlLayerDhcpV6RelayAgent)payload[0]).FillDynamicFields();
                            this.UdpLength = (UInt16)(FlLayerUdp.HEADER_FIELD_LENGTH + ((FlLayerDhcpV6RelayAgent)payload[0]).GetLength());
                            this.Checksum = this.CalculateV6Checksum((FlLayerIpv6)ipLayer, payload);
                        }
                    }
                }
                else
                {
                    this.UdpLength = FlLayerUdp.HEADER_FIELD_LENGTH;
                    this.Checksum = this.CalculateV6Checksum((FlLayerIpv6)ipLayer, payload);
                }
            }
        }

        public UInt16 CalculateV4Checksum(FlLayerIpv4 ipLayer, params FlLayer[] payload)
        {
            UInt16 checksum = 0;
            // Zeroing the Checksum property is needed because the header is summed with a zero
            // checksum field. As a side effect, the property stays 0 until the caller stores the
            // returned value.
            Checksum = 0;
            MemoryStream ms = new MemoryStream();
            BigEndianBinaryWriter udpPkt = new BigEndianBinaryWriter(ms);

            ipLayer.Source.Pack(udpPkt);
            ipLayer.Dest.Pack(udpPkt);

            // The IPv4 pseudo-header is source, destination, a zero byte, protocol 17 (UDP) and
            // the UDP length.
            udpPkt.Write((byte)0);
            udpPkt.Write((byte)17);

            // UdpLength appears twice, in the pseudo-header and in the header, so it must be set
            // before the checksum is computed.
            udpPkt.Write(UdpLength);
            udpPkt.Write((ushort)SourcePort);
            udpPkt.Write((ushort)DestinationPort);
            udpPkt.Write(UdpLength);
            udpPkt.Write(Checksum);

            // A null payload list adds no data; each layer is packed in the order given.
            if (payload != null)
            {
                foreach (FlLayer layer in payload)
                {
                    layer.Pack(udpPkt);
                }
            }
            udpPkt.Close();

            checksum = IPV4HeaderCheckSum.CalculateIpV4HeaderChecksum(ms.ToArray());
            return checksum;
        }

        public UInt16 CalculateV6Checksum(FlLayerIpv6 ipLayer, params FlLayer[] payload)
        {
            UInt16 checksum = 0;
            Checksum = 0;
            MemoryStream ms = new MemoryStream();
            BigEndianBinaryWriter udpPkt = new BigEndianBinaryWriter(ms);
            ipLayer.Header.Source.Pack(udpPkt);
            ipLayer.Header.Destination.Pack(udpPkt);
            // The IPv6 pseudo-header puts the length in a 32-bit field, high two bytes zero, then
            // three zero bytes and next header 17.
            udpPkt.Write(new byte[2]);
            udpPkt.Write(this.UdpLength);
            udpPkt.Write(new byte[] { 0, 0, 0, 17 });
            udpPkt.Write((ushort)SourcePort);
            udpPkt.Write((ushort)DestinationPort);
            udpPkt.Write(this.UdpLength);
            udpPkt.Write(Checksum);
            if (payload != null)
            {
                foreach (var layer in payload)
                {
                    layer.Pack(udpPkt);
                }
            }
            udpPkt.Close();
            checksum = IPV4HeaderCheckSum.CalculateIpV4HeaderChecksum(ms.ToArray());
            return checksum;
        }
    }
}
