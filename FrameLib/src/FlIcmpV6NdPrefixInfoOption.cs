/*
 * Models the neighbor discovery prefix information option. Pack writes the shared type and length
 * bytes, then the prefix length, a flags byte, three 32-bit values and the prefix address; Unpack
 * reads them back in the same order. The on-link and autonomous flags have no fields of their own.
 * They live in the top two bits of the private flags byte, so setting one leaves the other bits as
 * they were.
 */
using System;
using System.IO;

using Utilities;

namespace FrameLib
{
    public class FlIcmpV6NdPrefixInfoOption : FlIcmpV6NdOptionBase
    {
        /// <summary>
        /// Bit 7 holds the on-link flag and bit 6 the autonomous flag; the other bits are written
        /// back exactly as they were read.
        /// </summary>
        private byte flags;

        #region Properties
        /// <summary>
        /// Length of prefix
        /// </summary>
        public byte PrefixLength { get; set; }

        /// <summary>
        /// Is on link
        /// </summary>
        public FlIcmpV6OnOff OnLinkFlag
        {
            get { return (FlIcmpV6OnOff)((flags & 0x80) >> 7); }
            // Clears bit 7 with mask 0x7F, then shifts only the low bit of value into it: flags
            // 0x40 with a value whose low bit is 1 becomes 0xC0.
            set { flags = (byte)((flags & 0x7F) | ((((byte)value) & 0x01) << 7)); }
        }

        /// <summary>
        /// Autonomous Configuration flag
        /// </summary>
        public FlIcmpV6OnOff AutonomousConfigFlag
        {
            get { return (FlIcmpV6OnOff)((flags & 0x40) >> 6); }
            // Mask 0xBF clears only bit 6, so flags 0x80 with a value whose low bit is 1 becomes
            // 0xC0 and the on-link bit survives.
            set { flags = (byte)((flags & 0xBF) | ((((byte)value) & 0x01) << 6)); }
        }

        /// <summary>
        /// Valid lifetime
        /// </summary>
        public uint ValidLifetime { get; set; }

        /// <summary>
        /// Preferred lifetime
        /// </summary>
        public uint PreferredLifetime { get; set; }

        /// <summary>
        /// Reserved
        /// </summary>
        public uint Reserved { get; set; }

        /// <summary>
        /// Prefix network part of address
        /// </summary>
        public Utilities.Ipv6Address Prefix { get; set; }

        #endregion
        #region Constructor

        public FlIcmpV6NdPrefixInfoOption()
            : this(0, FlIcmpV6OnOff.Off, FlIcmpV6OnOff.Off, 0, 0, new Utilities.Ipv6Address())
        { }

        public FlIcmpV6NdPrefixInfoOption(byte length, FlIcmpV6OnOff lFlag, FlIcmpV6OnOff aFlag,
            UInt32 vLife, UInt32 pLife, Utilities.Ipv6Address newPrefix)
        {
            Type = FlIcmpV6NdOptionType.PrefixInfo;
            // Counted in 8-byte units, so 4 matches the 32 bytes that GetLengthInBytes returns.
            Length = 4; //fixed length option
            PrefixLength = length;
            OnLinkFlag = lFlag;
            AutonomousConfigFlag = aFlag;
            ValidLifetime = vLife;
            PreferredLifetime = pLife;
            Prefix = newPrefix;
        }

        public FlIcmpV6NdPrefixInfoOption(System.IO.BinaryReader b)
            : this()
        {
            Unpack(b);
        }
        #endregion
        #region Pack/Unpack

        public override void Pack(System.IO.BinaryWriter b)
        {
            base.Pack(b);

            b.Write(PrefixLength);
            b.Write(flags);
            b.Write(ValidLifetime);
            b.Write(PreferredLifetime);
            b.Write(Reserved);
            Prefix.Pack(b);
        }

        public override void Unpack(System.IO.BinaryReader b)
        {
            base.Unpack(b);

            PrefixLength = b.ReadByte();
            flags = b.ReadByte();
            ValidLifetime = b.ReadUInt32();
            PreferredLifetime = b.ReadUInt32();
            Reserved = b.ReadUInt32();
            // Replaces the address with a new one read from the stream rather than filling the
            // existing instance.
            Prefix = new Utilities.Ipv6Address(b);
        }
        #endregion
        #region Options Methods
        public override ushort GetLengthInBytes()
        {
            // 2 type/length bytes + 1 prefix length + 1 flags + 3 × 4 lifetime/reserved bytes + 16
            // address bytes = 32.
            return 32;
        }
        #endregion
    }
}
