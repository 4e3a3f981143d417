/*
 * Registers the Add ONU IGMP Group message with the framework: its request and response types,
 * message ID, name and IGMP category. It also lists converters to the matching Get ONU IGMP Groups
 * (148) and Delete ONU IGMP Group (150) messages, along with the field descriptors for each side.
 * The request uses the get-response layout (ONU plus groups), and the response uses the
 * get-request layout (ONU only). That is why every field list reuses the GetOnuIgmpGroups
 * descriptors.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.Messages.Version1;

namespace Ixnedex.Host.Messages.Version1
{
    internal class AddOnuIgmpGroupDescriptor : MessageDescriptor
    {
        /// <summary>
        /// 149 is decimal for 0x95, the MessageID that both AddOnuIgmpGroupRequest and
        /// AddOnuIgmpGroupResponse report.
        /// </summary>
        public AddOnuIgmpGroupDescriptor() : base(typeof(AddOnuIgmpGroupRequest), typeof(AddOnuIgmpGroupResponse), 149, "AddOnuIgmpGroup", "Add ONU IGMP Group", "Manage ONU IGMP groups", Categories.Igmp)
        {
        }

        /// <summary>
        /// Each converter hands off to the request's own method. That method clones Onu and Groups,
        /// so the converted message shares no state with its source. A new array is built on every
        /// access.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<AddOnuIgmpGroupRequest, GetOnuIgmpGroupsResponse>("Get ONU IGMP Groups Response", 148, ToGetResponse),
                    new MessageConverter<AddOnuIgmpGroupRequest, DeleteOnuIgmpGroupRequest>("Delete ONU IGMP Group Request", 150, ToDeleteRequest)
                };
            }
        }
        
        /// <summary>
        /// Converts an add request into the get response it mirrors, carrying the same ONU and
        /// group list.
        /// </summary>
        private static GetOnuIgmpGroupsResponse ToGetResponse(AddOnuIgmpGroupRequest source)
        {
            return source.ToGetResponse();
        }
    
        private static DeleteOnuIgmpGroupRequest ToDeleteRequest(AddOnuIgmpGroupRequest source)
        {
            return source.ToDeleteRequest();
        }
        /// <summary>
        /// The response converters copy only the ONU, because an add response carries nothing else.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<AddOnuIgmpGroupResponse, GetOnuIgmpGroupsRequest>("Get ONU IGMP Groups Request", 148, ToGetRequest),
                    new MessageConverter<AddOnuIgmpGroupResponse, DeleteOnuIgmpGroupResponse>("Delete ONU IGMP Group Response", 150, ToDeleteResponse)
                };
            }
        }
        
        private static GetOnuIgmpGroupsRequest ToGetRequest(AddOnuIgmpGroupResponse source)
        {
            return source.ToGetRequest();
        }
    
        private static DeleteOnuIgmpGroupResponse ToDeleteResponse(AddOnuIgmpGroupResponse source)
        {
            return source.ToDeleteResponse();
        }

        /// <summary>
        /// Lists every field of the exchange: the ONU ID, the derived group count and the group
        /// list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOnuIgmpGroups_IDField_OnuFieldDescriptor(),
                new GetOnuIgmpGroups_Response_GroupsCountFieldDescriptor(),
                new GetOnuIgmpGroups_Response_GroupsFieldDescriptor()
            };
        }

        /// <summary>
        /// The ONU is the ID field. SendResult throws IDFieldMismatchException when a successful
        /// response's ONU differs from the request's.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOnuIgmpGroups_IDField_OnuFieldDescriptor()
            };
        }

        /// <summary>
        /// The request carries the ONU, the count byte and the groups, in the same order that Pack
        /// writes them.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOnuIgmpGroups_IDField_OnuFieldDescriptor(),
                new GetOnuIgmpGroups_Response_GroupsCountFieldDescriptor(),
                new GetOnuIgmpGroups_Response_GroupsFieldDescriptor()
            };
        }

        /// <summary>
        /// The response carries only the 6-byte ONU address.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOnuIgmpGroups_IDField_OnuFieldDescriptor()
            };
        }
    }
}
