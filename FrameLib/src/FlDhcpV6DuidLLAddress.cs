using System.IO;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Link-layer DUID: the type field from the base class followed by a 6-byte MAC address.
    /// </summary>
    public class FlDhcpV6DuidLLAddress : FlDhcpV6DuidAddressBase
    {
        private MacAddress address;

        public override MacAddress Address
        {
            get { return address; }
            set { address = value; }
        }

        public FlDhcpV6DuidLLAddress()
            : this(new MacAddress()) { }

        public FlDhcpV6DuidLLAddress(MacAddress newAddress)
        {
            DuidType = FlDhcpV6DuidTypes.DuidLL;
            Address = newAddress;
            // DuidLength is 10, the sum of a 6-byte MAC and 4 bytes for the type and hardware-type
            // fields.
            DuidLength = 10;
        }

        public FlDhcpV6DuidLLAddress(BinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            b.Write(Address.addressBytes);
        }

        public override void Unpack(BinaryReader b)
        {
            base.Unpack(b);
            Address = new MacAddress(b.ReadBytes(6));
            // The length is reset to 10 regardless of the parsed length, because exactly 6 address
            // bytes were read.
            DuidLength = 10;
        }
    }
}
