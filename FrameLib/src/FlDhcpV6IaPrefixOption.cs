using Utilities;

namespace FrameLib
{
    public class FlDhcpV6IaPrefixOption : FlDhcpV6ComplexOptionBase
    {
        #region fields

        /// <summary>
        /// 4 + 4 + 1 + 16 = 25 bytes: two lifetimes, the prefix length and the prefix itself.
        /// </summary>
        private const ushort FieldLength = 25;

        #endregion fields

        #region properties

        public uint PreferredLifetime { get; set; }

        public uint ValidLifetime { get; set; }

        public byte PrefixLength { get; set; }

        public Ipv6Address Prefix { get; set; }

        #endregion properties

        #region constructors

        public FlDhcpV6IaPrefixOption()
            : this(new Ipv6Address(),
                0, 0, 0)
        {
        }

        public FlDhcpV6IaPrefixOption(Ipv6Address newPrefix,
            uint prefLife, uint validLife, byte length)
        {
            OptionCode = FlDhcpV6OptCodes.IaPrefix;
            PreferredLifetime = prefLife;
            ValidLifetime = validLife;
            PrefixLength = length;

            // A null prefix becomes the unspecified address, so Pack always has 16 bytes to write.
            if (newPrefix == null)
            {
                Prefix = Ipv6Address.Factory.Unspecified;
            }
            else
            {
                Prefix = newPrefix;
            }
        }

        public FlDhcpV6IaPrefixOption(System.IO.BinaryReader b)
            : this()
        {
            Unpack(b);
        }

        #endregion constructors

        #region functions

        public override void Pack(System.IO.BinaryWriter b)
        {
            base.Pack(b);
            b.Write(PreferredLifetime);
            b.Write(ValidLifetime);
            // Field order is preferred lifetime, valid lifetime, length, then prefix; Unpack reads
            // them in the same order.
            b.Write(PrefixLength);
            Prefix.Pack(b);
            PackOptions(b);
        }

        public override void Unpack(System.IO.BinaryReader b)
        {
            base.Unpack(b);
            PreferredLifetime = b.ReadUInt32();
            ValidLifetime = b.ReadUInt32();
            PrefixLength = b.ReadByte();
            Prefix = new Ipv6Address(b);
            UnpackOptions(b);
        }

        public override void FillDynamicFields()
        {
            // The option length excludes the code and length header; with no sub-options it is 25.
            OptionLength = (ushort)(FieldLength + base.GetOptionsLength());
        }

        internal override ushort GetBaseLength()
        {
            return FieldLength;
        }

        #endregion functions
    }
}
