using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// A field descriptor for the Onu ID field
	/// </summary>
	class OnuOpticalTxPower_IDField_OnuFieldDescriptor : FieldDescriptor<MacAddress, OnuOpticalTxPowerRequest, OnuOpticalTxPowerResponse>
	{
		/// <summary>
		/// Constructs a new OnuOpticalTxPower_IDField_OnuFieldDescriptor
		/// </summary>
		public OnuOpticalTxPower_IDField_OnuFieldDescriptor()
			: base("Onu", "ONU", "ONU")
		{
		}

		/// <summary>
		/// Gets the value of this field in a request
		/// </summary>
		/// <param name="parent">The request to get the value from</param>
		/// <returns>The value</returns>
		public override MacAddress GetValue(OnuOpticalTxPowerRequest parent) { return parent.Onu; }

		/// <summary>
		/// Sets the value of this field in a request
		/// </summary>
		/// <param name="parent">The request to set the value to</param>
		/// <param name="value">The value</param>
		public override void SetValue(OnuOpticalTxPowerRequest parent, MacAddress value) { parent.Onu = value; }

		
		/// <summary>
		/// Gets the value of this field in a response
		/// </summary>
		/// <param name="parent">The response to get the value from</param>
		/// <returns>The value</returns>
		public override MacAddress GetValue(OnuOpticalTxPowerResponse parent) { return parent.Onu; }

		/// <summary>
		/// Sets the value of this field in a response
		/// </summary>
		/// <param name="parent">The response to set the value to</param>
		/// <param name="value">The value</param>
		public override void SetValue(OnuOpticalTxPowerResponse parent, MacAddress value) { parent.Onu = value; }

	}
}
