using System;
using System.IO;

namespace FrameLib
{
    /// <summary>
    /// Vendor class option: a 4-byte enterprise number followed by opaque vendor data.
    /// </summary>
    public class FlDhcpV6VendorClassOption : FlDhcpV6OptionBase
    {
        #region Constants
        /// <summary>
        /// Length of fixed portion in this option
        /// </summary>
        private const UInt16 FieldLength = 4;
        #endregion

        public UInt32 EnterpriseNumber { get; set; }
        private byte[] vendorData;
        /// <summary>
        /// Vendor class data
        /// </summary>
        public byte[] VendorData
        {
            get
            {
                return vendorData;
            }
            set
            {
                vendorData = value;
                // Keeps the length equal to 4 plus the data length, for example 4 + 10 = 14. A
                // null value throws here.
                OptionLength = (ushort)(FieldLength + vendorData.Length);
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public FlDhcpV6VendorClassOption()
        {
            OptionCode = FlDhcpV6OptCodes.VendorClass;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="eNumber">Enterprise number</param>
        /// <param name="info">Vendor class data</param>
        public FlDhcpV6VendorClassOption(UInt32 eNumber, byte[] info)
            : this()
        {
            EnterpriseNumber = eNumber;
            VendorData = info;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="b"></param>
        public FlDhcpV6VendorClassOption(BinaryReader b)
        {
            Unpack(b);
        }

        /// <summary>
        /// Packs option
        /// </summary>
        /// <param name="b"></param>
        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            b.Write(EnterpriseNumber);
            // vendorData stays null until it is set, so packing a default-constructed option
            // throws.
            b.Write(vendorData);
        }
        /// <summary>
        /// Unpacks option
        /// </summary>
        /// <param name="b"></param>
        public override void Unpack(BinaryReader b)
        {
            base.Unpack(b);
            EnterpriseNumber = b.ReadUInt32();
            // The data length is the option length minus the 4-byte enterprise number. A length
            // below 4 makes the count negative and throws.
            vendorData = b.ReadBytes(OptionLength - 4);
        }

        /// <summary>
        /// Nothing to fill
        /// </summary>
        public override void FillDynamicFields()
        {}
    }
}
