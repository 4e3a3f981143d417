/*
 * Supplies field descriptors for four OltInfo properties, a byte list and three numeric
 * identifiers, each reading and writing its property on a parent instance.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.OltCommunication;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    internal class OltInfo_VendorInfoFieldDescriptor : FieldDescriptor<BoundedList<byte>, OltInfo>
    {
        public OltInfo_VendorInfoFieldDescriptor()
            : base("VendorInfo", "Vendor Info", "Vendor defined personality region")
        {
        }

        /// <summary>
        /// Raw display mode is set for the vendor bytes, the chip ID and the chip version, while
        /// the JEDEC ID keeps the base class's default.
        /// </summary>
        public override FieldDisplayMode DisplayMode
        {
            get { return FieldDisplayMode.Raw; }
        }

        /// <summary>
        /// Describes the list with 64 for both of its first two arguments and null for the other
        /// two.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(64, 64, null, null);
        }

        public override BoundedList<byte> GetValue(OltInfo parent)
        {
            return parent.VendorInfo;
        }

        public override void SetValue(OltInfo parent, BoundedList<byte> value)
        {
            parent.VendorInfo = value;
        }
    }

    /// <summary>
    /// There is no DisplayMode override here, so this field uses whatever default FieldDescriptor
    /// provides.
    /// </summary>
    internal class OltInfo_JedecIdFieldDescriptor : FieldDescriptor<UInt16, OltInfo>
    {
        public OltInfo_JedecIdFieldDescriptor()
            : base("JedecId", "Jedec ID", "OLT chip JEDEC ID")
        {
        }

        public override UInt16 GetValue(OltInfo parent)
        {
            return parent.JedecId;
        }

        public override void SetValue(OltInfo parent, UInt16 value)
        {
            parent.JedecId = value;
        }
    }
    internal class OltInfo_ChipIdFieldDescriptor : FieldDescriptor<UInt16, OltInfo>
    {
        public OltInfo_ChipIdFieldDescriptor()
            : base("ChipId", "Chip ID", "Ixnedex chip product ID")
        {
        }

        public override FieldDisplayMode DisplayMode
        {
            get { return FieldDisplayMode.Raw; }
        }

        public override UInt16 GetValue(OltInfo parent)
        {
            return parent.ChipId;
        }

        public override void SetValue(OltInfo parent, UInt16 value)
        {
            parent.ChipId = value;
        }
    }
    /// <summary>
    /// The chip version is the only 32-bit field here, while the two IDs are 16-bit.
    /// </summary>
    internal class OltInfo_ChipVersionFieldDescriptor : FieldDescriptor<UInt32, OltInfo>
    {
        public OltInfo_ChipVersionFieldDescriptor()
            : base("ChipVersion", "Chip Version", "Ixnedex chip product revision")
        {
        }

        public override FieldDisplayMode DisplayMode
        {
            get { return FieldDisplayMode.Raw; }
        }

        public override UInt32 GetValue(OltInfo parent)
        {
            return parent.ChipVersion;
        }

        public override void SetValue(OltInfo parent, UInt32 value)
        {
            parent.ChipVersion = value;
        }
    }
}
