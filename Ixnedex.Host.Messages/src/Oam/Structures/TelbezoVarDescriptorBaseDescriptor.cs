/*
 * Describes the classified TelbezoVarDescriptorBase family, in which the Branch field is the
 * classifier. One Branch field descriptor is handed to the base constructor as the classifier, and
 * a second, separate instance is listed as the only common field. GetSubStructures pairs six
 * TelbezoBranch values with their subtypes and lists TelbezoVarDescriptorUnknown without a branch
 * value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing.Design;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoVarDescriptorBaseDescriptor : ClassifiedStructureDescriptor<TelbezoVarDescriptorBase, TelbezoBranch>
    {
        public TelbezoVarDescriptorBaseDescriptor()
            : base("TelbezoVarDescriptorBase",
                   "TELBEZO Var Descriptor Base",
                   "",
                   Categories.Misc, new TelbezoVarDescriptorBase_BranchFieldDescriptor())
        {

        }

        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[]{
                new TelbezoVarDescriptorBase_BranchFieldDescriptor(),
            
            };
        }

        public override IEnumerable<SubStructureDescriptor<TelbezoBranch>> GetSubStructures()
        {
            // Seven entries, with no branch value used twice; only the Unknown entry has no
            // TelbezoBranch value.
            return new SubStructureDescriptor<TelbezoBranch>[]
            {
                new SubStructureDescriptor<TelbezoBranch>(typeof(TelbezoVarDescriptorUnknown)),
                new SubStructureDescriptor<TelbezoBranch>(typeof(TelbezoVarDescriptorEnd), TelbezoBranch.End),
                new SubStructureDescriptor<TelbezoBranch>(typeof(TelbezoVarDescriptorAttribute), TelbezoBranch.Attribute),
                new SubStructureDescriptor<TelbezoBranch>(typeof(TelbezoVarDescriptorAction), TelbezoBranch.Action),
                new SubStructureDescriptor<TelbezoBranch>(typeof(TelbezoVarDescriptorOldManagementObject), TelbezoBranch.OldManagementObject),
                new SubStructureDescriptor<TelbezoBranch>(typeof(TelbezoVarDescriptorManagementObject), TelbezoBranch.ManagementObject),
                new SubStructureDescriptor<TelbezoBranch>(typeof(TelbezoVarDescriptorExtAttribute), TelbezoBranch.ExtAttribute)
            };
        }
    }
}
