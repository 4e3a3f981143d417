/*
 * Describes the variable-container base as a classified structure: the Branch field descriptor
 * goes to the base constructor as the classifier, and it is also returned as the only common
 * field. GetSubStructures ties each TelbezoBranch value to the concrete container type described
 * for it, so the Branch value picks which layout applies.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Structure descriptor for <see cref="TelbezoVarContainerBase"/>
    /// </summary>
	class TelbezoVarContainerBaseDescriptor : ClassifiedStructureDescriptor<TelbezoVarContainerBase, TelbezoBranch>
	{
        /// <summary>
		/// Initializes a new instance of the <see cref="TelbezoVarContainerBaseDescriptor"/>
        /// </summary>
		public TelbezoVarContainerBaseDescriptor() : base("TelbezoVarContainerBase", "TELBEZO Var Container Base", "", Categories.Misc, null, new TelbezoVarContainerBase_BranchFieldDescriptor()) { }

        public override IEnumerable<IFieldDescriptor> GetCommonFields()
		{
			// Branch is the only field listed as shared by every container subtype.
			return new IFieldDescriptor[] { new TelbezoVarContainerBase_BranchFieldDescriptor() };
		}

		public override IEnumerable<SubStructureDescriptor<TelbezoBranch>> GetSubStructures()
		{
			// TelbezoVarContainerUnknown is registered without a branch value, unlike the seven
			// other entries, which each bind exactly one TelbezoBranch value to one container
			// type.
			return new SubStructureDescriptor<TelbezoBranch>[]
			{
				new SubStructureDescriptor<TelbezoBranch>(typeof (TelbezoVarContainerUnknown)),
                new SubStructureDescriptor<TelbezoBranch>(typeof (TelbezoVarContainerEnd), TelbezoBranch.End),
                new SubStructureDescriptor<TelbezoBranch>(typeof (TelbezoVarContainerAttribute), TelbezoBranch.Attribute),
                new SubStructureDescriptor<TelbezoBranch>(typeof (TelbezoVarContainerAction), TelbezoBranch.Action),
				new SubStructureDescriptor<TelbezoBranch>(typeof (TelbezoVarContainerOldManagementObject), TelbezoBranch.OldManagementObject),
                new SubStructureDescriptor<TelbezoBranch>(typeof (TelbezoVarContainerManagementObject), TelbezoBranch.ManagementObject),
                new SubStructureDescriptor<TelbezoBranch>(typeof (TelbezoVarContainerExtAttribute), TelbezoBranch.ExtAttribute),
                new SubStructureDescriptor<TelbezoBranch>(typeof (TelbezoVarContainerExtAction), TelbezoBranch.ExtAction),
				
			};
		}
	}
}
