using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures {
	/// <summary>
	/// A representation of Attribute_Std_Mpcp_Mac_CtrlFrames_Tx
	/// </summary>
	internal class TekAttributeValueStdMpcpMacCtrlFramesTxDescriptor : StructureDescriptor<TekAttributeValueStdMpcpMacCtrlFramesTx> {
		/// <summary>
		/// A basic constructor for the TekAttributeValueStdMpcpMacCtrlFramesTx structure descriptor, copies information from the widget
		/// </summary>
		public TekAttributeValueStdMpcpMacCtrlFramesTxDescriptor()
			: base("TekAttributeValueStdMpcpMacCtrlFramesTx", "Tek Attribute Value Std Mpcp MAC Ctrl Frames Tx", "", Categories.Misc, null) {
		}

		/// <summary>
		/// Gets all fields contained within this structure.
		/// </summary>
		/// <returns>A enumerable list of IFieldDescriptors representing fields in the structure the property was called from.</returns>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields() {
			// Value is the only field this descriptor exposes for editing.
			IFieldDescriptor[] localfields = new IFieldDescriptor[] {
				new TekAttributeValueStdMpcpMacCtrlFramesTx_ValueFieldDescriptor(),
			};
			// Each call returns a new array, so callers cannot change what later callers receive.
			return localfields;
		}
	}
}
