/*
 * Exposes the computed width byte read-only, since the value is derived from the structure's
 * contents or its cached width and cannot be set through this descriptor.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	internal class TelbezoExtAttributeValueH248IadOperationStatus_WidthFieldDescriptor : FieldDescriptor<byte,TelbezoExtAttributeValueH248IadOperationStatus>
	{
		public TelbezoExtAttributeValueH248IadOperationStatus_WidthFieldDescriptor() : base("Width", "Width", @"") {}

		public override bool CanSetValue
		{
			get
			{
				return  false;
			}
		}
		
		public override byte GetValue(TelbezoExtAttributeValueH248IadOperationStatus parent)
		{
			return  parent.Width;
		}

		
	}
}
