using System.IO;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Link-layer plus time DUID (DUID-LLT): DUID type, hardware type, a 4-byte time and the 6-byte
    /// MAC address.
    /// </summary>
    public class FlDhcpV6DuidLLAddressTime : FlDhcpV6DuidAddressBase
    {
        private MacAddress address;

        public override MacAddress Address
        {
            get { return address; }
            set { address = value; }
        }

        /// <summary>
        /// Seconds since midnight (UTC) January 1, 2000, modulo 2^32.
        /// </summary>
        public uint Time { get; set; }

        public FlDhcpV6DuidLLAddressTime(MacAddress newAddress, uint time)
        {
            DuidType = FlDhcpV6DuidTypes.DuidLLT;
            Address = newAddress;
            Time = time;
            // 2 bytes type + 2 bytes hardware type + 4 bytes time + 6-byte MAC.
            DuidLength = 14;
        }

        public FlDhcpV6DuidLLAddressTime(BinaryReader b)
            : this(new MacAddress(), 0)
        {
            Unpack(b);
        }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            b.Write(Time);
            b.Write(Address.addressBytes);
        }

        public override void Unpack(BinaryReader b)
        {
            base.Unpack(b);
            Time = b.ReadUInt32();
            Address = new MacAddress(b.ReadBytes(6));
            DuidLength = 14;
        }
    }
}
