/*
 * Registers the TELBEZO add-multicast-groups message, ID 324, with the message framework, tying
 * the request and response types to their fields. TargetOnu is the ID field, present in both
 * request and response. Groups appears only in the request. Converters turn an add request or
 * response into the matching delete message, ID 325, by calling the conversion methods on the
 * message classes.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    internal class AddTelbezoMulticastGroupsNIDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Message ID 324 here must match the MessageID that the request and response classes
        /// return.
        /// </summary>
        public AddTelbezoMulticastGroupsNIDescriptor() : base(typeof(AddTelbezoMulticastGroupsNIRequest), typeof(AddTelbezoMulticastGroupsNIResponse), 324, "AddTelbezoMulticastGroupsNI", "TELBEZO Add Multicast Groups (NI)", "Manage the list of multicast groups for an ONU", Categories.Telbezo)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Each call builds a fresh converter array. ToDeleteRequest clones TargetOnu and
                // Groups into the new message.
                return new IMessageConverter[] {
                    new MessageConverter<AddTelbezoMulticastGroupsNIRequest, DeleteTelbezoMulticastGroupsNIRequest>("TELBEZO Delete Multicast Groups (NI) Request", 325, ToDeleteRequest)
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // The response converter carries over only TargetOnu, since the response has no
                // other fields.
                return new IMessageConverter[] {
                    new MessageConverter<AddTelbezoMulticastGroupsNIResponse, DeleteTelbezoMulticastGroupsNIResponse>("TELBEZO Delete Multicast Groups (NI) Response", 325, ToDeleteResponse)
                };
            }
        }

        private static DeleteTelbezoMulticastGroupsNIRequest ToDeleteRequest(AddTelbezoMulticastGroupsNIRequest source)
        {
            return source.ToDeleteRequest();
        }

        private static DeleteTelbezoMulticastGroupsNIResponse ToDeleteResponse(AddTelbezoMulticastGroupsNIResponse source)
        {
            return source.ToDeleteResponse();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new AddTelbezoMulticastGroupsNI_IDField_TargetOnuFieldDescriptor(),
                new AddTelbezoMulticastGroupsNI_Request_GroupsFieldDescriptor()
            };
        }

        /// <summary>
        /// TargetOnu is the only ID field; SendResult checks it against the response after a
        /// successful send.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new AddTelbezoMulticastGroupsNI_IDField_TargetOnuFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new AddTelbezoMulticastGroupsNI_IDField_TargetOnuFieldDescriptor(),
                new AddTelbezoMulticastGroupsNI_Request_GroupsFieldDescriptor()
            };
        }

        /// <summary>
        /// The response carries back only the ID field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new AddTelbezoMulticastGroupsNI_IDField_TargetOnuFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// One descriptor serves both parent types, with a getter and setter for the request base and
    /// for the response base.
    /// </summary>
    internal class AddTelbezoMulticastGroupsNI_IDField_TargetOnuFieldDescriptor : FieldDescriptor<MacAddress, AddTelbezoMulticastGroupsNIRequestBase, AddTelbezoMulticastGroupsNIResponseBase>
    {
        public AddTelbezoMulticastGroupsNI_IDField_TargetOnuFieldDescriptor() : base("TargetOnu", "Target ONU", "Target ONU")
        {
        }

        public override MacAddress GetValue(AddTelbezoMulticastGroupsNIRequestBase parent)
        {
            return parent.TargetOnu;
        }

        public override void SetValue(AddTelbezoMulticastGroupsNIRequestBase parent, MacAddress value)
        {
            parent.TargetOnu = value;
        }

        public override MacAddress GetValue(AddTelbezoMulticastGroupsNIResponseBase parent)
        {
            return parent.TargetOnu;
        }

        public override void SetValue(AddTelbezoMulticastGroupsNIResponseBase parent, MacAddress value)
        {
            parent.TargetOnu = value;
        }
    }

    /// <summary>
    /// Bound only to the request base, because the response has no Groups.
    /// </summary>
    internal class AddTelbezoMulticastGroupsNI_Request_GroupsFieldDescriptor : FieldDescriptor<TelbezoMulticastGroupListBase, AddTelbezoMulticastGroupsNIRequestBase>
    {
        public AddTelbezoMulticastGroupsNI_Request_GroupsFieldDescriptor() : base("Groups", "Groups", "List of multicast groups")
        {
        }

        public override TelbezoMulticastGroupListBase GetValue(AddTelbezoMulticastGroupsNIRequestBase parent)
        {
            return parent.Groups;
        }

        public override void SetValue(AddTelbezoMulticastGroupsNIRequestBase parent, TelbezoMulticastGroupListBase value)
        {
            parent.Groups = value;
        }
    }
}
