using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TekVarDescriptorBaseDescriptor
        : ClassifiedStructureDescriptor<TekVarDescriptorBase, TekBranch>
    {
        public TekVarDescriptorBaseDescriptor()
            : base("TekVarDescriptorBase", "Tek Var Descriptor Base", "",
              Categories.Misc, null,
              new TekVarDescriptorBase_BranchFieldDescriptor())
        {
        }

        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[] {new TekVarDescriptorBase_BranchFieldDescriptor()};
        }

        public override IEnumerable<SubStructureDescriptor<TekBranch>> GetSubStructures()
        {
            return new SubStructureDescriptor<TekBranch>[]
            {
                new SubStructureDescriptor<TekBranch>(typeof(TekVarDescriptorUnknown)),
                new SubStructureDescriptor<TekBranch>(typeof(TekVarDescriptorEnd), TekBranch.End),
                new SubStructureDescriptor<TekBranch>(typeof(TekVarDescriptorNameBinding), TekBranch.NameBinding),
                new SubStructureDescriptor<TekBranch>(typeof(TekVarDescriptorAttribute), TekBranch.Attribute),
                new SubStructureDescriptor<TekBranch>(typeof(BeltaraVarDescriptorAction), TekBranch.Action),
            };
        }
    }

    internal class TekVarDescriptorBase_BranchFieldDescriptor : FieldDescriptor<TekBranch, TekVarDescriptorBase>
    {
        public TekVarDescriptorBase_BranchFieldDescriptor()
            : base("Branch", "Branch", "")
        {
        }

        public override TekBranch GetValue(TekVarDescriptorBase parent)
        {
            return parent.Branch;
        }

        public override void SetValue(TekVarDescriptorBase parent, TekBranch value)
        {
            parent.Branch = value;
        }
    }
}
