/*
 * Declares message 150 for deleting ONU IGMP groups. It lets the request and response be converted
 * into Get and Add IGMP group messages through the instance methods on those classes. The request
 * derives from GetOnuIgmpGroupsResponseBase and the response from GetOnuIgmpGroupsRequestBase, so
 * the field lists reuse the GetOnuIgmpGroups descriptors. Onu, GroupsCount and Groups describe the
 * request side, and Onu alone describes the response and ID.
 */
using System.Collections.Generic;

using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Describes version 1 of the Delete ONU IGMP Group messag
    /// </summary>
    
    // Category: IGMP
    class DeleteOnuIgmpGroupDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The 150 here matches the MessageID that DeleteOnuIgmpGroupRequest and
        /// DeleteOnuIgmpGroupResponse return.
        /// </summary>
        public DeleteOnuIgmpGroupDescriptor()
            : base(
            typeof(DeleteOnuIgmpGroupRequest),
            typeof(DeleteOnuIgmpGroupResponse),
            150,
            "DeleteOnuIgmpGroup",
            "Delete ONU IGMP Group",
            "Manage ONU IGMP groups",
            Categories.Igmp
            )
        {
        }
        
        /// <summary>
        /// Offers two conversions of a delete request: to a Get groups response and to an Add group
        /// request. Each is labelled with a display name and a number, and each copies the Onu and
        /// group list through the request's own To methods.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                IMessageConverter[] messageConverters = 
                { 
                    new MessageConverter<DeleteOnuIgmpGroupRequest, GetOnuIgmpGroupsResponse>("Get ONU IGMP Groups Response", 148, ToGetResponse),
                    new MessageConverter<DeleteOnuIgmpGroupRequest, AddOnuIgmpGroupRequest>("Add ONU IGMP Group Request", 149, ToAddRequest),

                };
                return messageConverters;
            }
        }

        /// <summary>
        /// The response side maps only to a Get groups request and an Add group response, and both
        /// carry just the Onu.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                IMessageConverter[] messageConverters = 
                { 
                    new MessageConverter<DeleteOnuIgmpGroupResponse, GetOnuIgmpGroupsRequest>("Get ONU IGMP Groups Request", 148, ToGetRequest),
                    new MessageConverter<DeleteOnuIgmpGroupResponse, AddOnuIgmpGroupResponse>("Add ONU IGMP Group Response", 149, ToAddResponse),

                };
                return messageConverters;
            }
        }

        /// <summary>
        /// These static wrappers give the MessageConverter constructor a delegate that takes the
        /// source as an argument. Each one forwards to the matching instance method, which does the
        /// copying.
        /// </summary>
        private static GetOnuIgmpGroupsResponse ToGetResponse(DeleteOnuIgmpGroupRequest source)
        {
            return source.ToGetResponse(); ;
        }
        private static AddOnuIgmpGroupRequest ToAddRequest(DeleteOnuIgmpGroupRequest source)
        {
            return source.ToAddRequest(); ;
        }
        
        private static GetOnuIgmpGroupsRequest ToGetRequest(DeleteOnuIgmpGroupResponse source)
        {
            return source.ToGetRequest(); ;
        }
        private static AddOnuIgmpGroupResponse ToAddResponse(DeleteOnuIgmpGroupResponse source)
        {
            return source.ToAddResponse(); ;
        }

        
        /// <summary>
        /// Request and all-field lists hold Onu, GroupsCount and Groups. The ID and response lists
        /// hold only Onu, because the response carries nothing else and SendResult matches on Onu.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            IFieldDescriptor[] fieldDescriptors = 
            { 
                new GetOnuIgmpGroups_IDField_OnuFieldDescriptor(),
                new GetOnuIgmpGroups_Response_GroupsCountFieldDescriptor(),
                new GetOnuIgmpGroups_Response_GroupsFieldDescriptor(),
          };
            return fieldDescriptors;
        }

    
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            IFieldDescriptor[] fieldDescriptors = 
            {
                new GetOnuIgmpGroups_IDField_OnuFieldDescriptor(),
            };
            return fieldDescriptors;
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            IFieldDescriptor[] fieldDescriptors = 
            { 
                new GetOnuIgmpGroups_IDField_OnuFieldDescriptor(),
                new GetOnuIgmpGroups_Response_GroupsCountFieldDescriptor(),
                new GetOnuIgmpGroups_Response_GroupsFieldDescriptor(),
          };
            return fieldDescriptors;
        }
            
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            IFieldDescriptor[] fieldDescriptors = 
            {
                new GetOnuIgmpGroups_IDField_OnuFieldDescriptor(),
            };
            return fieldDescriptors;
        }
    }
}
