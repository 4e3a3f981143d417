/*
 * Exposes the PermittedVlans list of a TelbezoVlanProvTrunk to the message framework as a list
 * field. GetListInfo returns a ListFieldInfo with both arguments null. SetValue goes through the
 * property setter, which rejects null and any list whose entry limits differ.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoVlanProvTrunk_PermittedVlansFieldDescriptor : FieldDescriptor<BoundedList<TelbezoVlanElement>, TelbezoVlanProvTrunk>
    {
        public TelbezoVlanProvTrunk_PermittedVlansFieldDescriptor()
            : base("PermittedVlans", "Permitted VLANs", "")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<TelbezoVlanElement>(null, null);
        }

        public override BoundedList<TelbezoVlanElement> GetValue(TelbezoVlanProvTrunk parent)
        {
            return parent.PermittedVlans;
        }

        public override void SetValue(TelbezoVlanProvTrunk parent, BoundedList<TelbezoVlanElement> value)
        {
            parent.PermittedVlans = value;
        }
    }
}
