/*
 * Binds the VlanEtherType field of TelbezoOnuPortVlanTag for the framework. SetValue goes through
 * the property setter, which raises PropertyChanged only when the value changes. Pack writes the
 * value as two bytes after the base fields.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    class TelbezoOnuPortVlanTag_VlanEtherTypeFieldDescriptor : FieldDescriptor<ushort, TelbezoOnuPortVlanTag>
    {
        public TelbezoOnuPortVlanTag_VlanEtherTypeFieldDescriptor()
            : base(
                  "VlanEtherType",
                  "Vlan Ether Type",
                  "VLAN EtherType")
        {
        }

        public override ushort GetValue(TelbezoOnuPortVlanTag parent)
        {
            return parent.VlanEtherType;
        }

        public override void SetValue(TelbezoOnuPortVlanTag parent, ushort value)
        {
            parent.VlanEtherType = value;
        }
    }
}
