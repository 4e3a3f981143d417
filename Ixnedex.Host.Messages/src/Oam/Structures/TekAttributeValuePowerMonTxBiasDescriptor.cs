using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures {
	/// <summary>
	/// A representation of Attribute_Power_Mon_Tx_Bias
	/// </summary>
	internal class TekAttributeValuePowerMonTxBiasDescriptor : StructureDescriptor<TekAttributeValuePowerMonTxBias> {
		/// <summary>
		/// A basic constructor for the TekAttributeValuePowerMonTxBias structure descriptor, copies information from the widget
		/// </summary>
		public TekAttributeValuePowerMonTxBiasDescriptor()
			: base("TekAttributeValuePowerMonTxBias", "Tek Attribute Value Power Mon Tx Bias", "", Categories.Misc, null) {
		}

		/// <summary>
		/// Gets all fields contained within this structure.
		/// </summary>
		/// <returns>A enumerable list of IFieldDescriptors representing fields in the structure the property was called from.</returns>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields() {
			// Bias is the only field this descriptor lists.
			IFieldDescriptor[] localfields = new IFieldDescriptor[] {
				new TekAttributeValuePowerMonTxBias_BiasFieldDescriptor(),
			};
			// A new array is returned on each call, so callers never share it.
			return localfields;
		}
	}
}
