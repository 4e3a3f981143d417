using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Set ONU GPIO Mode
	/// </summary>
	internal class SetOnuGpioModeDescriptor : MessageDescriptor
	{
		#region Constructor
		/// <summary>
		/// Creates the message descriptor.
		/// </summary>
		public SetOnuGpioModeDescriptor()
			: base(typeof(SetOnuGpioModeRequest),
			       typeof(SetOnuGpioModeResponse),
			       0x005C,
			       "SetOnuGpioMode",
			       "Set ONU GPIO Mode",
			       "ONU GPIO mode",
			       Categories.OnuLowLevel)
		{
		}
		#endregion

		#region Message Converters
		/// <summary>
		/// Request to Response converters.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// Maps the set request to the get response with ID 0x005B, not 0x005C.
				return new IMessageConverter[]
				{
					new MessageConverter<SetOnuGpioModeRequest, GetOnuGpioModeResponse>(
						"Get ONU GPIO Mode Response",
						0x005B,
						ToGetResponse)
				};
			}
		}
		/// <summary>
		/// Response to Request converters.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<SetOnuGpioModeResponse, GetOnuGpioModeRequest>(
						"Get ONU GPIO Mode Request",
						0x005B,
						ToGetRequest)
				};
			}
		}
		/// <summary>
		/// Static adapter used as the converter's method group.
		/// </summary>
		private static GetOnuGpioModeResponse ToGetResponse(SetOnuGpioModeRequest source)
		{
			return source.ToGetResponse();
		}
		private static GetOnuGpioModeRequest ToGetRequest(SetOnuGpioModeResponse source)
		{
			return source.ToGetRequest();
		}
		#endregion
		#region Fields
		/// <summary>
		/// Retrieves the full list of fields.
		/// </summary>
		/// <returns>A list of the fields</returns>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// Onu is the ID field and Alerts is the payload, listed in wire order.
			return new IFieldDescriptor[]
			    {
			        new GetOnuGpioMode_IDField_OnuFieldDescriptor(),
			        new GetOnuGpioMode_Response_AlertsFieldDescriptor()
			    };
		}
		/// <summary>
		/// Retrieves the ID fields.
		/// </summary>
		/// <returns>A list of the fields</returns>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			    {
			        new GetOnuGpioMode_IDField_OnuFieldDescriptor()
			    };
		}
		/// <summary>
		/// Retrieves a list of the fields specific to the request.
		/// </summary>
		/// <returns>A list of the fields</returns>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			    {
			        new GetOnuGpioMode_IDField_OnuFieldDescriptor(),
			        new GetOnuGpioMode_Response_AlertsFieldDescriptor()
			    };
		}
		/// <summary>
		/// Retrieves a list of the fields specific to the response.
		/// </summary>
		/// <returns>A list of the fields</returns>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			// The response lists only Onu, in line with SetOnuGpioModeResponse's 6-byte layout.
			return new IFieldDescriptor[]
			    {
			        new GetOnuGpioMode_IDField_OnuFieldDescriptor()
			    };
		}
		#endregion
	}
}
