/*
 * Describes the IP-version classification clause to the framework in the Telbezo category,
 * exposing Reserved, Val and Op in the same order Pack writes them, each through its own field
 * descriptor.
 */
#region

using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

#endregion

namespace Ixnedex.Host.Messages.Oam.Structures
{
	#region TelbezoOnuClassifClauseIpVer Descriptor
	internal class TelbezoOnuClassifClauseIpVerDescriptor : StructureDescriptor<TelbezoOnuClassifClauseIpVer>
	{
		public TelbezoOnuClassifClauseIpVerDescriptor()
			: base( "TelbezoOnuClassifClauseIpVer", "Telbezo ONU Classif Clause Ip Ver", "TELBEZO ONU Classification required to be at least 18 bytes",Categories.Telbezo)
		{}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] 
				{
					new TelbezoOnuClassifClauseIpVer_ReservedFieldDescriptor(),
					new TelbezoOnuClassifClauseIpVer_ValFieldDescriptor(),
					new TelbezoOnuClassifClauseIpVer_OpFieldDescriptor()
				};
		}
	}
	#endregion
}
