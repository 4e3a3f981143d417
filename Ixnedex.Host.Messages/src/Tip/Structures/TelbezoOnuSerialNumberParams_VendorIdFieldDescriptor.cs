/*
 * Exposes the 4-byte vendor ID list as a framework field, reading and replacing the parent's list.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages;
    using Ixnedex.Host.Messages.Tip;

    internal class TelbezoOnuSerialNumberParams_VendorIdFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoOnuSerialNumberParams>
    {
        public TelbezoOnuSerialNumberParams_VendorIdFieldDescriptor() : base("VendorId", "Vendor ID", "Vendor ID")
        {
        }

        /// <summary>
        /// Reports 4 to 4 entries to match vendorId's bounds; SetValue passes the list to the
        /// property setter, which throws for null or for different bounds.
        /// </summary>
        public override IListFieldInfo GetListInfo() { return new ListFieldInfo<byte>(4, 4); }
        public override BoundedList<byte> GetValue(TelbezoOnuSerialNumberParams parent)
        {
            return parent.VendorId;
        }

        public override void SetValue(TelbezoOnuSerialNumberParams parent, BoundedList<byte> value)
        {
            parent.VendorId = value;
        }
    }

}
