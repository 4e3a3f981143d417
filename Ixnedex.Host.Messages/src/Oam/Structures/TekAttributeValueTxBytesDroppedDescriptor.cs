using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures {
	/// <summary>
	/// A representation of Attribute_Tx_Bytes_Dropped
	/// </summary>
	internal class TekAttributeValueTxBytesDroppedDescriptor : StructureDescriptor<TekAttributeValueTxBytesDropped> {
		/// <summary>
		/// A basic constructor for the TekAttributeValueTxBytesDropped structure descriptor, copies information from the widget
		/// </summary>
		public TekAttributeValueTxBytesDroppedDescriptor()
			: base("TekAttributeValueTxBytesDropped", "Tek Attribute Value Tx Bytes Dropped", "", Categories.Misc, null) {
		}

		/// <summary>
		/// Gets all fields contained within this structure.
		/// </summary>
		/// <returns>A enumerable list of IFieldDescriptors representing fields in the structure the property was called from.</returns>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields() {
			// A single descriptor is listed, so Value is the only field shown by the editor.
			IFieldDescriptor[] localfields = new IFieldDescriptor[] {
				new TekAttributeValueTxBytesDropped_ValueFieldDescriptor(),
			};
			// A new array is built on each call, so nothing is shared between callers.
			return localfields;
		}
	}
}
