/*
 * Describes the Ethernet-type classification clause to the framework in the Telbezo category,
 * listing Reserved, Val and Op in the order Pack writes them, each through its own field
 * descriptor.
 */
#region

using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

#endregion

namespace Ixnedex.Host.Messages.Oam.Structures
{
	#region TelbezoOnuClassifClauseEthType Descriptor
	internal class TelbezoOnuClassifClauseEthTypeDescriptor : StructureDescriptor<TelbezoOnuClassifClauseEthType>
	{
		public TelbezoOnuClassifClauseEthTypeDescriptor()
			: base( "TelbezoOnuClassifClauseEthType", "Telbezo ONU Classif Clause Eth Type", "TELBEZO ONU Classification 6 bytes",Categories.Telbezo)
		{}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] 
				{
					new TelbezoOnuClassifClauseEthType_ReservedFieldDescriptor(),
					new TelbezoOnuClassifClauseEthType_ValFieldDescriptor(),
					new TelbezoOnuClassifClauseEthType_OpFieldDescriptor()
				};
		}
	}
	#endregion
}
