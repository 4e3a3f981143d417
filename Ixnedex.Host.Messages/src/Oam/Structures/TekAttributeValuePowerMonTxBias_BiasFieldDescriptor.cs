using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures {
	/// <summary>
	/// A representation of TEK ATTRIBUTE Bias
	/// </summary>
	internal class TekAttributeValuePowerMonTxBias_BiasFieldDescriptor : FieldDescriptor<ulong, TekAttributeValuePowerMonTxBias> {
		/// <summary>
		/// A basic constructor for the TekAttributeValuePowerMonTxBias_Bias field descriptor, copies information from the widget
		/// </summary>
		public TekAttributeValuePowerMonTxBias_BiasFieldDescriptor()
			: base("Bias", "Bias", "") {
		}

		/// <summary>
		/// Gets the value of the field
		/// </summary>
		/// <param name="parent">A reference to the parent structure</param>
		/// <returns>The value of the field</returns>
		public override ulong GetValue(TekAttributeValuePowerMonTxBias parent) {
			// Returns the stored bias, which is zero when HasBias is false.
			return parent.Bias;
		}

		/// <summary>
		/// Sets the value of the field
		/// </summary>
		/// <param name="parent">A reference to the parent structure</param>
		/// <param name="value">The new value of the field</param>
		public override void SetValue(TekAttributeValuePowerMonTxBias parent, ulong value) {
			// The write goes through the property, which notifies only when the bias actually
			// changes.
			parent.Bias = value;
		}

		/// <summary>
		/// Gets a boolean flag that indicates whether or not the field has a value
		/// </summary>
		/// <param name="parent">A reference to the parent structure</param>
		/// <returns>True if the field has a value, otherwise false</returns>
		public override bool GetHasValue(TekAttributeValuePowerMonTxBias parent) {
			// The presence answer comes from the parent's widthCache.
			return parent.HasBias;
		}
	}
}
