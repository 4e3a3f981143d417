using Utilities;

namespace FrameLib
{
    public class FlLayerIcmpV6DataNDNeighborAdvertise : FlLayerIcmpV6DataNDBase
    {
        #region fields

        /// <summary>
        /// Flags word (4 bytes) plus the 16-byte target address; options are counted separately by
        /// GetOptionsLength.
        /// </summary>
        private const ushort FIELD_BYTES = 20;

        /// <summary>
        /// Only the top three bits are used (R, S, O); the remaining 29 bits are written out
        /// exactly as held, so bits set by Unpack survive a repack.
        /// </summary>
        private uint flags;

        #endregion fields

        #region Constructors

        public FlLayerIcmpV6DataNDNeighborAdvertise() : this(FlIcmpV6OnOff.Off, FlIcmpV6OnOff.Off, FlIcmpV6OnOff.Off, new Ipv6Address())
        {
        }

        public FlLayerIcmpV6DataNDNeighborAdvertise(FlIcmpV6OnOff rFlag, FlIcmpV6OnOff sFlag, FlIcmpV6OnOff oFlag, Ipv6Address address)
        {
            Type = FlIcmpV6MessageType.NeighborAdvertisement;
            RouterFlag = rFlag;
            SolicitedFlag = sFlag;
            OverrideFlag = oFlag;
            TargetAddress = address;
        }

        public FlLayerIcmpV6DataNDNeighborAdvertise(System.IO.BinaryReader b) : this()
        {
            Unpack(b);
        }

        #endregion Constructors

        #region Properties

        public FlIcmpV6OnOff RouterFlag
        {
            get
            {
                // Bit 31 is the router flag; the mask then the shift leave a value of 0 or 1.
                return (FlIcmpV6OnOff) ((flags & 0x80000000) >> 31);
            }
            set
            {
                // Only bit 31 is cleared before the OR, so any value above 1 would spill past the
                // word; callers pass On or Off.
                this.flags = (flags & 0x7FFFFFFF) | (((uint) value) << 31);
            }
        }

        public FlIcmpV6OnOff SolicitedFlag
        {
            get
            {
                return (FlIcmpV6OnOff) ((flags & 0x40000000) >> 30);
            }
            set
            {
                this.flags = (flags & 0xBFFFFFFF) | (((uint) value) << 30);
            }
        }

        public FlIcmpV6OnOff OverrideFlag
        {
            get
            {
                return (FlIcmpV6OnOff) ((flags & 0x20000000) >> 29);
            }
            set
            {
                this.flags = (flags & 0xDFFFFFFF) | (((uint) value) << 29);
            }
        }

        public Ipv6Address TargetAddress { get; set; }

        #endregion Properties

        #region functions

        public override void Pack(System.IO.BinaryWriter b)
        {
            base.Pack(b);
            b.Write(this.flags);
            TargetAddress.Pack(b);
            PackOptions(b);
        }

        public override void Unpack(System.IO.BinaryReader b)
        {
            // The read order must match Pack: base header, flags, target address, then options
            // until the reader is exhausted.
            base.Unpack(b);
            this.flags = b.ReadUInt32();
            TargetAddress = new Ipv6Address(b);
            UnpackOptions(b);
        }

        public override string ToString()
        {
            return ClassPrinter.WriteObject(this, true);
        }

        protected override ushort GetLayerLength()
        {
            ushort count = 0;
            // With no options, the length is baseLength + 20.
            count += (ushort) (baseLength + FIELD_BYTES);
            count += base.GetOptionsLength();
            return count;
        }

        #endregion functions
    }
}
