/*
 * Exposes the DesignDate byte list of a TelbezoChipsetIdTlv as a named field to the message
 * framework: GetListInfo reports the list's size bounds (both given as 3), and GetValue and
 * SetValue read and write the parent's DesignDate property directly.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using Ixnedex.Host.MessageFramework;

    class TelbezoChipsetIdTlv_DesignDateFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoChipsetIdTlv>
    {
        public TelbezoChipsetIdTlv_DesignDateFieldDescriptor()
            : base("DesignDate", "Design Date", "Design Date")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(3, 3);
        }

        public override BoundedList<byte> GetValue(TelbezoChipsetIdTlv parent)
        {
            return parent.DesignDate;
        }

        public override void SetValue(TelbezoChipsetIdTlv parent, BoundedList<byte> value)
        {
            parent.DesignDate = value;
        }
    }
}
