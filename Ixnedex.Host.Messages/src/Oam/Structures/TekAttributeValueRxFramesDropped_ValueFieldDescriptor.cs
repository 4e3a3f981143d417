using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures {
	/// <summary>
	/// A representation of TEK ATTRIBUTE Value
	/// </summary>
	internal class TekAttributeValueRxFramesDropped_ValueFieldDescriptor : FieldDescriptor<ulong, TekAttributeValueRxFramesDropped> {
		/// <summary>
		/// A basic constructor for the TekAttributeValueRxFramesDropped_Value field descriptor, copies information from the widget
		/// </summary>
		public TekAttributeValueRxFramesDropped_ValueFieldDescriptor()
			: base("Value", "Value", "") {
		}

		/// <summary>
		/// Gets the value of the field
		/// </summary>
		/// <param name="parent">A reference to the parent structure</param>
		/// <returns>The value of the field</returns>
		public override ulong GetValue(TekAttributeValueRxFramesDropped parent) {
			// Returns the stored value, which is zero whenever the field is absent.
			return parent.Value;
		}

		/// <summary>
		/// Sets the value of the field
		/// </summary>
		/// <param name="parent">A reference to the parent structure</param>
		/// <param name="value">The new value of the field</param>
		public override void SetValue(TekAttributeValueRxFramesDropped parent, ulong value) {
			// The assignment uses the property, so listeners hear only about real changes.
			parent.Value = value;
		}

		/// <summary>
		/// Gets a boolean flag that indicates whether or not the field has a value
		/// </summary>
		/// <param name="parent">A reference to the parent structure</param>
		/// <returns>True if the field has a value, otherwise false</returns>
		public override bool GetHasValue(TekAttributeValueRxFramesDropped parent) {
			// Reports whether the field is present, as determined by the parent's widthCache.
			return parent.HasValue;
		}
	}
}
