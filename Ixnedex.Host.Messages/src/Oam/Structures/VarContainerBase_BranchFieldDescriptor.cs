/*
 * Exposes the Branch classifier of any container to the message framework by name. Values are read
 * and written through the parent's Branch property, so a name-binding container rejects any other
 * branch with an exception.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class VarContainerBase_BranchFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<VarBranch, VarContainerBase>
    {
        public VarContainerBase_BranchFieldDescriptor() : 
                base("Branch", "Branch", "")
        {
        }

        public override VarBranch GetValue(VarContainerBase parent)
        {
            return parent.Branch;
        }

        public override void SetValue(VarContainerBase parent, VarBranch value)
        {
            parent.Branch = value;
        }
    }
}
