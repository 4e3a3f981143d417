using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Set ONU PHY Addressable MDIO
	/// </summary>
	internal class SetOnuPhyAddressableMdioDescriptor : MessageDescriptor
	{
		#region Constructor
		/// <summary>
		/// Creates the message descriptor.
		/// </summary>
		public SetOnuPhyAddressableMdioDescriptor()
			: base(typeof(SetOnuPhyAddressableMdioRequest),
			       typeof(SetOnuPhyAddressableMdioResponse),
			       0x0090,
			       "SetOnuPhyAddressableMdio",
			       "Set ONU PHY Addressable MDIO",
			       "ONU MDIO PHY addressable register read/write",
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
				// The converter is tagged with the get message ID 0x008F, not this message's
				// 0x0090.
				return new IMessageConverter[]
				{
					new MessageConverter<SetOnuPhyAddressableMdioRequest, GetOnuPhyAddressableMdioResponse>(
						"Get ONU PHY Addressable MDIO Response",
						0x008F,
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
					new MessageConverter<SetOnuPhyAddressableMdioResponse, GetOnuPhyAddressableMdioRequest>(
						"Get ONU PHY Addressable MDIO Request",
						0x008F,
						ToGetRequest)
				};
			}
		}
		/// <summary>
		/// Thin adapter so the converter takes a method group with the expected signature.
		/// </summary>
		private static GetOnuPhyAddressableMdioResponse ToGetResponse(SetOnuPhyAddressableMdioRequest source)
		{
			return source.ToGetResponse();
		}
		private static GetOnuPhyAddressableMdioRequest ToGetRequest(SetOnuPhyAddressableMdioResponse source)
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
			// The set request carries all five fields: three ID fields and then Mask and Val, the
			// same layout as the get response.
			return new IFieldDescriptor[]
			    {
			        new GetOnuPhyAddressableMdio_IDField_OnuFieldDescriptor(),
			        new GetOnuPhyAddressableMdio_IDField_PhyAddrFieldDescriptor(),
			        new GetOnuPhyAddressableMdio_IDField_RegFieldDescriptor(),
			        new GetOnuPhyAddressableMdio_Response_MaskFieldDescriptor(),
			        new GetOnuPhyAddressableMdio_Response_ValFieldDescriptor()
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
			        new GetOnuPhyAddressableMdio_IDField_OnuFieldDescriptor(),
			        new GetOnuPhyAddressableMdio_IDField_PhyAddrFieldDescriptor(),
			        new GetOnuPhyAddressableMdio_IDField_RegFieldDescriptor()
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
			        new GetOnuPhyAddressableMdio_IDField_OnuFieldDescriptor(),
			        new GetOnuPhyAddressableMdio_IDField_PhyAddrFieldDescriptor(),
			        new GetOnuPhyAddressableMdio_IDField_RegFieldDescriptor(),
			        new GetOnuPhyAddressableMdio_Response_MaskFieldDescriptor(),
			        new GetOnuPhyAddressableMdio_Response_ValFieldDescriptor()
			    };
		}
		/// <summary>
		/// Retrieves a list of the fields specific to the response.
		/// </summary>
		/// <returns>A list of the fields</returns>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			// The response lists just the ID fields, in line with
			// SetOnuPhyAddressableMdioResponse.
			return new IFieldDescriptor[]
			    {
			        new GetOnuPhyAddressableMdio_IDField_OnuFieldDescriptor(),
			        new GetOnuPhyAddressableMdio_IDField_PhyAddrFieldDescriptor(),
			        new GetOnuPhyAddressableMdio_IDField_RegFieldDescriptor()
			    };
		}
		#endregion
	}
}
