using System.IO;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Option class to build a DHCP custom address option
    /// </summary>
    public class FlBootpAddressOption : FlBootpOptionWithLength
    {
        //
        // Properties
        //
        /// <summary>
        /// Gets/sets the option data value
        /// </summary>
        public IpAddress OptionValue { get; set; }



        //
        // Methods
        //

        /// <summary>
        /// Creates an instance of type FlDhcpOptionAddress
        /// </summary>
        public FlBootpAddressOption() : this(FlBootpOptionType.SubnetMask, new IpAddress())
        {
        }


        /// <summary>
        /// Creates an instance of type FlDhcpOptionAddress
        /// </summary>
        /// <param name="type">DHCP option type</param>
        /// <param name="addr">DHCP option data value</param>
        public FlBootpAddressOption(FlBootpOptionType type, IpAddress addr)
        {
            Type = type;
            // A 4-byte IPv4 address; for example the total option size is 2 + 4 = 6 bytes.
            Length = sizeof(uint);
            OptionValue = addr;
        }


        /// <summary>
        /// Initializes an instance of FlBootpAddressOption from a BinaryReader
        /// </summary>
        /// <param name="b"></param>
        public FlBootpAddressOption(BinaryReader b) : this()
        {
            Unpack(b);
        }


        /// <summary>
        /// Gets the total size of the option Length + 2 bytes for Type and Length
        /// </summary>
        /// <returns></returns>
        public override ushort GetOptionSize()
        {
            // This adds Length rather than the real address size, so it relies on Length staying
            // 4.
            return (ushort)(base.GetOptionSize() + Length);
        }


        /// <summary>
        /// Packd the option into the specified BinaryWriter
        /// </summary>
        /// <param name="b"></param>
        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            OptionValue.Pack(b);
        }


        /// <summary>
        /// Unpacks the option from a BinaryReader
        /// </summary>
        /// <param name="b"></param>
        public override void Unpack(BinaryReader b)
        {
            base.Unpack(b);
            // Always reads 4 bytes whatever Length says, so a longer option would leave its extra
            // bytes unread.
            OptionValue = new IpAddress(b.ReadUInt32());
        }
    }
}
