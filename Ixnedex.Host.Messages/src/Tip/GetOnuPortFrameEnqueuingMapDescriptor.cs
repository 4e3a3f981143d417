using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

using Ixnedex.Host;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Not intended for external use. A message descriptor for the GetOnuPortFrameEnqueuingMap message available on the Tip platform.
    /// </summary>
    internal class GetOnuPortFrameEnqueuingMapDescriptor : MessageDescriptor
    {
        public GetOnuPortFrameEnqueuingMapDescriptor() :
            base(
                typeof(GetOnuPortFrameEnqueuingMapRequest),
                typeof(GetOnuPortFrameEnqueuingMapResponse),
                197,
                "GetOnuPortFrameEnqueuingMap",
                "Get ONU Port Frame Enqueuing Map",
                "Manage ONU port auto-negotiation capabilities",
                Categories.PortManagement
                ) { }

        /// <summary>
        /// A list of the request class convertors that are possible.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            { 
                // A get request can be turned into the set response numbered 198 for the same
                // port.
                return new IMessageConverter[]
                {
					new MessageConverter<GetOnuPortFrameEnqueuingMapRequest, SetOnuPortFrameEnqueuingMapResponse>(
					"Set ONU Port Frame Enqueuing Map Response", 198, ToSetResponse)
                };
            }
        }
        /// <summary>
        /// A list of the response class convertors that are possible.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            { 
                // A get response can be turned into the set request numbered 198, carrying every
                // field of the map.
                return new IMessageConverter[]
                {
					new MessageConverter<GetOnuPortFrameEnqueuingMapResponse, SetOnuPortFrameEnqueuingMapRequest>(
					"Set ONU Port Frame Enqueuing Map Request", 198, ToSetRequest)
                };
            }
        }

        private static SetOnuPortFrameEnqueuingMapResponse ToSetResponse(GetOnuPortFrameEnqueuingMapRequest source) { return source.ToSetResponse(); }
		private static SetOnuPortFrameEnqueuingMapRequest ToSetRequest(GetOnuPortFrameEnqueuingMapResponse source) { return source.ToSetRequest(); }
		
        /// <summary>
        /// A list of the fields in the message both request and response fields.
        /// </summary>
        /// <returns>A list of field descriptor instances.</returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Fields are listed in wire order, with the count placed just before the table list it
            // counts.
            return new IFieldDescriptor[] {
                        new GetOnuPortFrameEnqueuingMap_IDField_OnuPortFieldDescriptor(),
                        new GetOnuPortFrameEnqueuingMap_Response_DefaultPriFieldDescriptor(),
                        new GetOnuPortFrameEnqueuingMap_Response_ReservedFieldDescriptor(),
                        new GetOnuPortFrameEnqueuingMap_Response_TablesCountFieldDescriptor(),
                        new GetOnuPortFrameEnqueuingMap_Response_TablesFieldDescriptor()};
        }

        /// <summary> 
        /// Gets a list of the request and response ID fields.
        /// </summary>
        /// <returns>A list of the ID fields.</returns>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // The port is the only ID field; SendResult checks that it matches between request and
            // reply.
            return new IFieldDescriptor[] { 
                        new GetOnuPortFrameEnqueuingMap_IDField_OnuPortFieldDescriptor() };
        }

        /// <summary> 
        /// Gets a list of the request specific fields.
        /// </summary>
        /// <returns>A list of the field descriptors for the request.</returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                        new GetOnuPortFrameEnqueuingMap_IDField_OnuPortFieldDescriptor()};
        }

        /// <summary> 
        /// Gets a list of the response specific fields.
        /// </summary>
        /// <returns>A list of the field descriptors for the response.</returns>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                        new GetOnuPortFrameEnqueuingMap_IDField_OnuPortFieldDescriptor(),
                        new GetOnuPortFrameEnqueuingMap_Response_DefaultPriFieldDescriptor(),
                        new GetOnuPortFrameEnqueuingMap_Response_ReservedFieldDescriptor(),
                        new GetOnuPortFrameEnqueuingMap_Response_TablesCountFieldDescriptor(),
                        new GetOnuPortFrameEnqueuingMap_Response_TablesFieldDescriptor()};
        }
    }
}
