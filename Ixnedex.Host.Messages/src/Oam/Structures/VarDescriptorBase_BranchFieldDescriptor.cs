/*
 * Exposes the Branch classifier of any VarDescriptorBase to the message framework by name, reading
 * and writing the parent's Branch property.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class VarDescriptorBase_BranchFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<VarBranch, VarDescriptorBase>
    {
        public VarDescriptorBase_BranchFieldDescriptor() : 
                base("Branch", "Branch", "")
        {
        }

        public override VarBranch GetValue(VarDescriptorBase parent)
        {
            return parent.Branch;
        }

        public override void SetValue(VarDescriptorBase parent, VarBranch value)
        {
            parent.Branch = value;
        }
    }
}
