/*
 * Binds the VlanTag of TelbezoOnuPortVlanTag for the framework. GetValue returns the parent's own
 * instance, not a clone. SetValue throws ArgumentNullException for null, since the parent always
 * holds a non-null tag.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    class TelbezoOnuPortVlanTag_VlanTagFieldDescriptor : FieldDescriptor<VlanTag, TelbezoOnuPortVlanTag>
    {
        public TelbezoOnuPortVlanTag_VlanTagFieldDescriptor()
            : base(
                  "VlanTag",
                  "Vlan Tag",
                  "VLAN tag")
        {
        }

        public override VlanTag GetValue(TelbezoOnuPortVlanTag parent)
        {
            return parent.VlanTag;
        }

        public override void SetValue(TelbezoOnuPortVlanTag parent, VlanTag value)
        {
            parent.VlanTag = value;
        }
    }
}
