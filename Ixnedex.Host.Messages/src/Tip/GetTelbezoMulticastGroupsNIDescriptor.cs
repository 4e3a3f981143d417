/*
 * Describes message 0x0143 to the message framework: it pairs GetTelbezoMulticastGroupsNIRequest
 * with its response and gives field descriptors that read and write their properties. TargetOnu is
 * the ID field and appears in request, response and all-fields lists, while Groups appears only in
 * the response and all-fields lists. Neither direction has converters. Each descriptor calls the
 * message's property setters, so those setters' null and bounds checks still apply.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// GetTelbezoMulticastGroupsNIDescriptor - Message Descriptor
    /// </summary>
    class GetTelbezoMulticastGroupsNIDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The ID 0x0143 must match the MessageID that both message classes return. The strings are
        /// the name, title and description.
        /// </summary>
        public GetTelbezoMulticastGroupsNIDescriptor()
            : base(typeof(GetTelbezoMulticastGroupsNIRequest), typeof(GetTelbezoMulticastGroupsNIResponse), 0x0143,
            "GetTelbezoMulticastGroupsNI", "TELBEZO Get Multicast Groups (NI)",
            "Get the list of multicast groups for an ONU", Categories.Telbezo)
        { }
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // These are empty arrays rather than null, so callers can enumerate them without a
            // null check.
            get { return new IMessageConverter[] { }; }
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] { }; }
        }
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetTelbezoMulticastGroupsNI_IDField_TargetOnuFieldDescriptor(),
                new GetTelbezoMulticastGroupsNI_Response_GroupsFieldDescriptor(),
            };

        }
        /// <summary>
        /// TargetOnu is the only ID field. SendResult throws IDFieldMismatchException when the
        /// response's TargetOnu differs from the request's.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new GetTelbezoMulticastGroupsNI_IDField_TargetOnuFieldDescriptor(),
            };
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetTelbezoMulticastGroupsNI_IDField_TargetOnuFieldDescriptor(),
            };
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetTelbezoMulticastGroupsNI_IDField_TargetOnuFieldDescriptor(),
                new GetTelbezoMulticastGroupsNI_Response_GroupsFieldDescriptor(),
            };
        }
    }

    /// <summary>
    /// The two-parent base lets one descriptor serve both messages, so each message type has its
    /// own GetValue/SetValue pair.
    /// </summary>
    class GetTelbezoMulticastGroupsNI_IDField_TargetOnuFieldDescriptor :
        FieldDescriptor<MacAddress, GetTelbezoMulticastGroupsNIRequest, GetTelbezoMulticastGroupsNIResponse>
    {
        public GetTelbezoMulticastGroupsNI_IDField_TargetOnuFieldDescriptor()
            : base("TargetOnu", "Target ONU", "Target ONU MAC Address")
        { }

        public override MacAddress GetValue(GetTelbezoMulticastGroupsNIRequest parent)
        {
            return parent.TargetOnu;
        }

        public override void SetValue(GetTelbezoMulticastGroupsNIRequest parent, MacAddress value)
        {
            // This goes through the TargetOnu setter, so null throws ArgumentNullException and an
            // equal value raises no change event.
            parent.TargetOnu = value;
        }

        public override MacAddress GetValue(GetTelbezoMulticastGroupsNIResponse parent)
        {
            return parent.TargetOnu;
        }

        public override void SetValue(GetTelbezoMulticastGroupsNIResponse parent, MacAddress value)
        {
            parent.TargetOnu = value;
        }
    }

    class GetTelbezoMulticastGroupsNI_Response_GroupsFieldDescriptor :
        FieldDescriptor<BoundedList<TelbezoMulticastGroupListAndLength>, GetTelbezoMulticastGroupsNIResponse>
    {
        public GetTelbezoMulticastGroupsNI_Response_GroupsFieldDescriptor()
            : base("Groups", "Groups", "List of multicast groups")
        { }

        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<TelbezoMulticastGroupListAndLength>();
        }

        public override BoundedList<TelbezoMulticastGroupListAndLength> GetValue(GetTelbezoMulticastGroupsNIResponse parent)
        {
            return parent.Groups;
        }

        public override void SetValue(GetTelbezoMulticastGroupsNIResponse parent, BoundedList<TelbezoMulticastGroupListAndLength> value)
        {
            // The Groups setter throws ArgumentException unless the new list's MinimumEntries and
            // MaximumEntries equal the current list's.
            parent.Groups = value;
        }
    }
}
