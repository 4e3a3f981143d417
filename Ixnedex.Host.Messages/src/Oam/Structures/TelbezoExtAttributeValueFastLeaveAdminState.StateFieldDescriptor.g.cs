using Ixnedex.Host.MessageFramework;

using Utilities;

#pragma warning disable 1591 // Disable XML documentation warnings

namespace Ixnedex.Host.Messages.Oam.Structures
{
	internal class TelbezoExtAttributeValueFastLeaveAdminState_StateFieldDescriptor : FieldDescriptor<TelbezoEnabledState, TelbezoExtAttributeValueFastLeaveAdminState>
	{
		public TelbezoExtAttributeValueFastLeaveAdminState_StateFieldDescriptor() : base("State", "State", "") {}

		public override TelbezoEnabledState GetValue(TelbezoExtAttributeValueFastLeaveAdminState parent)
		{
			return parent.State;
		}

		public override void SetValue(TelbezoExtAttributeValueFastLeaveAdminState parent, TelbezoEnabledState value)
		{
			parent.State = value;
		}


		public override bool GetHasValue(TelbezoExtAttributeValueFastLeaveAdminState parent)
		{
			return parent.HasState;
		}
	}
}
