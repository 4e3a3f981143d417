using System;

using Ixnedex.Host.MessageFramework;

using Utilities;

#pragma warning disable 1591 // Disable XML documentation warnings

using TelbezoExtAttributeValueEthLinkState_WidthFieldDescriptor_type = System.Byte;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	internal class TelbezoExtAttributeValueEthLinkState_WidthFieldDescriptor : FieldDescriptor<TelbezoExtAttributeValueEthLinkState_WidthFieldDescriptor_type, TelbezoExtAttributeValueEthLinkState>
	{
		public TelbezoExtAttributeValueEthLinkState_WidthFieldDescriptor() : base("Width", "Width", "") {}

		public override bool CanSetValue { get { return false; } }

		public override TelbezoExtAttributeValueEthLinkState_WidthFieldDescriptor_type GetValue(TelbezoExtAttributeValueEthLinkState parent)
		{
			return parent.Width;
		}
	}
}
