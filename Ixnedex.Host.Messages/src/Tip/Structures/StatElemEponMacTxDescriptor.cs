/*
 * Describes StatElemEponMacTx to the message framework as a plain structure with one field,
 * Element, under the Statistics category. The field descriptor reads and writes through the
 * Element property, so a framework write of the value already held raises no PropertyChanged
 * event.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class StatElemEponMacTxDescriptor: StructureDescriptor<StatElemEponMacTx>
	{
		public StatElemEponMacTxDescriptor() : base("StatElemEponMacTx", "Stat Elem EPON MAC Tx", "Uniquely identifies a statistic in the group 'EponMacTx'", Categories.Statistics) {}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new StatElemEponMacTx_ElementFieldDescriptor()
			};
		}

	}

	internal class StatElemEponMacTx_ElementFieldDescriptor : FieldDescriptor<StatEponMacTx, StatElemEponMacTx>
	{
		public StatElemEponMacTx_ElementFieldDescriptor() : base("Element", "Element", "Statistic element") { }

		public override StatEponMacTx GetValue(StatElemEponMacTx parent) { return parent.Element; }

		public override void SetValue(StatElemEponMacTx parent, StatEponMacTx value) { parent.Element = value; }
	}

}
