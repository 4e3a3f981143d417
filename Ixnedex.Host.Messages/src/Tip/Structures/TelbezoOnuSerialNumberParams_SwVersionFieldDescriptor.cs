/*
 * Exposes the 16-byte software version list as a framework field, reading and replacing the
 * parent's list.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages;
    using Ixnedex.Host.Messages.Tip;

    internal class TelbezoOnuSerialNumberParams_SwVersionFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoOnuSerialNumberParams>
    {
        public TelbezoOnuSerialNumberParams_SwVersionFieldDescriptor() : base("SwVersion", "Sw Version", "Software version (ASCII)")
        {
        }

        /// <summary>
        /// Fixed at 16 to 16 entries, the same bounds the parent sets for swVersion, so a
        /// replacement built to this info passes the setter's bounds check.
        /// </summary>
        public override IListFieldInfo GetListInfo() { return new ListFieldInfo<byte>(16, 16); }
        public override BoundedList<byte> GetValue(TelbezoOnuSerialNumberParams parent)
        {
            return parent.SwVersion;
        }

        public override void SetValue(TelbezoOnuSerialNumberParams parent, BoundedList<byte> value)
        {
            parent.SwVersion = value;
        }
    }

}
