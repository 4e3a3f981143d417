using Utilities;

namespace FrameLib
{
    public class FlDhcpV6IaAddressOption : FlDhcpV6ComplexOptionBase
    {
        #region fields

        /// <summary>
        /// 16 + 4 + 4 = 24 bytes: address and two lifetimes, with sub-options not included.
        /// </summary>
        private const ushort FieldLength = 24;

        #endregion fields

        #region properties

        public Ipv6Address Address { get; set; }

        public uint PreferredLifetime { get; set; }

        public uint ValidLifetime { get; set; }

        #endregion properties

        #region constructors

        public FlDhcpV6IaAddressOption()
            : this(new Ipv6Address(),
                0, 0)
        {
        }

        public FlDhcpV6IaAddressOption(Ipv6Address newAddr,
            uint prefLife, uint validLife)
        {
            OptionCode = FlDhcpV6OptCodes.IaAddress;

            // A null address becomes the unspecified address so that packing does not fail.
            if (newAddr == null)
            {
                Address = Ipv6Address.Factory.Unspecified;
            }
            else
            {
                Address = newAddr;
            }

            PreferredLifetime = prefLife;
            ValidLifetime = validLife;
        }

        public FlDhcpV6IaAddressOption(System.IO.BinaryReader b)
            : this()
        {
            Unpack(b);
        }

        #endregion constructors

        #region functions

        public override void Pack(System.IO.BinaryWriter b)
        {
            base.Pack(b);
            // Here the address comes before the lifetimes, which is the reverse of the IA prefix
            // layout.
            Address.Pack(b);
            b.Write(PreferredLifetime);
            b.Write(ValidLifetime);
            PackOptions(b);
        }

        public override void Unpack(System.IO.BinaryReader b)
        {
            base.Unpack(b);
            Address = new Ipv6Address(b);
            PreferredLifetime = b.ReadUInt32();
            ValidLifetime = b.ReadUInt32();
            UnpackOptions(b);
        }

        public override void FillDynamicFields()
        {
            // With no sub-options the option length is 24.
            OptionLength = (ushort)(FieldLength + base.GetOptionsLength());
        }

        internal override ushort GetBaseLength()
        {
            return FieldLength;
        }

        #endregion functions
    }
}
