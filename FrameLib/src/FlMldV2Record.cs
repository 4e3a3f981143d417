using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Multicast address record of an MLDv2 report: the IPv6 form of FlIgmpV3Record.
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlMldV2Record : IPackable
    {
        public FlMldV2RecordType RecordType { get; set; }

        /// <summary>
        /// Length of the auxiliary data in 32-bit words.
        /// </summary>
        public byte AuxDataLength { get; set; }

        public ushort SourceCount { get; set; }

        public Ipv6Address Group { get; set; }

        [Editor(typeof(CustomUiTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public List<Ipv6Address> Sources { get; private set; }

        public List<byte> AuxData { get; set; }

        public FlMldV2Record()
        {
            RecordType = FlMldV2RecordType.Include;
            Group = new Ipv6Address();
            Sources = new List<Ipv6Address>();
            AuxData = new List<byte>();
        }

        public FlMldV2Record(BinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public void Pack(BinaryWriter b)
        {
            b.Write((byte)RecordType);
            b.Write(AuxDataLength);
            b.Write(SourceCount);
            Group.Pack(b);
            foreach (Ipv6Address src in Sources)
            {
                src.Pack(b);
            }
            b.Write(AuxData.ToArray());
        }

        public void Unpack(BinaryReader b)
        {
            Sources.Clear();
            AuxData.Clear();

            RecordType = (FlMldV2RecordType)b.ReadByte();
            AuxDataLength = b.ReadByte();
            SourceCount = b.ReadUInt16();
            Group = new Ipv6Address(b);
            for (int i = 0; i < SourceCount; i++)
            {
                Sources.Add(new Ipv6Address(b));
            }
            AuxData.AddRange(b.ReadBytes(AuxDataLength * 4));
        }

        public override string ToString()
        {
            return ClassPrinter.WriteObject(this, true);
        }
    }
}
