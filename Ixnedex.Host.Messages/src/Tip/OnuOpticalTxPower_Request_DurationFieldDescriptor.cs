using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// A field descriptor for the Duration field
	/// </summary>
	class OnuOpticalTxPower_Request_DurationFieldDescriptor : FieldDescriptor<Byte, OnuOpticalTxPowerRequest>
	{
		/// <summary>
		/// Constructs a new OnuOpticalTxPower_Request_DurationFieldDescriptor
		/// </summary>
		public OnuOpticalTxPower_Request_DurationFieldDescriptor()
			: base("Duration", "Duration", "How long to shut the power off, in seconds -- a value of 0xFF implies permanently")
		{
		}

		/// <summary>
		/// Gets the value of this field in a request
		/// </summary>
		/// <param name="parent">The request to get the value from</param>
		/// <returns>The value</returns>
		public override Byte GetValue(OnuOpticalTxPowerRequest parent) { return parent.Duration; }

		/// <summary>
		/// Sets the value of this field in a request
		/// </summary>
		/// <param name="parent">The request to set the value to</param>
		/// <param name="value">The value</param>
		public override void SetValue(OnuOpticalTxPowerRequest parent, Byte value) { parent.Duration = value; }

	}
}
