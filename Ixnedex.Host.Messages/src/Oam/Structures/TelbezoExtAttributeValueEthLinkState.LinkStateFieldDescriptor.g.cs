using Ixnedex.Host.MessageFramework;

using Utilities;

#pragma warning disable 1591 // Disable XML documentation warnings

namespace Ixnedex.Host.Messages.Oam.Structures
{
	internal class TelbezoExtAttributeValueEthLinkState_LinkStateFieldDescriptor : FieldDescriptor<bool, TelbezoExtAttributeValueEthLinkState>
	{
		public TelbezoExtAttributeValueEthLinkState_LinkStateFieldDescriptor() : base("LinkState", "Link State", "") {}

		public override bool GetValue(TelbezoExtAttributeValueEthLinkState parent)
		{
			return parent.LinkState;
		}

		public override void SetValue(TelbezoExtAttributeValueEthLinkState parent, bool value)
		{
			parent.LinkState = value;
		}


		public override bool GetHasValue(TelbezoExtAttributeValueEthLinkState parent)
		{
			return parent.HasLinkState;
		}
	}
}
