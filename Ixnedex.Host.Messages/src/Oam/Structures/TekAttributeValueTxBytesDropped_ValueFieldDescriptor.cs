using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures {
	/// <summary>
	/// A representation of TEK ATTRIBUTE Value
	/// </summary>
	internal class TekAttributeValueTxBytesDropped_ValueFieldDescriptor : FieldDescriptor<ulong, TekAttributeValueTxBytesDropped> {
		/// <summary>
		/// A basic constructor for the TekAttributeValueTxBytesDropped_Value field descriptor, copies information from the widget
		/// </summary>
		public TekAttributeValueTxBytesDropped_ValueFieldDescriptor()
			: base("Value", "Value", "") {
		}

		/// <summary>
		/// Gets the value of the field
		/// </summary>
		/// <param name="parent">A reference to the parent structure</param>
		/// <returns>The value of the field</returns>
		public override ulong GetValue(TekAttributeValueTxBytesDropped parent) {
			// The counter is returned even when HasValue is false, in which case it holds its
			// default of zero.
			return parent.Value;
		}

		/// <summary>
		/// Sets the value of the field
		/// </summary>
		/// <param name="parent">A reference to the parent structure</param>
		/// <param name="value">The new value of the field</param>
		public override void SetValue(TekAttributeValueTxBytesDropped parent, ulong value) {
			// The write goes through the property, so listeners are notified only when the value
			// actually changes.
			parent.Value = value;
		}

		/// <summary>
		/// Gets a boolean flag that indicates whether or not the field has a value
		/// </summary>
		/// <param name="parent">A reference to the parent structure</param>
		/// <returns>True if the field has a value, otherwise false</returns>
		public override bool GetHasValue(TekAttributeValueTxBytesDropped parent) {
			// This reports whether the field appears in the binary form; the flag follows the
			// parent's widthCache.
			return parent.HasValue;
		}
	}
}
