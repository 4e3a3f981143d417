namespace FrameLib
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Utilities;
    using System.ComponentModel;

    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlLayerIcmpV4DataEcho : FlLayerIcmpV4Data
    {
        public FlLayerIcmpV4DataEcho()
            : this(0, 0, new byte[]{})
        {
        }

        public FlLayerIcmpV4DataEcho(UInt16 identifier, UInt16 sequenceNumber, byte[] data)
        {
            this.Type = FlIcmpV4Type.Echo;
            this.Code = 0;
            // The list is created before AddRange, so a null data array fails at AddRange.
            this.Data = new List<byte>();          

            this.Identifier = identifier;
            this.SequenceNumber = sequenceNumber;
            this.Data.AddRange(data);
        }

        public FlLayerIcmpV4DataEcho(BinaryReader b, FlLayerIpv4 ipv4)
            :this()
        {
            this.Unpack(b, ipv4);
        }

        public UInt16 Identifier { get; set; }
        public UInt16 SequenceNumber { get; set; }
        public List<Byte> Data { get; private set; }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            b.Write(this.Identifier);
            b.Write(this.SequenceNumber);
            b.Write(this.Data.ToArray());
        }

        public override void Unpack(BinaryReader b, FlLayerIpv4 ipv4)
        {
            base.Unpack(b, ipv4);
            this.Identifier = b.ReadUInt16();
            this.SequenceNumber = b.ReadUInt16();
            // IPv4 total length less the header (header words times 4) and the 8-byte echo header,
            // for example 60 - 20 - 8 = 32 data bytes.
            int dataLength = ipv4.TotalLength - (ipv4.Vhl.HeaderLength * 4) - 8;
            // Clears the list so data read earlier is replaced, not added to.
            this.Data.Clear();
            this.Data.AddRange(b.ReadBytes(dataLength));
        }
    }
}
