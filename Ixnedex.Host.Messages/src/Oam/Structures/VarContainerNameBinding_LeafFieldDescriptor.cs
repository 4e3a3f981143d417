/*
 * Gives the message framework named get and set access to a name-binding container's Leaf. Setting
 * it through the property raises a change notification only when the value differs.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class VarContainerNameBinding_LeafFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<VarLeafNameBinding, VarContainerNameBinding>
    {
        public VarContainerNameBinding_LeafFieldDescriptor() : 
                base("Leaf", "Leaf", "")
        {
        }

        public override VarLeafNameBinding GetValue(VarContainerNameBinding parent)
        {
            return parent.Leaf;
        }

        public override void SetValue(VarContainerNameBinding parent, VarLeafNameBinding value)
        {
            parent.Leaf = value;
        }
    }
}
