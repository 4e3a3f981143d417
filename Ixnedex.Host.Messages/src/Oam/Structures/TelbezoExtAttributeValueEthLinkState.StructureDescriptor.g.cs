using System;
using System.Collections;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

using Utilities;

#pragma warning disable 1591 // Disable XML documentation warnings

namespace Ixnedex.Host.Messages.Oam.Structures
{
	internal class TelbezoExtAttributeValueEthLinkStateDescriptor : StructureDescriptor<TelbezoExtAttributeValueEthLinkState>
	{
		public TelbezoExtAttributeValueEthLinkStateDescriptor() : base("TelbezoExtAttributeValueEthLinkState", "TELBEZO Ext Attribute Value Eth Link State", "", Categories.Misc, new TelbezoExtAttributeValueEthLinkStateLengthFieldInfo()) {}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] {
				new TelbezoExtAttributeValueEthLinkState_WidthFieldDescriptor(),
				new TelbezoExtAttributeValueEthLinkState_LinkStateFieldDescriptor(),
			};
		}
		private class TelbezoExtAttributeValueEthLinkStateLengthFieldInfo: ILengthFieldInfo
		{
			public IFieldDescriptor Field
			{
				get { return new TelbezoExtAttributeValueEthLinkState_WidthFieldDescriptor(); }
			}

			public int Add { get { return 0; } }

			public LengthFieldOptions Options { get { return LengthFieldOptions.IncludeAdditions; } }

			public IList<byte> GetUnparsedBytes(object parent)
			{
				return ((TelbezoExtAttributeValueEthLinkState)parent).GetUnparsedBytes();
			}
		}
	}
}
