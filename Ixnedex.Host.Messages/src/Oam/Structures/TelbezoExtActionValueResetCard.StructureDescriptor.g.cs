using System;
using System.Collections;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

using Utilities;

#pragma warning disable 1591 // Disable XML documentation warnings

namespace Ixnedex.Host.Messages.Oam.Structures
{
	internal class TelbezoExtActionValueResetCardDescriptor : StructureDescriptor<TelbezoExtActionValueResetCard>
	{
		public TelbezoExtActionValueResetCardDescriptor() : base("TelbezoExtActionValueResetCard", "TELBEZO Ext Action Value Reset Card", "", Categories.Misc, null) {}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] {
			};
		}
	}
}
