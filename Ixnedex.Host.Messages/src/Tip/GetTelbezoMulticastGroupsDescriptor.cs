/*
 * Registers message 0x0117 with the message framework by pairing GetTelbezoMulticastGroupsRequest
 * with GetTelbezoMulticastGroupsResponse and giving it names, help text and the Telbezo category.
 * Two field descriptors expose the message's values by name. TargetPort is the ID field and is
 * read and written on both request and response, while Groups exists only on the response. The
 * field lists decide which descriptors apply to the request side, the response side and the ID
 * match.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Holds no state; each property and method builds a fresh array on every call, so callers may
    /// keep what they get.
    /// </summary>
    internal class GetTelbezoMulticastGroupsDescriptor : MessageDescriptor
    {
        public GetTelbezoMulticastGroupsDescriptor() :
            base(
                typeof(GetTelbezoMulticastGroupsRequest),
                typeof(GetTelbezoMulticastGroupsResponse),
                0x0117,
                "GetTelbezoMulticastGroups",
                "TELBEZO Get Multicast Groups",
                "Get the list of multicast groups for an ONU port",
                Categories.Telbezo)
        {
        }

        #region Converter Methods

        /// <summary>
        /// Returns an empty array, so no request converters are offered for this message.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }

        /// <summary>
        /// Empty as well, so responses get no converters either.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }
        #endregion

        #region Field Methods

        /// <summary>
        /// Lists every field in order, with the ID field first and then the response-only Groups
        /// field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetTelbezoMulticastGroups_IDField_TargetPortFieldDescriptor(),
					new GetTelbezoMulticastGroups_Response_GroupsFieldDescriptor(),
                };
        }

        /// <summary>
        /// TargetPort is the only ID field, and SendResult in the request class checks that a
        /// successful response echoes it.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetTelbezoMulticastGroups_IDField_TargetPortFieldDescriptor(),
                };
        }

        /// <summary>
        /// The request carries only the target port, so its packed form is just that label.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetTelbezoMulticastGroups_IDField_TargetPortFieldDescriptor(),
                };
        }

        /// <summary>
        /// The TargetPort descriptor is reused here because it also maps the response's property.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetTelbezoMulticastGroups_IDField_TargetPortFieldDescriptor(),
					new GetTelbezoMulticastGroups_Response_GroupsFieldDescriptor(),
                };
        }
        #endregion
    }

    /// <summary>
    /// Maps the TargetPort field onto both message classes; the three type arguments give it one
    /// getter and setter pair per side.
    /// </summary>
    internal class GetTelbezoMulticastGroups_IDField_TargetPortFieldDescriptor
        : FieldDescriptor<
            TelbezoOnuPortLabelBase,
            GetTelbezoMulticastGroupsRequest,
            GetTelbezoMulticastGroupsResponse>
    {
        public GetTelbezoMulticastGroups_IDField_TargetPortFieldDescriptor()
            : base(
                    "TargetPort",
                    "Target Port",
                    "Target ONU port"
                    )
        {
        }

        public override TelbezoOnuPortLabelBase GetValue(GetTelbezoMulticastGroupsRequest parent)
        {
            return parent.TargetPort;
        }

        public override void SetValue(GetTelbezoMulticastGroupsRequest parent, TelbezoOnuPortLabelBase value)
        {
            // Goes through the TargetPort property, so a null value throws ArgumentNullException
            // and a changed value raises PropertyChanged.
            parent.TargetPort = value;
        }

        public override TelbezoOnuPortLabelBase GetValue(GetTelbezoMulticastGroupsResponse parent)
        {
            return parent.TargetPort;
        }

        public override void SetValue(GetTelbezoMulticastGroupsResponse parent, TelbezoOnuPortLabelBase value)
        {
            parent.TargetPort = value;
        }
    }

    /// <summary>
    /// Response-only field for the Groups list; with only two type arguments it has no request
    /// accessors.
    /// </summary>
    internal class GetTelbezoMulticastGroups_Response_GroupsFieldDescriptor
        : FieldDescriptor<
            BoundedList<TelbezoMulticastGroupBase>,
            GetTelbezoMulticastGroupsResponse>
    {
        public GetTelbezoMulticastGroups_Response_GroupsFieldDescriptor()
            : base(
                    "Groups",
                    "Groups",
                    "List of multicast groups"
                    )
        {
        }

        /// <summary>
        /// Gives the list element type as TelbezoMulticastGroupBase and passes null for all four
        /// constructor arguments.
        /// </summary>
        public override Ixnedex.Host.MessageFramework.IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<TelbezoMulticastGroupBase>(null, null, null, null);
        }

        public override BoundedList<TelbezoMulticastGroupBase> GetValue(GetTelbezoMulticastGroupsResponse parent)
        {
            return parent.Groups;
        }

        public override void SetValue(GetTelbezoMulticastGroupsResponse parent, BoundedList<TelbezoMulticastGroupBase> value)
        {
            // The Groups setter rejects null and any list whose MinimumEntries or MaximumEntries
            // differ from the current list, so a value set here must carry the same bounds.
            parent.Groups = value;
        }
    }
}
