using System;
using System.IO;

namespace FrameLib
{
    /// <summary>
    /// Vendor-specific Information option: a 4-byte enterprise number followed by the vendor's
    /// option data.
    /// </summary>
    public class FlDhcpV6VendorSpecificOption : FlDhcpV6OptionBase
    {
        public UInt32 EnterpriseNumber { get; set; }

        public byte[] OptionData { get; set; }

        public FlDhcpV6VendorSpecificOption()
        {
            OptionCode = FlDhcpV6OptCodes.VendorOptions;
            OptionData = new byte[0];
            OptionLength = 4;
        }

        public FlDhcpV6VendorSpecificOption(BinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            b.Write(EnterpriseNumber);
            b.Write(OptionData);
        }

        public override void Unpack(BinaryReader b)
        {
            base.Unpack(b);
            EnterpriseNumber = b.ReadUInt32();
            OptionData = b.ReadBytes(OptionLength - 4);
        }

        public override void FillDynamicFields()
        {
            OptionLength = (ushort)(4 + OptionData.Length);
        }
    }
}
