/*
 * Registers the multicast-group add message, ID 280, with the framework. It records the request
 * and response types, the field descriptors that read and write TargetPort and Groups, and
 * converters that turn an add request or response into the delete message with ID 281. The
 * ID-field and response lists hold only TargetPort, while the full and request lists add Groups.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal class AddTelbezoMulticastGroupsDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The base receives the request type, response type, message ID, name, display name,
        /// description and category. The ID must match the one the response reports.
        /// </summary>
        public AddTelbezoMulticastGroupsDescriptor()
            : base(typeof(AddTelbezoMulticastGroupsRequest), typeof(AddTelbezoMulticastGroupsResponse), (UInt16)280, "AddTelbezoMulticastGroups", "TELBEZO Add Multicast Groups", "Manage the list of multicast groups for an ONU port", Categories.Telbezo)
        {}

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A new array is built on every get. The delegate wraps ToDeleteRequest, so
                // converting an add request yields a DeleteTelbezoMulticastGroupsRequest labelled
                // with ID 281.
                IMessageConverter[] messageConverters = {
                    new MessageConverter<AddTelbezoMulticastGroupsRequest, DeleteTelbezoMulticastGroupsRequest>("TELBEZO Delete Multicast Groups Request", (UInt16)281, new MessagePartConverter<AddTelbezoMulticastGroupsRequest, DeleteTelbezoMulticastGroupsRequest>(ToDeleteRequest))
                };

                return messageConverters;
            }
        }

        /// <summary>
        /// A static adapter, so the conversion can be passed as a MessagePartConverter delegate;
        /// the work is done by the request's own ToDeleteRequest.
        /// </summary>
        private static DeleteTelbezoMulticastGroupsRequest ToDeleteRequest(AddTelbezoMulticastGroupsRequest source)
        {
            return source.ToDeleteRequest();
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                IMessageConverter[] messageConverters = {
                    new MessageConverter<AddTelbezoMulticastGroupsResponse, DeleteTelbezoMulticastGroupsResponse>("TELBEZO Delete Multicast Groups Response", (UInt16)281, new MessagePartConverter<AddTelbezoMulticastGroupsResponse, DeleteTelbezoMulticastGroupsResponse>(ToDeleteResponse))
                };

                return messageConverters;
            }
        }

        /// <summary>
        /// The same adapter for responses: AddTelbezoMulticastGroupsResponse.ToDeleteResponse
        /// clones TargetPort into a new delete response.
        /// </summary>
        private static DeleteTelbezoMulticastGroupsResponse ToDeleteResponse(AddTelbezoMulticastGroupsResponse source)
        {
            return source.ToDeleteResponse();
        }

        #region IMessageDescriptor
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // TargetPort comes first, then Groups. Every call returns fresh descriptor instances.
            IFieldDescriptor[] fields = { new AddTelbezoMulticastGroups_IDField_TargetPortFieldDescriptor(), new AddTelbezoMulticastGroups_Request_GroupsFieldDescriptor() };

            return fields;
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Only TargetPort is listed as an ID field.
            IFieldDescriptor[] fields = { new AddTelbezoMulticastGroups_IDField_TargetPortFieldDescriptor() };

            return fields;
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            IFieldDescriptor[] fields = { new AddTelbezoMulticastGroups_IDField_TargetPortFieldDescriptor(), new AddTelbezoMulticastGroups_Request_GroupsFieldDescriptor() };

            return fields;
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // Groups has no response accessor, so only TargetPort is listed here.
            IFieldDescriptor[] fields = { new AddTelbezoMulticastGroups_IDField_TargetPortFieldDescriptor() };

            return fields;
        }
        #endregion
    }

    #region Message Fields
    #region TargetPort
    /// <summary>
    /// Uses the three-type form of FieldDescriptor, so one descriptor serves both the request and
    /// response bases, with a getter and a setter for each.
    /// </summary>
    internal class AddTelbezoMulticastGroups_IDField_TargetPortFieldDescriptor : FieldDescriptor<TelbezoOnuPortLabelBase, AddTelbezoMulticastGroupsRequestBase, AddTelbezoMulticastGroupsResponseBase>
    {
        public AddTelbezoMulticastGroups_IDField_TargetPortFieldDescriptor()
            : base("TargetPort", "Target Port", "Target ONU port")
        { }

        public override TelbezoOnuPortLabelBase GetValue(AddTelbezoMulticastGroupsRequestBase parent)
        { return parent.TargetPort; }

        public override void SetValue(AddTelbezoMulticastGroupsRequestBase parent, TelbezoOnuPortLabelBase value)
        { parent.TargetPort = value; }

        public override TelbezoOnuPortLabelBase GetValue(AddTelbezoMulticastGroupsResponseBase parent)
        { return parent.TargetPort; }

        public override void SetValue(AddTelbezoMulticastGroupsResponseBase parent, TelbezoOnuPortLabelBase value)
        { parent.TargetPort = value; }
    }
    #endregion

    #region Groups
    /// <summary>
    /// Takes only the request-base type parameter, since Groups is read and written on the request
    /// alone.
    /// </summary>
    internal class AddTelbezoMulticastGroups_Request_GroupsFieldDescriptor : FieldDescriptor<TelbezoMulticastGroupListBase, AddTelbezoMulticastGroupsRequestBase>
    {
        public AddTelbezoMulticastGroups_Request_GroupsFieldDescriptor()
            : base("Groups", "Groups", "List of multicast groups")
        { }

        public override TelbezoMulticastGroupListBase GetValue(AddTelbezoMulticastGroupsRequestBase parent)
        { return parent.Groups; }

        public override void SetValue(AddTelbezoMulticastGroupsRequestBase parent, TelbezoMulticastGroupListBase value)
        { parent.Groups = value; }
    }
    #endregion
    #endregion
}
