/*
 * Describes message 203, which reads the ingress policing settings of an ONU switch port, to the
 * message framework. It ties the request and response types to that ID, its display names and its
 * category, and lists the field descriptors each side exposes. It also supplies converters that
 * turn a Get message into the matching Set message. The request converter maps a Get request to a
 * Set response, and the response converter maps a Get response to a Set request, each through the
 * message's own To... method.
 */
namespace Ixnedex.Host.Messages.Version1
{
    using System;
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Version1.Structures;

    class GetOnuPortIngressPolicingDescriptor : MessageDescriptor
    {
        #region Construction

        /// <summary>
        /// The 203 passed here matches the MessageID that both GetOnuPortIngressPolicingRequest and
        /// GetOnuPortIngressPolicingResponse report.
        /// </summary>
        public GetOnuPortIngressPolicingDescriptor()
            : base(
            typeof(GetOnuPortIngressPolicingRequest),
            typeof(GetOnuPortIngressPolicingResponse),
            203,
            "GetOnuPortIngressPolicing",
            "Get ONU Port Ingress Policing",
            "Manage ONU (switch) port ingress policing",
            Categories.SwitchProvisioning)
        {
        }

        #endregion // Construction

        #region Properties

        /// <summary>
        /// One converter is offered, and it uses ToSetResponse, so the resulting Set response
        /// carries only the OnuPort copied from the request.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetOnuPortIngressPolicingRequest, SetOnuPortIngressPolicingResponse>(
                        "Set ONU Port Ingress Policing Response",
                        204,
                        ToSetResponse),
                };
            }
        }

        /// <summary>
        /// The Set request built by ToSetRequest receives cloned OnuPort and Rates plus the
        /// RateUnits value, so editing it leaves the Get response unchanged.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetOnuPortIngressPolicingResponse, SetOnuPortIngressPolicingRequest>(
                        "Set ONU Port Ingress Policing Request",
                        204,
                        ToSetRequest),
                };
            }
        }

        #endregion // Properties

        #region Converter Methods

        static private SetOnuPortIngressPolicingResponse ToSetResponse(GetOnuPortIngressPolicingRequest source)
        {
            return source.ToSetResponse();
        }

        static private SetOnuPortIngressPolicingRequest ToSetRequest(GetOnuPortIngressPolicingResponse source)
        {
            return source.ToSetRequest();
        }

        #endregion Converter Methods

        #region Overriden Methods
        
        /// <summary>
        /// Lists the OnuPort ID field followed by the three response fields; GetResponseFields
        /// returns the same four, while requests carry only OnuPort. Each call builds new
        /// descriptor instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { 
                new GetOnuPortIngressPolicing_IDField_OnuPortFieldDescriptor(),
                new GetOnuPortIngressPolicing_Response_RateUnitsFieldDescriptor(),
                new GetOnuPortIngressPolicing_Response_RatesCountFieldDescriptor(),
                new GetOnuPortIngressPolicing_Response_RatesFieldDescriptor(),
            };
        }
        
        /// <summary>
        /// OnuPort is the only ID field, and SendResult checks that it comes back unchanged in the
        /// response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { 
                new GetOnuPortIngressPolicing_IDField_OnuPortFieldDescriptor(),
            };
        }
        
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { 
                new GetOnuPortIngressPolicing_IDField_OnuPortFieldDescriptor(),
            };
        }
        
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { 
                new GetOnuPortIngressPolicing_IDField_OnuPortFieldDescriptor(),
                new GetOnuPortIngressPolicing_Response_RateUnitsFieldDescriptor(),
                new GetOnuPortIngressPolicing_Response_RatesCountFieldDescriptor(),
                new GetOnuPortIngressPolicing_Response_RatesFieldDescriptor(),
            };
        }

        #endregion Overriden Methods
    }
}
