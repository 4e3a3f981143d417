using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures {
	/// <summary>
	/// A representation of Attribute_Rx_Frames_Dropped
	/// </summary>
	internal class TekAttributeValueRxFramesDroppedDescriptor : StructureDescriptor<TekAttributeValueRxFramesDropped> {
		/// <summary>
		/// A basic constructor for the TekAttributeValueRxFramesDropped structure descriptor, copies information from the widget
		/// </summary>
		public TekAttributeValueRxFramesDroppedDescriptor()
			: base("TekAttributeValueRxFramesDropped", "Tek Attribute Value Rx Frames Dropped", "", Categories.Misc, null) {
		}

		/// <summary>
		/// Gets all fields contained within this structure.
		/// </summary>
		/// <returns>A enumerable list of IFieldDescriptors representing fields in the structure the property was called from.</returns>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields() {
			// This descriptor exposes only the Value field to the editor.
			IFieldDescriptor[] localfields = new IFieldDescriptor[] {
				new TekAttributeValueRxFramesDropped_ValueFieldDescriptor(),
			};
			// A new array is created on every call, so no caller sees another caller's changes.
			return localfields;
		}
	}
}
