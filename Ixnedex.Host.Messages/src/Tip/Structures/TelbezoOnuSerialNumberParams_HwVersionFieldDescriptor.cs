/*
 * Exposes the 8-byte hardware version list as a framework field, reading and replacing the
 * parent's list.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages;
    using Ixnedex.Host.Messages.Tip;

    internal class TelbezoOnuSerialNumberParams_HwVersionFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoOnuSerialNumberParams>
    {
        public TelbezoOnuSerialNumberParams_HwVersionFieldDescriptor() : base("HwVersion", "Hw Version", "Hardware version (ASCII)")
        {
        }

        /// <summary>
        /// Reports a fixed size of 8 to 8 entries, matching the bounds the parent's constructor
        /// gives hwVersion; the setter rejects a list with other bounds.
        /// </summary>
        public override IListFieldInfo GetListInfo() { return new ListFieldInfo<byte>(8, 8); }
        public override BoundedList<byte> GetValue(TelbezoOnuSerialNumberParams parent)
        {
            return parent.HwVersion;
        }

        public override void SetValue(TelbezoOnuSerialNumberParams parent, BoundedList<byte> value)
        {
            parent.HwVersion = value;
        }
    }

}
