using Ixnedex.Host.MessageFramework;

using Utilities;

#pragma warning disable 1591 // Disable XML documentation warnings

using TelbezoExtAttributeValueClassificationAndMarking_RulesFieldDescriptor_type = Ixnedex.Host.MessageFramework.BoundedList<Ixnedex.Host.Messages.Oam.Structures.TelbezoRule>;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	internal class TelbezoExtAttributeValueClassificationAndMarking_RulesFieldDescriptor : FieldDescriptor<TelbezoExtAttributeValueClassificationAndMarking_RulesFieldDescriptor_type, TelbezoExtAttributeValueClassificationAndMarking>
	{
		public TelbezoExtAttributeValueClassificationAndMarking_RulesFieldDescriptor() : base("Rules", "Rules", "") {}


		public override Ixnedex.Host.MessageFramework.IListFieldInfo GetListInfo()
		{
			return new ListFieldInfo<TelbezoRule>(null, null, new TelbezoExtAttributeValueClassificationAndMarking_RulesCountFieldDescriptor(), null);
		}


		public override TelbezoExtAttributeValueClassificationAndMarking_RulesFieldDescriptor_type GetValue(TelbezoExtAttributeValueClassificationAndMarking parent)
		{
			return parent.Rules;
		}

		public override void SetValue(TelbezoExtAttributeValueClassificationAndMarking parent, TelbezoExtAttributeValueClassificationAndMarking_RulesFieldDescriptor_type value)
		{
			parent.Rules = value;
		}


		public override bool GetHasValue(TelbezoExtAttributeValueClassificationAndMarking parent)
		{
			return parent.HasRules;
		}
	}
}
