/*
 * Describes message 343 to the message framework, tying the add request and response types to
 * their name, description and the Igmp category. It also offers converters that turn an add
 * request or response into the matching get message, 342. The single field descriptor reads and
 * writes the Groups list, and it is listed both among all fields and among request fields.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    #region AddOltIPMulticastGroupsDescriptor

    internal class AddOltIPMulticastGroupsDescriptor : MessageDescriptor
    {
        public AddOltIPMulticastGroupsDescriptor()
        : base(typeof(AddOltIPMulticastGroupsRequest), typeof(AddOltIPMulticastGroupsResponse), 343, "AddOltIPMulticastGroups", "Add OLT IP Multicast Groups", "OLT IGMP groups by group add/get", Categories.Igmp)
        {

        }

        #region MessageDescriptor Members
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A new array is built on each read, so callers never share converter instances.
                // The converter delegates to the request's ToGetRequest, which gives the get
                // request a clone of Groups.
                return new IMessageConverter[]
                       {
						new MessageConverter<AddOltIPMulticastGroupsRequest, GetOltIPMulticastGroupsRequest>("Get OLT IP Multicast Groups Request", 342, ToGetRequest)
								};
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // ToGetResponse creates a new get response and copies nothing from the add
                // response.
                return new IMessageConverter[]
                       {
						new MessageConverter<AddOltIPMulticastGroupsResponse, GetOltIPMulticastGroupsResponse>("Get OLT IP Multicast Groups Response", 342, ToGetResponse)
								};
            }
        }
        private static GetOltIPMulticastGroupsRequest ToGetRequest(AddOltIPMulticastGroupsRequest source){return source.ToGetRequest();}
        private static GetOltIPMulticastGroupsResponse ToGetResponse(AddOltIPMulticastGroupsResponse source){return source.ToGetResponse();}

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                   {
					new AddOltIPMulticastGroups_Request_GroupsFieldDescriptor()
								};
        }


        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // GetIDFields and GetResponseFields are not overridden here, so Groups appears only
            // among all fields and request fields.
            return new IFieldDescriptor[]
                   {
					new AddOltIPMulticastGroups_Request_GroupsFieldDescriptor()
								};
        }

        #endregion
    }

    #endregion // AddOltIPMulticastGroupsDescriptor

    #region Field Descriptors

    #region AddOltIPMulticastGroups_Request_GroupsFieldDescriptor

    /// <summary>
    /// It is typed against AddOltIPMulticastGroupsRequestBase rather than the concrete request, so
    /// the same accessor serves any type deriving from that base.
    /// </summary>
    internal class AddOltIPMulticastGroups_Request_GroupsFieldDescriptor : FieldDescriptor<Ixnedex.Host.MessageFramework.BoundedList<Ixnedex.Host.Messages.Tip.Structures.IgmpOneGroupAddGet>, AddOltIPMulticastGroupsRequestBase>
    {
        public AddOltIPMulticastGroups_Request_GroupsFieldDescriptor() : base("Groups", "Groups", "The IGMP groups in question")
        {
        }

        #region FieldDescriptor Members
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<Ixnedex.Host.Messages.Tip.Structures.IgmpOneGroupAddGet>(null, null, null, null);
        }
		public override Ixnedex.Host.MessageFramework.BoundedList<Ixnedex.Host.Messages.Tip.Structures.IgmpOneGroupAddGet> GetValue(AddOltIPMulticastGroupsRequestBase parent)
        {
            return parent.Groups;
        }
        
        public override void SetValue(AddOltIPMulticastGroupsRequestBase parent, Ixnedex.Host.MessageFramework.BoundedList<Ixnedex.Host.Messages.Tip.Structures.IgmpOneGroupAddGet> value)
        {
            parent.Groups = value;
        }
        #endregion        
    }

    #endregion // AddOltIPMulticastGroups_Request_GroupsFieldDescriptor

    #endregion // Field Descriptors
}
