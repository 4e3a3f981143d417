using Ixnedex.Host.MessageFramework;

using Utilities;

#pragma warning disable 1591 // Disable XML documentation warnings

namespace Ixnedex.Host.Messages.Oam.Structures
{
	internal class TelbezoExtAttributeValueClassificationAndMarking_OpFieldDescriptor : FieldDescriptor<TelbezoClassificationOperation, TelbezoExtAttributeValueClassificationAndMarking>
	{
		public TelbezoExtAttributeValueClassificationAndMarking_OpFieldDescriptor() : base("Op", "Op", "") {}

		public override TelbezoClassificationOperation GetValue(TelbezoExtAttributeValueClassificationAndMarking parent)
		{
			return parent.Op;
		}

		public override void SetValue(TelbezoExtAttributeValueClassificationAndMarking parent, TelbezoClassificationOperation value)
		{
			parent.Op = value;
		}


		public override bool GetHasValue(TelbezoExtAttributeValueClassificationAndMarking parent)
		{
			return parent.HasOp;
		}
	}
}
