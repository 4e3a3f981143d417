/*
 * Exposes the Unknown byte list of TelbezoExtAttributeValueEnd to the framework as a read-write
 * list field. The getter and setter forward to the property, ListFieldInfo<byte> describes the
 * list items, and presence comes from the structure.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoExtAttributeValueEnd_UnknownFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoExtAttributeValueEnd>
    {
        public TelbezoExtAttributeValueEnd_UnknownFieldDescriptor() : base("Unknown", "Unknown", "")
        { }

        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>();
        }

        public override BoundedList<byte> GetValue(TelbezoExtAttributeValueEnd parent)
        {
            return parent.Unknown;
        }

        public override void SetValue(TelbezoExtAttributeValueEnd parent, BoundedList<byte> value)
        {
            parent.Unknown = value;
        }

        /// <summary>
        /// Presence is decided by the structure's HasUnknown flag, not by this descriptor
        /// inspecting the list.
        /// </summary>
        public override bool GetHasValue(TelbezoExtAttributeValueEnd parent)
        {
            return parent.HasUnknown;
        }
    }
}
