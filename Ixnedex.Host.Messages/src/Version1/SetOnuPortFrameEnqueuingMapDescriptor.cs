using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Set ONU Port Frame Enqueuing Map
	/// </summary>
	internal class SetOnuPortFrameEnqueuingMapDescriptor : Ixnedex.Host.MessageFramework.MessageDescriptor
	{
		/// <summary>
		/// Create a new instance of the descriptor
		/// </summary>
		public SetOnuPortFrameEnqueuingMapDescriptor()
			: base(typeof(SetOnuPortFrameEnqueuingMapRequest), typeof(SetOnuPortFrameEnqueuingMapResponse), 198, "SetOnuPortFrameEnqueuingMap", "Set ONU Port Frame Enqueuing Map", "Manage ONU port auto-negotiation capabilities", Categories.PortManagement)
		{
		}

		/// <summary>
		/// Dependent message conversions from request messages to other messages
		/// </summary>
		public override IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> RequestConverters
		{
			get
			{
				return new Ixnedex.Host.MessageFramework.IMessageConverter[]
				{
					 new Ixnedex.Host.MessageFramework.MessageConverter<SetOnuPortFrameEnqueuingMapRequest, GetOnuPortFrameEnqueuingMapResponse>("Get ONU Port Frame Enqueuing Map Response", 197,ToGetResponse)
				};
			}
		}

		/// <summary>
		/// Dependent message conversions from the response message to other messages
		/// </summary>
		public override IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> ResponseConverters
		{
			get
			{
				return new Ixnedex.Host.MessageFramework.IMessageConverter[]
				{
					 new Ixnedex.Host.MessageFramework.MessageConverter<SetOnuPortFrameEnqueuingMapResponse, GetOnuPortFrameEnqueuingMapRequest>("Get ONU Port Frame Enqueuing Map Request", 197,ToGetRequest)
				};
			}
		}

        /// <summary>
        /// Function to perform the conversion for Get ONU Port Frame Enqueuing Map Response
        /// </summary>
        private static GetOnuPortFrameEnqueuingMapResponse ToGetResponse(SetOnuPortFrameEnqueuingMapRequest source)
        {
            return source.ToGetResponse();
        }

		/// <summary>
		/// Function to perform the conversion for Get ONU Port Frame Enqueuing Map Request
		/// </summary>
		private static GetOnuPortFrameEnqueuingMapRequest ToGetRequest(SetOnuPortFrameEnqueuingMapResponse source)
		{
			return source.ToGetRequest();
		}

		/// <summary>
		/// Return a collection of all items used by this message
		/// </summary>
		public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetAllFields()
		{
			// The tables count sits before the tables, which keeps the count-then-entries wire
			// order.
			return new Ixnedex.Host.MessageFramework.IFieldDescriptor[]
			{
				 new GetOnuPortFrameEnqueuingMap_IDField_OnuPortFieldDescriptor()
				,new GetOnuPortFrameEnqueuingMap_Response_DefaultPriFieldDescriptor()
				,new GetOnuPortFrameEnqueuingMap_Response_ReservedFieldDescriptor()
				,new GetOnuPortFrameEnqueuingMap_Response_TablesCountFieldDescriptor()
				,new GetOnuPortFrameEnqueuingMap_Response_TablesFieldDescriptor()
			};
		}

		/// <summary>
		/// Return a collection of all items used in IDs, or an empty collection if
		/// there are no ID fields
		/// </summary>
		public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetIDFields()
		{
			// OnuPort is the one field compared between request and response.
			return new Ixnedex.Host.MessageFramework.IFieldDescriptor[]
			{
				 new GetOnuPortFrameEnqueuingMap_IDField_OnuPortFieldDescriptor()
			};
		}

		/// <summary>
		/// Return a collection of all the items in a request, including ID fields
		/// </summary>
		public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetRequestFields()
		{
			return new Ixnedex.Host.MessageFramework.IFieldDescriptor[]
			{
				 new GetOnuPortFrameEnqueuingMap_IDField_OnuPortFieldDescriptor()
				,new GetOnuPortFrameEnqueuingMap_Response_DefaultPriFieldDescriptor()
				,new GetOnuPortFrameEnqueuingMap_Response_ReservedFieldDescriptor()
				,new GetOnuPortFrameEnqueuingMap_Response_TablesCountFieldDescriptor()
				,new GetOnuPortFrameEnqueuingMap_Response_TablesFieldDescriptor()
			};
		}

		/// <summary>
		/// Return a collection of all the items in a response, including ID fields
		/// </summary>
		public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetResponseFields()
		{
			// The response reports only the port, in line with
			// SetOnuPortFrameEnqueuingMapResponse.
			return new Ixnedex.Host.MessageFramework.IFieldDescriptor[]
			{
				 new GetOnuPortFrameEnqueuingMap_IDField_OnuPortFieldDescriptor()
			};
		}

	}
}
