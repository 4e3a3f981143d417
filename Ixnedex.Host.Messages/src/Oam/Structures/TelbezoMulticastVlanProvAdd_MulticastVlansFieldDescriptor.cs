/*
 * Field descriptor giving the framework access to TelbezoMulticastVlanProvAdd.MulticastVlans.
 * GetListInfo supplies list information built without bound arguments. SetValue goes through the
 * property setter, so a replacement list whose bounds differ from the current list's throws
 * ArgumentException.
 */
using System.ComponentModel.Design;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoMulticastVlanProvAdd_MulticastVlansFieldDescriptor : FieldDescriptor<BoundedList<VlanTag>, TelbezoMulticastVlanProvAdd>
    {
        public TelbezoMulticastVlanProvAdd_MulticastVlansFieldDescriptor()
            : base("MulticastVlans", "Multicast VLANs", "")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<VlanTag>();
        }

        public override BoundedList<VlanTag> GetValue(TelbezoMulticastVlanProvAdd parent)
        {
            return parent.MulticastVlans;
        }

        public override void SetValue(TelbezoMulticastVlanProvAdd parent, BoundedList<VlanTag> value)
        {
            parent.MulticastVlans = value;
        }
    }
}
