using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// A class to describe the Onu Optical TX Power messages
	/// </summary>
	class OnuOpticalTxPowerDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Constructs a new OnuOpticalTxPowerDescriptor
		/// </summary>
		public OnuOpticalTxPowerDescriptor()
			: base(typeof(OnuOpticalTxPowerRequest), typeof(OnuOpticalTxPowerResponse), (ushort)428, "OnuOpticalTxPower", "ONU Optical Tx Power", "ONU optical transmit power management", Categories.OnuLowLevel)
		{
		}

		/// <summary>
		/// Gets all fields needed by a system, request, or response
		/// </summary>
		/// <returns>An enumerator for <see cref="IFieldDescriptor"/>s</returns>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// Order follows the wire layout; the ONU descriptor serves both the request and the
			// response.
			return new IFieldDescriptor[]
			{
				new OnuOpticalTxPower_IDField_OnuFieldDescriptor(),
				new OnuOpticalTxPower_Request_PowerOffFieldDescriptor(),
				new OnuOpticalTxPower_Request_DurationFieldDescriptor(),
			};
		}

		/// <summary>
		/// Gets only fields marked as ID fields
		/// </summary>
		/// <returns>An enumerator for <see cref="IFieldDescriptor"/>s</returns>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			// The ONU is the only ID field, the same one SendResult checks for a mismatch.
			return new IFieldDescriptor[]
			{
				new OnuOpticalTxPower_IDField_OnuFieldDescriptor(),
			};
		}

		/// <summary>
		/// Gets only fields that need to be in a request
		/// </summary>
		/// <returns>An enumerator for <see cref="IFieldDescriptor"/>s</returns>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new OnuOpticalTxPower_IDField_OnuFieldDescriptor(),
				new OnuOpticalTxPower_Request_PowerOffFieldDescriptor(),
				new OnuOpticalTxPower_Request_DurationFieldDescriptor(),
			};
		}

		/// <summary>
		/// Gets only fields that need to be in a response
		/// </summary>
		/// <returns>An enumerator for <see cref="IFieldDescriptor"/>s</returns>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			// Only the ONU is echoed; PowerOff and Duration exist only in the request.
			return new IFieldDescriptor[]
			{
				new OnuOpticalTxPower_IDField_OnuFieldDescriptor(),
			};
		}

		/// <summary>
		/// This property gets all of the request converters that this message
		/// uses. This property is used when sending the message
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] { }; } }

		/// <summary>
		/// This property gets all of the response converters that this message
		/// uses. This property is used when receiving the message
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] { }; } }
	}
}
