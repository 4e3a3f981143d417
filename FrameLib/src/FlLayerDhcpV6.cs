using System.Collections.Generic;
using System.IO;
using Utilities;

namespace FrameLib
{
    public class FlLayerDhcpV6 : FlLayer
    {
        public FlDhcpV6MessageTypes MessageType { get; set; }

        public uint TransactionId { get; set; }

        public List<FlDhcpV6OptionBase> Options { get; private set; }

        public FlLayerDhcpV6()
            : this(FlDhcpV6MessageTypes.Request, 0) { }

        public FlLayerDhcpV6(FlDhcpV6MessageTypes type, uint id)
        {
            MessageType = type;
            // The transaction id is 24 bits, so higher bits are dropped. For example, 0x12345678
            // becomes 0x345678.
            TransactionId = id & 0xffffff;
            Options = new List<FlDhcpV6OptionBase>();
        }

        public FlLayerDhcpV6(BinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public void AddOption(FlDhcpV6OptionBase newOption)
        {
            Options.Add(newOption);
        }

        public override void Pack(BinaryWriter b)
        {
            b.Write((byte)MessageType);
            // Written big-endian-style as 1 byte and then 2 bytes. The frame's BigEndianBinaryWriter
            // writes the ushort high byte first, matching Unpack.
            b.Write((byte)((TransactionId >> 16) & 0xff));
            b.Write((ushort)(TransactionId & 0xffff));
            foreach(var o in Options) {
                o.Pack(b);
            }
        }

        public override void Unpack(BinaryReader b)
        {
            Options.Clear();
            MessageType = (FlDhcpV6MessageTypes)b.ReadByte();
            var id = b.ReadBytes(3);
            TransactionId = (uint)(id[0] << 16 | id[1] << 8 | id[2]);
            // The loop stops once fewer than 4 bytes remain, so a trailing 4-byte option header
            // with no data is still read.
            while (b.BaseStream.Position + 4 <= b.BaseStream.Length) {
                ushort optCode = b.ReadUInt16();
                if (FlDhcpV6OptionBase.IsSupportedOption(optCode)) {
                    Options.Add(FlDhcpV6OptionBase.UnpackOption(b, (FlDhcpV6OptCodes)optCode));
                } else {
                    // Unsupported options are skipped by their length field so that parsing can
                    // continue.
                    b.ReadBytes(b.ReadUInt16());
                }
            }
        }

        public void UnpackAsOption(BinaryReader b, ushort length)
        {
            Options.Clear();
            MessageType = (FlDhcpV6MessageTypes)b.ReadByte();
            var id = b.ReadBytes(3);
            TransactionId = (uint)(id[0] << 16 | id[1] << 8 | id[2]);
            ushort tmpLen = 0;
            // The length includes the 4-byte message header, so options occupy length − 4 bytes.
            // Each option counts 4 bytes of header plus its data.
            while(tmpLen < length - 4) {
                ushort optCode = b.ReadUInt16();
                if (FlDhcpV6OptionBase.IsSupportedOption(optCode)) {
                    ushort optLen = b.ReadUInt16();
                    // The stream is rewound over the length field because UnpackOption reads the
                    // length itself.
                    b.BaseStream.Position -= 2;
                    Options.Add(FlDhcpV6OptionBase.UnpackOption(b, (FlDhcpV6OptCodes)optCode));
                    tmpLen += (ushort)(optLen + 4);
                } else {
                    ushort skipLen = b.ReadUInt16();
                    b.ReadBytes(skipLen);
                    tmpLen += (ushort)(skipLen + 4);
                }
            }
        }

        public void FillDynamicFields()
        {
            foreach(var o in Options) {
                o.FillDynamicFields();
            }
        }
    }
}
