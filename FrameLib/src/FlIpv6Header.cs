/*
 * Models the fixed IPv6 header. Version, traffic class and flow label are bit fields within one
 * 32-bit word, stored as a single uint. That word is followed by payload length, next header, hop
 * limit, source and destination.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net.Sockets;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Class for the main IPv6 header
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlIpv6Header : IPackable
    {
        /// <summary>
        /// Top four bits hold the version. The initial value 6 &lt;&lt; 28 is 0x60000000, with
        /// traffic class and flow label at zero.
        /// </summary>
        uint header = (uint)6 << 28;

        public byte Version
        {
            get { return (byte)(this.header >> 28); }
            // Keeps the low 28 bits and stores only the low nibble of the value, so 0x16 stores
            // version 6.
            set { this.header = (header & 0x0FFFFFFF) | ((uint)(value & 0x0F) << 28); }
        }
        public byte TrafficClass
        {
            get { return (byte)((header >> 20) & 0xFF); }
            // The byte is shifted into bits 20 to 27. For example, 0xB8 becomes 0x0B800000, and
            // the version and flow label bits stay untouched.
            set { this.header = (header & 0xF00FFFFF) | ((uint)(value << 20) & 0x0FF00000); }
        }
        public UInt32 FlowLabel
        {
            get { return (header & 0x000FFFFF); }
            // Only the low 20 bits are kept, so 0x123456 is stored as 0x23456.
            set { this.header = (header & 0xFFF00000) | ((value) & 0x000FFFFF); }
        }
        public UInt16 PayloadLength { get; set; }
        public IpProtocol NextType { get; set; }
        public Byte HopLimit { get; set; }

        public Ipv6Address Source = new Ipv6Address();
        public Ipv6Address Destination = new Ipv6Address();

        /// <summary>
        /// Creates plan IPv6 header with version=6 and hop limit=1
        /// </summary>
        public FlIpv6Header()
        {
            this.HopLimit = 1;
            Source = new Ipv6Address();
            Destination = new Ipv6Address();
        }

        public FlIpv6Header(BinaryReader b) : this()
        {
            Unpack(b);
        }

        public void Pack(BinaryWriter b)
        {
            // The three bit fields leave as one uint, so their byte order follows the writer. With
            // a big-endian writer, the version lands in the first nibble on the wire.
            b.Write(this.header);
            b.Write(this.PayloadLength);
            b.Write((byte)this.NextType);
            b.Write(this.HopLimit);
            this.Source.Pack(b);
            this.Destination.Pack(b);
        }

        public void Unpack(BinaryReader b)
        {
            // Replaces the whole first word; a version other than 6 is accepted and kept as read.
            header = b.ReadUInt32();
            PayloadLength = b.ReadUInt16();
            NextType = (IpProtocol)b.ReadByte();
            HopLimit = b.ReadByte();
            this.Source.Unpack(b);
            this.Destination.Unpack(b);
        }
        public override string ToString()
        {
            return ClassPrinter.WriteObject(this, true);
        }
    }
}
