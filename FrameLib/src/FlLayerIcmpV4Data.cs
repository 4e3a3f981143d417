/*
 * Models ICMPv4 messages. An abstract base holds type, code and checksum and provides a static
 * factory that peeks at the type byte to choose a subclass. The echo-reply subclass adds
 * identifier, sequence number and data. Unpack takes the enclosing IPv4 layer because the data
 * length is derived from its length fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Utilities;

namespace FrameLib
{
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public abstract class FlLayerIcmpV4Data
    {
        public FlIcmpV4Type Type { get; set; }
        public byte Code { get; set; }
        public UInt16 Checksum { get; set; }

        public static FlLayerIcmpV4Data UnpackData(BinaryReader b, FlLayerIpv4 ipv4)
        {
            FlIcmpV4Type type = (FlIcmpV4Type)b.ReadByte();
            // Steps back one byte so the chosen subclass reads the type again through base.Unpack;
            // the stream must support seeking.
            b.BaseStream.Position--;
            switch (type)
            {
                case FlIcmpV4Type.EchoReply: return new FlLayerIcmpV4DataEchoReply(b, ipv4);
                case FlIcmpV4Type.Echo: return new FlLayerIcmpV4DataEcho(b, ipv4);
                // Only Echo and EchoReply are parsed; any other type throws ApplicationException.
                default: throw new ApplicationException("Unknown ICMPv4 type " + type);
            }
        }

        /// <summary>
        /// Measures the size by packing into a scratch stream. Endianness does not affect the byte
        /// count.
        /// </summary>
        public int Length()
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter b = new BinaryWriter(ms);
            Pack(b);
            b.Close();

            return ms.ToArray().Length;
        }

        public virtual void Pack(BinaryWriter b)
        {
            b.Write((byte)Type);
            b.Write(Code);
            b.Write(Checksum);
        }

        public virtual void Unpack(BinaryReader b, FlLayerIpv4 ipv4)
        {
            Type = (FlIcmpV4Type)b.ReadByte();
            Code = b.ReadByte();
            Checksum = b.ReadUInt16();
        }

        public override string ToString()
        {
            return ClassPrinter.WriteObject(this, true);
        }
    }

    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlLayerIcmpV4DataEchoReply : FlLayerIcmpV4Data
    {
        /// <summary>
        /// These have private setters, so only the constructors and Unpack change them.
        /// </summary>
        public UInt16 Identifier { get; private set; }
        public UInt16 SequenceNumber { get; private set; }
        public List<byte> Data { get; private set; }

        /// <summary>
        /// Builds an empty reply: type EchoReply, code 0, identifier and sequence 0, and no data.
        /// </summary>
        public FlLayerIcmpV4DataEchoReply() : this(0, 0, new byte[] { })
        {
        }

        public FlLayerIcmpV4DataEchoReply(UInt16 identifier, UInt16 sequenceNumber, byte[] data) : base()
        {
            Type = FlIcmpV4Type.EchoReply;
            Code = 0;
            Data = new List<byte>();

            Identifier = identifier;
            SequenceNumber = sequenceNumber;
            Data.AddRange(data);
        }

        public FlLayerIcmpV4DataEchoReply(BinaryReader b, FlLayerIpv4 ipv4) : this()
        {
            Unpack(b, ipv4);
        }


        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            b.Write(Identifier);
            b.Write(SequenceNumber);

            b.Write(Data.ToArray());
        }

        public override void Unpack(BinaryReader b, FlLayerIpv4 ipv4)
        {
            base.Unpack(b, ipv4);
            Identifier = b.ReadUInt16();
            SequenceNumber = b.ReadUInt16();

            // The data runs to the end of the IPv4 datagram. The 8 is this header's bytes: type,
            // code, checksum, identifier and sequence. For TotalLength 84 and a header length of 5
            // words, 84 - 20 - 8 = 56 data bytes.
            int dataLength = ipv4.TotalLength - (ipv4.Vhl.HeaderLength * 4) - 8;
            // Clearing first lets a second Unpack replace the data instead of appending to it.
            Data.Clear();
            Data.AddRange(b.ReadBytes(dataLength));
        }
    }
}
