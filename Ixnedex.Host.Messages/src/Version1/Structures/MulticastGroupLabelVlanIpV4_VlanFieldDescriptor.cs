/*
 * Describes MulticastGroupLabelVlanIpV4.Vlan to the message framework as a VlanTag field labelled
 * Vlan, reading and writing the property, whose setter rejects null.
 */
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    internal class MulticastGroupLabelVlanIpV4_VlanFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<VlanTag, MulticastGroupLabelVlanIpV4>
    {
        public MulticastGroupLabelVlanIpV4_VlanFieldDescriptor()
            : base("Vlan", "Vlan", "The ID VLAN tag")
        {
        }

        public override VlanTag GetValue(MulticastGroupLabelVlanIpV4 parent)
        {
            return parent.Vlan;
        }

        public override void SetValue(MulticastGroupLabelVlanIpV4 parent, VlanTag value)
        {
            parent.Vlan = value;
        }
    }
}
