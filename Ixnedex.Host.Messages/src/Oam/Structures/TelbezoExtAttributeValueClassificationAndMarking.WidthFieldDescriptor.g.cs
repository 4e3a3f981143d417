using System;

using Ixnedex.Host.MessageFramework;

using Utilities;

#pragma warning disable 1591 // Disable XML documentation warnings

using TelbezoExtAttributeValueClassificationAndMarking_WidthFieldDescriptor_type = System.Byte;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	internal class TelbezoExtAttributeValueClassificationAndMarking_WidthFieldDescriptor : FieldDescriptor<TelbezoExtAttributeValueClassificationAndMarking_WidthFieldDescriptor_type, TelbezoExtAttributeValueClassificationAndMarking>
	{
		public TelbezoExtAttributeValueClassificationAndMarking_WidthFieldDescriptor() : base("Width", "Width", "") {}

		public override bool CanSetValue { get { return false; } }

		public override TelbezoExtAttributeValueClassificationAndMarking_WidthFieldDescriptor_type GetValue(TelbezoExtAttributeValueClassificationAndMarking parent)
		{
			return parent.Width;
		}
	}
}
