/*
 * Registers OnuInfoTlvLorretor under ONU management. GetFields yields nothing, since that record
 * defines no fields beyond the common header.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{	
	internal class OnuInfoTlvLorretorDescriptor : StructureDescriptor<OnuInfoTlvLorretor>
	{
		public OnuInfoTlvLorretorDescriptor() : base("OnuInfoTlvLorretor", "ONU Info Tlv Lorretor", "Parameters for LORRETOR ONU information TLVs", Categories.OnuManagement, null) { }

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			yield break;
		}
	}
}
