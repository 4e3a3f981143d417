/*
 * Exposes the IP-type clause's Op property to the framework as a field named Op, reading and
 * writing it through the parent's property.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using Ixnedex.Host.MessageFramework;
    using Utilities;

	internal class TelbezoOnuClassifClauseIpType_OpFieldDescriptor : FieldDescriptor<TelbezoOnuClassifOperator, TelbezoOnuClassifClauseIpType>
	{
		public TelbezoOnuClassifClauseIpType_OpFieldDescriptor() : base("Op", "Op", "The operation to perform if matched")
		{}

		public override TelbezoOnuClassifOperator GetValue(TelbezoOnuClassifClauseIpType parent)
		{
			return parent.Op;
		}

		/// <summary>
		/// Goes through the Op setter, which returns early on an unchanged value and otherwise
		/// raises PropertyChanged; no range check is made on the enum value.
		/// </summary>
		public override void SetValue(TelbezoOnuClassifClauseIpType parent, TelbezoOnuClassifOperator value)
		{
			parent.Op = value;
		}
	}
}
