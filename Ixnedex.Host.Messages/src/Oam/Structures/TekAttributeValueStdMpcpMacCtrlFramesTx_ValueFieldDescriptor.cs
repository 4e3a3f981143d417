using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures {
	/// <summary>
	/// A representation of TEK ATTRIBUTE Value
	/// </summary>
	internal class TekAttributeValueStdMpcpMacCtrlFramesTx_ValueFieldDescriptor : FieldDescriptor<ulong, TekAttributeValueStdMpcpMacCtrlFramesTx> {
		/// <summary>
		/// A basic constructor for the TekAttributeValueStdMpcpMacCtrlFramesTx_Value field descriptor, copies information from the widget
		/// </summary>
		public TekAttributeValueStdMpcpMacCtrlFramesTx_ValueFieldDescriptor()
			: base("Value", "Value", "") {
		}

		/// <summary>
		/// Gets the value of the field
		/// </summary>
		/// <param name="parent">A reference to the parent structure</param>
		/// <returns>The value of the field</returns>
		public override ulong GetValue(TekAttributeValueStdMpcpMacCtrlFramesTx parent) {
			// When HasValue is false, this returns the stored default of zero rather than any
			// carried value.
			return parent.Value;
		}

		/// <summary>
		/// Sets the value of the field
		/// </summary>
		/// <param name="parent">A reference to the parent structure</param>
		/// <param name="value">The new value of the field</param>
		public override void SetValue(TekAttributeValueStdMpcpMacCtrlFramesTx parent, ulong value) {
			// The assignment goes through the property, which notifies only when the value
			// actually differs.
			parent.Value = value;
		}

		/// <summary>
		/// Gets a boolean flag that indicates whether or not the field has a value
		/// </summary>
		/// <param name="parent">A reference to the parent structure</param>
		/// <returns>True if the field has a value, otherwise false</returns>
		public override bool GetHasValue(TekAttributeValueStdMpcpMacCtrlFramesTx parent) {
			// Editors read this to decide whether the counter is present; the answer depends on
			// the parent's widthCache.
			return parent.HasValue;
		}
	}
}
