/*
 * Describes TIP message 0x0133 to the message framework and links it to the Get message 0x0132
 * through two converters. A Set request converts into a Get response holding the same TargetPort,
 * Reserved and VlanStrippingConfig. A Set response converts into a Get request for the same
 * TargetPort. The static helpers only forward to ToGetResponse and ToGetRequest on the message
 * classes. Each call to the field-list methods builds new descriptor instances.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Registers message 0x0133 with its request and response types, display names and the Telbezo
    /// category. Its field list reuses the Get message's field descriptors, since the Set types
    /// derive their fields from the Get types.
    /// </summary>
    class SetTelbezoPortMulticastStrippingDescriptor : MessageDescriptor
    {
        public SetTelbezoPortMulticastStrippingDescriptor()
            : base(typeof(SetTelbezoPortMulticastStrippingRequest),
                   typeof(SetTelbezoPortMulticastStrippingResponse),
                   0x0133,
                   "SetTelbezoPortMulticastStripping",
                   "TELBEZO Set Port Multicast Stripping",
                   "Manage TELBEZO ONU port multicast parameters",
                   Categories.Telbezo)
        {
        }

        #region explicit converters

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // ToGetResponse copies all three request values, so the converted result reads like a
            // 0x0132 reply reporting exactly what was set.
            get { return new IMessageConverter[] { new MessageConverter<SetTelbezoPortMulticastStrippingRequest, GetTelbezoPortMulticastStrippingResponse>("TELBEZO Get Port Multicast Stripping Response", 0x0132, ToGetResponse) }; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            // ToGetRequest fills only TargetPort from the Set response, producing a 0x0132 request
            // aimed at the same port.
            get { return new IMessageConverter[] { new MessageConverter<SetTelbezoPortMulticastStrippingResponse, GetTelbezoPortMulticastStrippingRequest>("TELBEZO Get Port Multicast Stripping Request", 0x0132, ToGetRequest) }; }
        }

        private static GetTelbezoPortMulticastStrippingResponse ToGetResponse(SetTelbezoPortMulticastStrippingRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetTelbezoPortMulticastStrippingRequest ToGetRequest(SetTelbezoPortMulticastStrippingResponse source)
        {
            return source.ToGetRequest();
        }
		
        #endregion


        #region IMessageDescriptor

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { 
                new GetTelbezoPortMulticastStripping_IDField_TargetPortFieldDescriptor(),
				new GetTelbezoPortMulticastStripping_Response_ReservedFieldDescriptor(),
				new GetTelbezoPortMulticastStripping_Response_VlanStrippingConfigFieldDescriptor(),
            };
        }

        /// <summary>
        /// TargetPort is the only ID field. SendResult throws when a successful response carries a
        /// different TargetPort.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { 
                new GetTelbezoPortMulticastStripping_IDField_TargetPortFieldDescriptor(),
			}; 
       }

        /// <summary>
        /// Uses the Get response's descriptors, including the ones named Response, because the Set
        /// request derives from the Get response base. The order matches GetAllFields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] 
			    { 
					new GetTelbezoPortMulticastStripping_IDField_TargetPortFieldDescriptor(),
					new GetTelbezoPortMulticastStripping_Response_ReservedFieldDescriptor(),
					new GetTelbezoPortMulticastStripping_Response_VlanStrippingConfigFieldDescriptor(),
				};
        }

        /// <summary>
        /// Lists only TargetPort, since the Set response derives from the Get request base.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
			    { 
					new GetTelbezoPortMulticastStripping_IDField_TargetPortFieldDescriptor(),
				}; 
        }

        #endregion
    }
}
