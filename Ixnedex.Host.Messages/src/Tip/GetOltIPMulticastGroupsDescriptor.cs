/*
 * Registers message 342 with the framework under the Igmp category. It supplies converters to
 * message 343 and the field descriptors for the Groups list. Unlike the strobes descriptor, each
 * converter wraps its static helper in a MessagePartConverter. The helper forwards to the
 * message's own ToAddRequest or ToAddResponse.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetOltIPMulticastGroupsDescriptor : MessageDescriptor
    {
        public GetOltIPMulticastGroupsDescriptor()
            : base(typeof(GetOltIPMulticastGroupsRequest),
                   typeof(GetOltIPMulticastGroupsResponse),
                   342,
                   "GetOltIPMulticastGroups",
                   "Get OLT IP Multicast Groups",
                   "OLT IGMP groups by group add/get",
                   Categories.Igmp) {}

        #region IMessageDescriptor Members

        /// <summary>
        /// Converts a get request into an add request with ID 343.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[] {new MessageConverter<GetOltIPMulticastGroupsRequest, AddOltIPMulticastGroupsRequest>("Add OLT IP Multicast Groups Request", 343, 
            new MessagePartConverter<GetOltIPMulticastGroupsRequest, AddOltIPMulticastGroupsRequest>(ToAddRequest))}; }
        }

        /// <summary>
        /// Converts a get response into an add response with ID 343.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] {new MessageConverter<GetOltIPMulticastGroupsResponse, AddOltIPMulticastGroupsResponse>("Add OLT IP Multicast Groups Response", 343, 
            new MessagePartConverter<GetOltIPMulticastGroupsResponse, AddOltIPMulticastGroupsResponse>(ToAddResponse))}; }
        }

        static AddOltIPMulticastGroupsRequest ToAddRequest(GetOltIPMulticastGroupsRequest source)
        {
            return source.ToAddRequest();
        }

        static AddOltIPMulticastGroupsResponse ToAddResponse(GetOltIPMulticastGroupsResponse source)
        {
            return source.ToAddResponse();
        }

        /// <summary>
        /// Lists both Groups descriptors: the get response one first, then the one for the add
        /// request.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new GetOltIPMulticastGroups_Response_GroupsFieldDescriptor(),
                              new AddOltIPMulticastGroups_Request_GroupsFieldDescriptor()};
        }

        /// <summary>
        /// The request side is described by the add request's Groups descriptor, not by one defined
        /// for this message.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new AddOltIPMulticastGroups_Request_GroupsFieldDescriptor()};
        }

        /// <summary>
        /// The response holds only the Groups list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new GetOltIPMulticastGroups_Response_GroupsFieldDescriptor()};
        }

        #endregion
    }
}
