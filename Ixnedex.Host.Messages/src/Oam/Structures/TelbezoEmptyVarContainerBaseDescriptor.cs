/*
 * Describes the empty variable container family as a structure classified by a TelbezoBranch
 * value. The Branch field descriptor serves both as the classifier handed to the base constructor
 * and as the only common field. GetSubStructures maps each branch value to the container type for
 * that value. Eight entries are listed: one fallback and seven bound to specific branch values.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoEmptyVarContainerBaseDescriptor
        : ClassifiedStructureDescriptor<TelbezoEmptyVarContainerBase, TelbezoBranch>
    {
        public TelbezoEmptyVarContainerBaseDescriptor()
            : base("TelbezoEmptyVarContainerBase", "TELBEZO Empty Var Container Base", "",
            Categories.Misc, null, new TelbezoEmptyVarContainerBase_BranchFieldDescriptor()) {}

        public override IEnumerable<IFieldDescriptor> GetCommonFields() 
        {
            // Branch is the single field shared by every container type.
            return new IFieldDescriptor[]
            {
                new TelbezoEmptyVarContainerBase_BranchFieldDescriptor()
            };
        }

        /// <summary>
        /// The first entry has no branch value and serves as the fallback type; each other entry
        /// binds one TelbezoBranch value to its concrete container type.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<TelbezoBranch>> GetSubStructures() 
        {
            // To support another branch value, add an entry here that binds it to its type.
            return new[]
                {
                     new SubStructureDescriptor<TelbezoBranch>(typeof(TelbezoEmptyVarContainerUnknown)), 
                     new SubStructureDescriptor<TelbezoBranch>(typeof(TelbezoEmptyVarContainerEnd), TelbezoBranch.End), 
                     new SubStructureDescriptor<TelbezoBranch>(typeof(TelbezoEmptyVarContainerAttribute), TelbezoBranch.Attribute), 
                     new SubStructureDescriptor<TelbezoBranch>(typeof(TelbezoEmptyVarContainerAction), TelbezoBranch.Action), 
                     new SubStructureDescriptor<TelbezoBranch>(typeof(TelbezoEmptyVarContainerOldManagementObject), TelbezoBranch.OldManagementObject), 
                     new SubStructureDescriptor<TelbezoBranch>(typeof(TelbezoEmptyVarContainerManagementObject), TelbezoBranch.ManagementObject), 
                     new SubStructureDescriptor<TelbezoBranch>(typeof(TelbezoEmptyVarContainerExtAttribute), TelbezoBranch.ExtAttribute), 
                     new SubStructureDescriptor<TelbezoBranch>(typeof(TelbezoEmptyVarContainerExtAction), TelbezoBranch.ExtAction)
                };
        }
    }

    internal class TelbezoEmptyVarContainerBase_BranchFieldDescriptor
        : FieldDescriptor<TelbezoBranch, TelbezoEmptyVarContainerBase>
    {
        public TelbezoEmptyVarContainerBase_BranchFieldDescriptor()
            : base("Branch", "Branch", "") {}

        public override TelbezoBranch GetValue(TelbezoEmptyVarContainerBase parent) { return parent.Branch; }
        public override void SetValue(TelbezoEmptyVarContainerBase parent, TelbezoBranch value) { parent.Branch = value; }
    }
}
