/*
 * Registers the Set MxU manage global parameter IPv6 message, ID 0x0273, and links it to its Get
 * counterpart, ID 0x0272. A Set request converts to a Get response, and a Set response to a Get
 * request, through those classes' own methods. The field lists treat the seven management
 * settings, LinkMac included, as the request's fields. The response's only field is a LinkMac
 * descriptor of the Get request type. GetIDFields is not overridden here, so the base class's
 * version applies.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    class SetTelbezoMxuManageGlobalParameterIPv6Descriptor : MessageDescriptor
    {

        /// <summary>
        /// Passes an empty description; the ID agrees with the MessageID returned by the request
        /// and response classes.
        /// </summary>
        public SetTelbezoMxuManageGlobalParameterIPv6Descriptor()
            : base(typeof(SetTelbezoMxuManageGlobalParameterIPv6Request), typeof(SetTelbezoMxuManageGlobalParameterIPv6Response), 0x0273, "SetTelbezoMxuManageGlobalParameterIPv6", "Set Telbezo MxU Manage Global Parameter IPv6",
            "", Categories.Telbezo)

        {
        }
        
        
        #region MessageConverter Get/Set and helper Methods

        /// <summary>
        /// Builds a new single-element array on each read, so callers cannot change what later
        /// reads return.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                IMessageConverter[] converters = 
                {
                    
new MessageConverter<SetTelbezoMxuManageGlobalParameterIPv6Request, GetTelbezoMxuManageGlobalParameterIPv6Response>(
    "Get Telbezo MxU Manage Global Parameter IPv6 Response", 0x0272,
    new MessagePartConverter<SetTelbezoMxuManageGlobalParameterIPv6Request, GetTelbezoMxuManageGlobalParameterIPv6Response>(ToGetResponse)
    ),

                   
                };

                return converters;
            }
        }

        /// <summary>
        /// Turns a Set response, which carries only LinkMac, into a Get request for the same link
        /// MAC.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                IMessageConverter[] converters = 
                {
                    
new MessageConverter<SetTelbezoMxuManageGlobalParameterIPv6Response, GetTelbezoMxuManageGlobalParameterIPv6Request>(
    "Get Telbezo MxU Manage Global Parameter IPv6 Request", 0x0272,
    new MessagePartConverter<SetTelbezoMxuManageGlobalParameterIPv6Response, GetTelbezoMxuManageGlobalParameterIPv6Request>(ToGetRequest)
    ),

                   
                };

                return converters;
            }
        }

        /// <summary>
        /// Static adapters so the method groups fit the MessagePartConverter delegates; a null
        /// source throws NullReferenceException.
        /// </summary>
        private static GetTelbezoMxuManageGlobalParameterIPv6Response ToGetResponse(SetTelbezoMxuManageGlobalParameterIPv6Request source)
        {
            return source.ToGetResponse();
        }

        private static GetTelbezoMxuManageGlobalParameterIPv6Request ToGetRequest(SetTelbezoMxuManageGlobalParameterIPv6Response source)
        {
            return source.ToGetRequest();
        }
        #endregion


        #region Field Descriptors

        /// <summary>
        /// This method returns all the fields that make up SetTelbezoMxuManageGlobalParameterIPv6Request and its response in the right order.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {

            // The seven Get-response-side descriptors come first, then the Get-request-side
            // LinkMac descriptor. LinkMac therefore appears twice, through two different
            // descriptor types.
            IFieldDescriptor[] fields = 
            {

//Start with Request fields

new GetTelbezoMxuManageGlobalParameterIPv6_Response_LinkMacFieldDescriptor(),

new GetTelbezoMxuManageGlobalParameterIPv6_Response_MngIpAddrIpv6FieldDescriptor(),

new GetTelbezoMxuManageGlobalParameterIPv6_Response_Ipv6PrefixFieldDescriptor(),

new GetTelbezoMxuManageGlobalParameterIPv6_Response_MngDefaultGWIpv6FieldDescriptor(),

new GetTelbezoMxuManageGlobalParameterIPv6_Response_MngDataCVlanFieldDescriptor(),

new GetTelbezoMxuManageGlobalParameterIPv6_Response_MngDataSVlanFieldDescriptor(),

new GetTelbezoMxuManageGlobalParameterIPv6_Response_MngDataPriorityFieldDescriptor(),

//Add Response fields

new GetTelbezoMxuManageGlobalParameterIPv6_Request_LinkMacFieldDescriptor(),


            };

            return fields;
        }


        /// <summary>
        /// The same seven descriptors, in the same order as the start of GetAllFields; here LinkMac
        /// counts as a request field, not a separate ID field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            IFieldDescriptor[] fields = 
            {

new GetTelbezoMxuManageGlobalParameterIPv6_Response_LinkMacFieldDescriptor(),

new GetTelbezoMxuManageGlobalParameterIPv6_Response_MngIpAddrIpv6FieldDescriptor(),

new GetTelbezoMxuManageGlobalParameterIPv6_Response_Ipv6PrefixFieldDescriptor(),

new GetTelbezoMxuManageGlobalParameterIPv6_Response_MngDefaultGWIpv6FieldDescriptor(),

new GetTelbezoMxuManageGlobalParameterIPv6_Response_MngDataCVlanFieldDescriptor(),

new GetTelbezoMxuManageGlobalParameterIPv6_Response_MngDataSVlanFieldDescriptor(),

new GetTelbezoMxuManageGlobalParameterIPv6_Response_MngDataPriorityFieldDescriptor(),


            };

            return fields;
        }
 
        /// <summary>
        /// Lists only LinkMac, in line with the Set response, whose Clone and ToGetRequest copy
        /// nothing else.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            IFieldDescriptor[] fields = 
            {

new GetTelbezoMxuManageGlobalParameterIPv6_Request_LinkMacFieldDescriptor(),


            };

            return fields;
        }
        #endregion
    }
}
