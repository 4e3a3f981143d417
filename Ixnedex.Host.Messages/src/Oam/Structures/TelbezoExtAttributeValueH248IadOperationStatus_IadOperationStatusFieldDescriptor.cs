/*
 * Exposes the IAD operation status to the framework through the structure's property, so a set
 * raises PropertyChanged. GetHasValue reports the field as absent when the cached width is 128 or
 * more, which is exactly when Pack leaves the 4-byte status out.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	internal class TelbezoExtAttributeValueH248IadOperationStatus_IadOperationStatusFieldDescriptor : FieldDescriptor<TelbezoIadOperationStatus,TelbezoExtAttributeValueH248IadOperationStatus>
	{
		public TelbezoExtAttributeValueH248IadOperationStatus_IadOperationStatusFieldDescriptor() : base("IadOperationStatus", "IAD Operation Status", "TELBEZO IAD Operation Status") {}

		public override TelbezoIadOperationStatus GetValue(TelbezoExtAttributeValueH248IadOperationStatus parent)
		{
			return  parent.IadOperationStatus;
		}

		public override void SetValue(TelbezoExtAttributeValueH248IadOperationStatus parent, TelbezoIadOperationStatus value)
		{
			parent.IadOperationStatus = value;	
		}

		public override bool GetHasValue(TelbezoExtAttributeValueH248IadOperationStatus parent)
		{
			return parent.HasIadOperationStatus;
		}
	}
}
