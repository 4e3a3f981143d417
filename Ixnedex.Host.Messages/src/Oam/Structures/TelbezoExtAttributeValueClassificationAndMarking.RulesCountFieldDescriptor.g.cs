using System;

using Ixnedex.Host.MessageFramework;

using Utilities;

#pragma warning disable 1591 // Disable XML documentation warnings

using TelbezoExtAttributeValueClassificationAndMarking_RulesCountFieldDescriptor_type = System.Byte;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	internal class TelbezoExtAttributeValueClassificationAndMarking_RulesCountFieldDescriptor : FieldDescriptor<TelbezoExtAttributeValueClassificationAndMarking_RulesCountFieldDescriptor_type, TelbezoExtAttributeValueClassificationAndMarking>
	{
		public TelbezoExtAttributeValueClassificationAndMarking_RulesCountFieldDescriptor() : base("RulesCount", "Rules Count", "") {}

		public override bool CanSetValue { get { return false; } }

		public override TelbezoExtAttributeValueClassificationAndMarking_RulesCountFieldDescriptor_type GetValue(TelbezoExtAttributeValueClassificationAndMarking parent)
		{
			return parent.RulesCount;
		}

		public override bool GetHasValue(TelbezoExtAttributeValueClassificationAndMarking parent)
		{
			return parent.HasRulesCount;
		}
	}
}
