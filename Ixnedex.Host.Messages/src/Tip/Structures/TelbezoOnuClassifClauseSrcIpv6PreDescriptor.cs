/*
 * Describes the source IPv6 prefix classifier clause to the framework and lists the descriptors
 * for its two editable fields.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using Ixnedex.Host.MessageFramework;
    using System.Collections;
    using System.Collections.Generic;
    using Utilities;

	internal class TelbezoOnuClassifClauseSrcIpv6PreDescriptor : StructureDescriptor<TelbezoOnuClassifClauseSrcIpv6Pre>
	{
		public TelbezoOnuClassifClauseSrcIpv6PreDescriptor() : base("TelbezoOnuClassifClauseSrcIpv6Pre", "Telbezo ONU Classif Clause Src Ipv6 Pre", "TELBEZO ONU Classification 16 bytes", Categories.Telbezo, null)
		{}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// Val comes before Op, the order Pack writes them: the 16-byte address, then the
			// one-byte operator.
			IFieldDescriptor[] retValue = new IFieldDescriptor[2];
			retValue[0] = new TelbezoOnuClassifClauseSrcIpv6Pre_ValFieldDescriptor();
			retValue[1] = new TelbezoOnuClassifClauseSrcIpv6Pre_OpFieldDescriptor();

			return retValue;
		}
	}
}
