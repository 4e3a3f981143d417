/*
 * Registers message 0x0118 with the framework. The base call binds the request and response types
 * to that ID and gives it a name and a category. The converter properties let the framework turn
 * an Add request or response into its Delete counterpart under ID 0x0119. The field getters say
 * which fields each side carries. TargetPort is both the ID field and the only response field, and
 * the request's SendResult compares the request and response TargetPort after a successful send.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    internal class AddTelbezoOnuPortMulticastGroupsDescriptor : MessageDescriptor
    {
        public AddTelbezoOnuPortMulticastGroupsDescriptor()
            : base(typeof(AddTelbezoOnuPortMulticastGroupsRequest), typeof(AddTelbezoOnuPortMulticastGroupsResponse), 0x0118, "AddTelbezoOnuPortMulticastGroups", "Add Telbezo ONU Port Multicast Groups", "Manage the list of multicast groups for an ONU port", Categories.Telbezo)
        {
        }

        /// <summary>
        /// Each read builds a new array. Its one converter hands off to the request's own
        /// ToDeleteRequest, which clones both TargetPort and Groups into the Delete request.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                           {
                               new MessageConverter<AddTelbezoOnuPortMulticastGroupsRequest,
                                                    DeleteTelbezoOnuPortMulticastGroupsRequest>("Delete Telbezo ONU Port Multicast Groups Request", 0x0119, ToDeleteRequest),
                           };
            }
        }

        /// <summary>
        /// Same pattern for responses, but only TargetPort is carried over, through
        /// ToDeleteResponse.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                           {
                               new MessageConverter<AddTelbezoOnuPortMulticastGroupsResponse,
                                                    DeleteTelbezoOnuPortMulticastGroupsResponse>("Delete Telbezo ONU Port Multicast Groups Response", 0x0119, ToDeleteResponse),
                           };
            }
        }

        /// <summary>
        /// Static adapters that give the converters a method group matching the delegate
        /// MessageConverter takes.
        /// </summary>
        static DeleteTelbezoOnuPortMulticastGroupsRequest ToDeleteRequest(AddTelbezoOnuPortMulticastGroupsRequest source)
        {
            return source.ToDeleteRequest();
        }

        static DeleteTelbezoOnuPortMulticastGroupsResponse ToDeleteResponse(AddTelbezoOnuPortMulticastGroupsResponse source)
        {
            return source.ToDeleteResponse();
        }
        /// <summary>
        /// The all-fields and request-fields lists hold the same two descriptors in the same order,
        /// and every call returns new descriptor instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                       {
                            new AddTelbezoOnuPortMulticastGroups_IDField_TargetPortFieldDescriptor(),
                            new AddTelbezoOnuPortMulticastGroups_Request_GroupsFieldDescriptor(),
                       };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
                       {
                            new AddTelbezoOnuPortMulticastGroups_IDField_TargetPortFieldDescriptor(),
                       };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                       {
                            new AddTelbezoOnuPortMulticastGroups_IDField_TargetPortFieldDescriptor(),
                            new AddTelbezoOnuPortMulticastGroups_Request_GroupsFieldDescriptor(),
                       };
        }

        /// <summary>
        /// The response side lists only TargetPort, matching the response's Clone and
        /// ToDeleteResponse, which copy nothing else.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                       {
                            new AddTelbezoOnuPortMulticastGroups_IDField_TargetPortFieldDescriptor(),
                       };
        }
    }
}
