using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// A field descriptor for the PowerOff field
	/// </summary>
	class OnuOpticalTxPower_Request_PowerOffFieldDescriptor : FieldDescriptor<Boolean, OnuOpticalTxPowerRequest>
	{
		/// <summary>
		/// Constructs a new OnuOpticalTxPower_Request_PowerOffFieldDescriptor
		/// </summary>
		public OnuOpticalTxPower_Request_PowerOffFieldDescriptor()
			: base("PowerOff", "Power Off", "Whether or not the transmit power is shut off")
		{
		}

		/// <summary>
		/// Gets the value of this field in a request
		/// </summary>
		/// <param name="parent">The request to get the value from</param>
		/// <returns>The value</returns>
		public override Boolean GetValue(OnuOpticalTxPowerRequest parent) { return parent.PowerOff; }

		/// <summary>
		/// Sets the value of this field in a request
		/// </summary>
		/// <param name="parent">The request to set the value to</param>
		/// <param name="value">The value</param>
		public override void SetValue(OnuOpticalTxPowerRequest parent, Boolean value) { parent.PowerOff = value; }

	}
}
