using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

// Warning:  Generated file. Do not modify.

namespace Ixnedex.Host.Messages.Tip.Structures {
	//Uniquely identifies a statistic in the group 'OnuLinkTx'
	internal class StatElemOnuLinkTxDescriptor : StructureDescriptor<StatElemOnuLinkTx> {
		public StatElemOnuLinkTxDescriptor() : base("StatElemOnuLinkTx", "Stat Elem ONU Link Tx", "Uniquely identifies a statistic in the group 'OnuLinkTx'", Categories.Statistics) {
		}
		/// <summary>
		/// Only the element is listed; the group is fixed by the type and is not an editable field.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields() {
			return new IFieldDescriptor[]{
				new StatElemOnuLinkTx_ElementFieldDescriptor(), 
			};
		}
	}
	//Statistic element
	internal class StatElemOnuLinkTx_ElementFieldDescriptor : FieldDescriptor<StatOnuLinkTx,StatElemOnuLinkTx> {
		public StatElemOnuLinkTx_ElementFieldDescriptor() : base("Element", "Element", "Statistic element") {
		}
		public override StatOnuLinkTx GetValue(StatElemOnuLinkTx parent) {
			return parent.Element;
		}
		public override void SetValue(StatElemOnuLinkTx parent, StatOnuLinkTx value) {
			parent.Element = value;
		}
	}
}
