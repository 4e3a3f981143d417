/*
 * Maps the Element field of a StatElemNniRx for the framework, reading and writing it through the
 * Element property.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class StatElemNniRx_ElementFieldDescriptor : MessageFramework.FieldDescriptor<StatNniRx, StatElemNniRx>
	{
		public StatElemNniRx_ElementFieldDescriptor() : base("Element", "Element", "Statistic element") { }

		public override StatNniRx GetValue(StatElemNniRx parent)
		{
			return parent.Element;
		}

		public override void SetValue(StatElemNniRx parent, StatNniRx value)
		{
			parent.Element = value;
		}
	}
}
