/*
 * Describes the GetDiscoveryParameters message pair for runtime inspection. The constructor gives
 * the base class the request and response types, message ID 364 (the same value both message
 * classes return as MessageID), the names, the description and the category. The converter
 * properties turn a Get request into a Set response and a Get response into a Set request. Each
 * conversion goes through a static method that forwards to the message's own To... method. The
 * field lists give Port as the ID field and the only request field, and Port, Period and
 * GrantLength as the response fields.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// A class to allow runtime inspection and use of the GetDiscoveryParameters Messages
    /// </summary>
    internal class GetDiscoveryParametersDescriptor : MessageDescriptor
    {
        public GetDiscoveryParametersDescriptor()
            :base(typeof(GetDiscoveryParametersRequest), typeof(GetDiscoveryParametersResponse), 364, "GetDiscoveryParameters", "Get Discovery Parameters", "This command sets the parameters which control the discovery process", Categories.NetworkParams)
        {
        }

        /// <summary>
        /// Static wrapper so that the method group can be passed as the MessagePartConverter
        /// delegate. It only forwards to GetDiscoveryParametersRequest.ToSetResponse, which copies
        /// a clone of Port.
        /// </summary>
        private static SetDiscoveryParametersResponse ToSetResponse(GetDiscoveryParametersRequest source)
        {
            return source.ToSetResponse();
        }
        private static SetDiscoveryParametersRequest ToSetRequest(GetDiscoveryParametersResponse source)
        {
            return source.ToSetRequest();
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Every read of this property builds a new array and a new converter. 365 is
                // passed as the converter's ID, one above this message's 364.
                return new IMessageConverter[] { new MessageConverter<GetDiscoveryParametersRequest, SetDiscoveryParametersResponse>("Set Discovery Parameters Response", 365, new MessagePartConverter<GetDiscoveryParametersRequest, SetDiscoveryParametersResponse>(ToSetResponse) )};
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] { new MessageConverter<GetDiscoveryParametersResponse, SetDiscoveryParametersRequest>("Set Discovery Parameters Request", 365, new MessagePartConverter<GetDiscoveryParametersResponse, SetDiscoveryParametersRequest>(ToSetRequest) )};
            }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
             new GetDiscoveryParameters_IDField_PortFieldDescriptor(),  
             new GetDiscoveryParameters_Response_PeriodFieldDescriptor(),  
             new GetDiscoveryParameters_Response_GrantLengthFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
             new GetDiscoveryParameters_IDField_PortFieldDescriptor()
            };
        }


        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
             new GetDiscoveryParameters_IDField_PortFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
             new GetDiscoveryParameters_IDField_PortFieldDescriptor(),  
             new GetDiscoveryParameters_Response_PeriodFieldDescriptor(),  
             new GetDiscoveryParameters_Response_GrantLengthFieldDescriptor()
            };
        }
    }
}
