namespace FrameLib
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Utilities;

    public class FlLayerIcmpV6DataEcho : FlLayerIcmpV6DataBase
    {
        public UInt16 Identifier { get; set; }
        public UInt16 SequenceNumber { get; set; }
        public List<byte> MessageData { get; set; }
        public FlLayerIcmpV6DataEcho()
        {
            //arbitrary string just for example purpose.
            this.MessageData = new List<byte> { 0x54, 0x68, 0x69, 0x73, 0x20, 0x69, 0x73, 0x20, 0x61, 0x6e, 0x20, 0x49, 0x43, 0x4d, 0x50, 0x20, 0x50, 0x69, 0x6e, 0x67, 0x2e };
        }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            b.Write(this.Identifier);
            b.Write(this.SequenceNumber);
            b.Write(this.MessageData.ToArray());
        }

        public void Unpack(BinaryReader b, FlLayerIpv6 ipv6)
        {
            base.Unpack(b);
            this.Identifier = b.ReadUInt16();
            this.SequenceNumber = b.ReadUInt16();
            // Payload length less the 8-byte ICMPv6 echo header gives the data size.
            int count = ipv6.Header.PayloadLength - 8;
            this.MessageData = new List<byte>(b.ReadBytes(count)); 
        }

        public override void FillDynamicFields(FlLayerIpv6 ipv6)
        {
            this.CalculateChecksum(ipv6);            
        }

        public override string ToString()
        {
            return ClassPrinter.WriteObject(this, true);
        }
        
        /// <summary>
        /// The checksum covers an IPv6 pseudo-header: source, destination, a 32-bit length and a
        /// next-header field, followed by the message itself.
        /// </summary>
        public override UInt16 CalculateChecksum(FlLayerIpv6 ipv6)
        {
            FlIpv6Header header = ipv6.Header;
            UInt16 newChecksum = 0;
            // The stored checksum must be zero while the message is packed into the sum.
            this.Checksum = 0;
            MemoryStream bytes = new MemoryStream();
            BigEndianBinaryWriter pWriter = new BigEndianBinaryWriter(bytes);

            header.Source.Pack(pWriter);
            header.Destination.Pack(pWriter);
            // Two zero bytes and the 16-bit layer length together fill the 32-bit length field.
            pWriter.Write(new byte[2]);
            pWriter.Write(this.GetLayerLength());
            // Three zero bytes and then the next-header byte finish the pseudo-header.
            pWriter.Write(new byte[3]);
            pWriter.Write((byte)0x3A);

            this.Pack(pWriter);

            newChecksum = IPV4HeaderCheckSum.CalculateIpV4HeaderChecksum(bytes.ToArray());

            this.Checksum = newChecksum;

            return newChecksum;
        }

        protected override UInt16 GetLayerLength()
        {
            // Base length plus 4 bytes for identifier and sequence number plus the data, for
            // example 4 + 4 + 21 = 29.
            return (UInt16)(this.baseLength + 0x04 + this.MessageData.Count);
        }
    }
}
