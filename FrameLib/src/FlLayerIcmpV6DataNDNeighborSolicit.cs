using System.IO;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Neighbor solicitation: a 4-byte reserved field and a 16-byte target address, followed by ND
    /// options.
    /// </summary>
    public class FlLayerIcmpV6DataNDNeighborSolicit : FlLayerIcmpV6DataNDBase
    {
        public Ipv6Address TargetAddress { get; set; }

        public uint Reserved { get; set; }

        public FlLayerIcmpV6DataNDNeighborSolicit()
            : this(new Ipv6Address()) { }

        public FlLayerIcmpV6DataNDNeighborSolicit(Ipv6Address newTarget)
        {
            Type = FlIcmpV6MessageType.NeighborSolicitation;
            TargetAddress = newTarget;
        }

        public FlLayerIcmpV6DataNDNeighborSolicit(BinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            b.Write(Reserved);
            // The target address is packed after Reserved to match the order in which Unpack reads
            // them.
            TargetAddress.Pack(b);
            PackOptions(b);
        }

        public override void Unpack(BinaryReader b)
        {
            base.Unpack(b);
            Reserved = b.ReadUInt32();
            TargetAddress = new Ipv6Address(b);
            UnpackOptions(b);
        }

        public override string ToString()
        {
            return ClassPrinter.WriteObject(this, true);
        }

        protected override ushort GetLayerLength()
        {
            ushort len = 0;
            // The 20 bytes are the reserved field plus the target address. For example, with no
            // options the length is baseLength + 20.
            len += (ushort)(baseLength + 20);
            len += GetOptionsLength();
            return len;
        }
    }
}
