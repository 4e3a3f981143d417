/*
 * Field descriptor that reads and writes the Branch value of any TelbezoVarDescriptorBase. It is
 * passed to TelbezoVarDescriptorBaseDescriptor as its classifier field.
 */
using System.ComponentModel.Design;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoVarDescriptorBase_BranchFieldDescriptor : FieldDescriptor<TelbezoBranch, TelbezoVarDescriptorBase>
    {
        public TelbezoVarDescriptorBase_BranchFieldDescriptor()
            : base("Branch", "Branch", "")
        {
        }

        public override TelbezoBranch GetValue(TelbezoVarDescriptorBase parent)
        {
            return parent.Branch;
        }

        public override void SetValue(TelbezoVarDescriptorBase parent, TelbezoBranch value)
        {
            parent.Branch = value;
        }
    }
}
