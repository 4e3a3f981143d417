/*
 * Registers the Set VLAN Stuffing Option exchange, message 158, with the framework. It also
 * supplies converters that turn a Set request into the matching Get response and a Set response
 * into the matching Get request, both message 157. The field lists reuse the Get response's
 * StuffTags and Reserved descriptors, because the Set request inherits those fields from
 * GetVlanStuffingOptionResponseBase.
 */
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.Messages;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    internal class SetVlanStuffingOptionDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Pairs the request and response types with ID 158, which is the same ID both classes
        /// return from IMessagePart.MessageID.
        /// </summary>
        public SetVlanStuffingOptionDescriptor()
            : base(typeof(SetVlanStuffingOptionRequest), typeof(SetVlanStuffingOptionResponse), 158, "SetVlanStuffingOption", "Set VLAN Stuffing Option", "Manage OLT VLAN stuffing", Categories.Classification)
        { }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // The Set request holds exactly the data of a Get response, so its values are
                // copied across by ToGetResponse.
                return new IMessageConverter[1] {
                    new MessageConverter< SetVlanStuffingOptionRequest, GetVlanStuffingOptionResponse >("Get VLAN Stuffing Option Response", 157, ToGetResponse)
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // The Set response carries no fields, so the Get request it converts to is empty
                // as well.
                return new IMessageConverter[1] {
                    new MessageConverter< SetVlanStuffingOptionResponse, GetVlanStuffingOptionRequest >("Get VLAN Stuffing Option Request", 157, ToGetRequest)
                };
            }
        }

        private static GetVlanStuffingOptionResponse ToGetResponse( SetVlanStuffingOptionRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetVlanStuffingOptionRequest ToGetRequest( SetVlanStuffingOptionResponse source)
        {
            return source.ToGetRequest();
        }
        
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[2] { 
                 new GetVlanStuffingOption_Response_StuffTagsFieldDescriptor(),
                 new GetVlanStuffingOption_Response_ReservedFieldDescriptor()
            };
        }

        /// <summary>
        /// Matches GetAllFields, since only the request carries data.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[2] { 
                 new GetVlanStuffingOption_Response_StuffTagsFieldDescriptor(),
                 new GetVlanStuffingOption_Response_ReservedFieldDescriptor()
            };
        }
    }
}
