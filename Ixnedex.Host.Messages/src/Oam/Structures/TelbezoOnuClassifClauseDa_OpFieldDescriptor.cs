/*
 * Exposes the Op operator of a Da classifier clause to the message framework as the field "Op",
 * with reads and writes going through the clause's own Op property.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	class TelbezoOnuClassifClauseDa_OpFieldDescriptor : FieldDescriptor<TelbezoOnuClassifOperator, TelbezoOnuClassifClauseDa>
	{
		#region IFieldDescriptor<TelbezoOnuClassifClauseDa,TelbezoOnuClassifOperator> Members

		public override TelbezoOnuClassifOperator GetValue(TelbezoOnuClassifClauseDa parent)
		{
			return parent.Op;
		}

		public override void SetValue(TelbezoOnuClassifClauseDa parent, TelbezoOnuClassifOperator value)
		{
			// The Op setter returns early on an equal value, so writing the current operator
			// raises no PropertyChanged event.
			parent.Op = value;
		}

		#endregion
		
		public TelbezoOnuClassifClauseDa_OpFieldDescriptor() : base("Op", "Op", "The operation to perform if matched") { }
	}
}
