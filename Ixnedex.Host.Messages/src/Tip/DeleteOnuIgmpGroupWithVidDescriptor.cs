/*
 * Describes message 445, a delete of an ONU's IGMP groups with a VID, to the message framework:
 * its request and response types, display names and category, plus converters that turn its
 * request and response into related add (444) and get (446) messages. Each converter wraps a
 * private static method that forwards to a conversion method on the source message object. The
 * field lists are built from the AddOnuIgmpGroupsWithVid field descriptors, so this message is
 * presented with the same Onu, GroupsCount and Groups fields as the add message. Every property
 * and method builds fresh arrays and descriptor objects on each call, so callers share no
 * descriptor instances.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    ///Message descriptor for DeleteOnuIgmpGroupWithVidRequest and DeleteOnuIgmpGroupWithVidResponse.
    /// </summary>
    /// <exclude/>
    internal class DeleteOnuIgmpGroupWithVidDescriptor : MessageDescriptor
    {
        public DeleteOnuIgmpGroupWithVidDescriptor() : base(typeof(DeleteOnuIgmpGroupWithVidRequest), typeof(DeleteOnuIgmpGroupWithVidResponse), 445, "DeleteOnuIgmpGroupWithVid", "Delete ONU IGMP Group with VID", "Manage ONU IGMP groups", Categories.Igmp)
        {
        }

        /// <summary>
        /// The delete request can become an add request or, crosswise, a get response, so its
        /// content can feed either side of another message pair.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[2]
                {
                    new MessageConverter<DeleteOnuIgmpGroupWithVidRequest, AddOnuIgmpGroupsWithVidRequest>("Add ONU IGMP Groups with VID Request", 444, new MessagePartConverter<DeleteOnuIgmpGroupWithVidRequest, AddOnuIgmpGroupsWithVidRequest>(ToAddRequest)),
                    new MessageConverter<DeleteOnuIgmpGroupWithVidRequest, GetOnuIgmpGroupWithVidResponse>("Get ONU IGMP Group with VID Response", 446, new MessagePartConverter<DeleteOnuIgmpGroupWithVidRequest, GetOnuIgmpGroupWithVidResponse>(ToGetResponse))
                };
            }
        }

        /// <summary>
        /// Mirrors RequestConverters with the roles swapped: the delete response converts to an add
        /// response and to a get request.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[2]
                {
                    new MessageConverter<DeleteOnuIgmpGroupWithVidResponse, AddOnuIgmpGroupsWithVidResponse>("Add ONU IGMP Groups with VID Response", 444, new MessagePartConverter<DeleteOnuIgmpGroupWithVidResponse, AddOnuIgmpGroupsWithVidResponse>(ToAddResponse)),
                    new MessageConverter<DeleteOnuIgmpGroupWithVidResponse, GetOnuIgmpGroupWithVidRequest>("Get ONU IGMP Group with VID Request", 446, new MessagePartConverter<DeleteOnuIgmpGroupWithVidResponse, GetOnuIgmpGroupWithVidRequest>(ToGetRequest))
                };
            }
        }

        /// <summary>
        /// These four wrappers give the converter arrays above method groups with the exact
        /// MessagePartConverter signature; each returns whatever the source object's own conversion
        /// yields.
        /// </summary>
        private static AddOnuIgmpGroupsWithVidRequest ToAddRequest(DeleteOnuIgmpGroupWithVidRequest source)
        {
            return source.ToAddRequest();
        }

        private static GetOnuIgmpGroupWithVidResponse ToGetResponse(DeleteOnuIgmpGroupWithVidRequest source)
        {
            return source.ToGetResponse();
        }

        private static AddOnuIgmpGroupsWithVidResponse ToAddResponse(DeleteOnuIgmpGroupWithVidResponse source)
        {
            return source.ToAddResponse();
        }

        private static GetOnuIgmpGroupWithVidRequest ToGetRequest(DeleteOnuIgmpGroupWithVidResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// The request set holds Onu, GroupsCount and Groups, while the ID and response sets hold
        /// only Onu, so the full list equals the request list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[3]{
                (IFieldDescriptor) new AddOnuIgmpGroupsWithVid_IDField_OnuFieldDescriptor(),
                (IFieldDescriptor) new AddOnuIgmpGroupsWithVid_Request_GroupsCountFieldDescriptor(),
                (IFieldDescriptor) new AddOnuIgmpGroupsWithVid_Request_GroupsFieldDescriptor()
            };
        }

        /// <summary>
        /// Onu is the only ID field, and the only field that the request and the response have in
        /// common.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[1]
            {
                (IFieldDescriptor) new AddOnuIgmpGroupsWithVid_IDField_OnuFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[3]
            {
                (IFieldDescriptor) new AddOnuIgmpGroupsWithVid_IDField_OnuFieldDescriptor(),
                (IFieldDescriptor) new AddOnuIgmpGroupsWithVid_Request_GroupsCountFieldDescriptor(),
                (IFieldDescriptor) new AddOnuIgmpGroupsWithVid_Request_GroupsFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[1]
            {
                (IFieldDescriptor) new AddOnuIgmpGroupsWithVid_IDField_OnuFieldDescriptor()
            };
        }
    }
}
