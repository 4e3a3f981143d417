/*
 * Describes the IP-type classifier clause to the message framework by name, display name,
 * description and category, and lists the descriptors for its three editable fields.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System;
    using Ixnedex.Host.MessageFramework;
    using System.Collections;
    using System.Collections.Generic;
    using Utilities;

	internal class TelbezoOnuClassifClauseIpTypeDescriptor : StructureDescriptor<TelbezoOnuClassifClauseIpType>
	{
		public TelbezoOnuClassifClauseIpTypeDescriptor() : base("TelbezoOnuClassifClauseIpType", "Telbezo ONU Classif Clause Ip Type", "TELBEZO ONU Classification 6 bytes", Categories.Telbezo, null)
		{}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// Order matches Pack: Reserved, Val, then Op. A new array and new descriptors are
			// built on every call.
			IFieldDescriptor[] retValue = new IFieldDescriptor[3];
			retValue[0] = new TelbezoOnuClassifClauseIpType_ReservedFieldDescriptor();
			retValue[1] = new TelbezoOnuClassifClauseIpType_ValFieldDescriptor();
			retValue[2] = new TelbezoOnuClassifClauseIpType_OpFieldDescriptor();

			return retValue;
		}
	}
}
