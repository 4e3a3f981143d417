/*
 * Exposes VarContainerPackage.Value to the framework as a byte list, with read, write and presence
 * access.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class VarContainerPackage_ValueFieldDescriptor : FieldDescriptor<BoundedList<byte>, VarContainerPackage>
    {
        public VarContainerPackage_ValueFieldDescriptor()
            : base("Value", "Value", ""){}

        public override IListFieldInfo GetListInfo()
        {
            // Reports Value as a list of bytes; all four ListFieldInfo arguments are passed as
            // null.
            return new ListFieldInfo<byte>(null, null, null, null);
        }

        public override BoundedList<byte> GetValue(VarContainerPackage parent)
        {
            return parent.Value;
        }

        public override void SetValue(VarContainerPackage parent, BoundedList<byte> value)
        {
            parent.Value = value;
        }

        public override bool GetHasValue(VarContainerPackage parent)
        {
            // Presence comes straight from the parent's HasValue.
            return parent.HasValue;
        }
    }
}
