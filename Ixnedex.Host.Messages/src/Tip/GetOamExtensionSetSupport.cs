/*
 * Registers message 0x1b3 with the message framework by naming its request and response types,
 * display texts and category, and by supplying one field descriptor per message field so generic
 * code can read and write values without knowing the concrete classes. Target is the ID field and
 * sits on both request and response, RequestOamSets exists only on the request and OamSets only on
 * the response. Each field descriptor just forwards get and set to the matching property. No
 * conversions to other messages are offered.
 */
using System.Collections.Generic;

using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetOamExtensionSetSupportDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The arguments are, in order, the request type, the response type, the message ID, the
        /// internal name, the display name, the description and the category.
        /// </summary>
        public GetOamExtensionSetSupportDescriptor() : base(
            typeof(GetOamExtensionSetSupportRequest),
            typeof(GetOamExtensionSetSupportResponse),
            0x1b3,
            "GetOamExtensionSetSupport",
            "Get OAM Extension Set Support",
            "Control extension sets supported by the OLT (globally or per-link)",
            Categories.OltManagement)
        {
        }

        /// <summary>
        /// Empty, unlike the loopback-timeout descriptor, which maps its Get messages to the
        /// matching Set messages; callers get no request conversions for this message.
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
        /// Also empty, so a response cannot be turned into another message through the framework.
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

        /// <summary>
        /// Lists each field once, even though Target appears in both the request and the response
        /// lists below.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOamExtensionSetSupport_IDField_TargetFieldDescriptor(),
                new GetOamExtensionSetSupport_Request_RequestOamSetsFieldDescriptor(),
                new GetOamExtensionSetSupport_Response_OamSetsFieldDescriptor(),
            };
        }

        /// <summary>
        /// Target is the only field that identifies which OLT or OLT link the query is about.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new GetOamExtensionSetSupport_IDField_TargetFieldDescriptor(),
            };
        }

        /// <summary>
        /// Request fields are the ID field plus the list of extension sets being asked about.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new GetOamExtensionSetSupport_IDField_TargetFieldDescriptor(),
                new GetOamExtensionSetSupport_Request_RequestOamSetsFieldDescriptor(),
            };
        }

        /// <summary>
        /// Response fields are the ID field plus the full extension-set entries.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new GetOamExtensionSetSupport_IDField_TargetFieldDescriptor(),
                new GetOamExtensionSetSupport_Response_OamSetsFieldDescriptor(),
            };
        }
    }

    /// <summary>
    /// Target is declared on two unrelated classes, so this descriptor takes both parent types as
    /// generic arguments and needs a get/set pair for each.
    /// </summary>
    internal class GetOamExtensionSetSupport_IDField_TargetFieldDescriptor : FieldDescriptor<TaggedLabelBase, GetOamExtensionSetSupportRequest, GetOamExtensionSetSupportResponse>
    {
        public GetOamExtensionSetSupport_IDField_TargetFieldDescriptor() : base("Target", "Target", "Target OLT or OLT link")
        {
        }
        public override TaggedLabelBase GetValue(GetOamExtensionSetSupportRequest parent)
        {
            return parent.Target;
        }
        public override void SetValue(GetOamExtensionSetSupportRequest parent, TaggedLabelBase value)
        {
            parent.Target = value;
        }
        public override TaggedLabelBase GetValue(GetOamExtensionSetSupportResponse parent)
        {
            return parent.Target;
        }
        public override void SetValue(GetOamExtensionSetSupportResponse parent, TaggedLabelBase value)
        {
            parent.Target = value;
        }
    }


    /// <summary>
    /// The request carries the trimmed entry type, while the response below carries the full
    /// OamExtensionSetInfo.
    /// </summary>
    internal class GetOamExtensionSetSupport_Request_RequestOamSetsFieldDescriptor : FieldDescriptor<BoundedList<OamExtensionSetInfoTrimmed>, GetOamExtensionSetSupportRequest>
    {
        public GetOamExtensionSetSupport_Request_RequestOamSetsFieldDescriptor() : base("RequestOamSets", "Request Oam Sets", "Extension sets supported by this OLT")
        {
        }
        public override IListFieldInfo GetListInfo()
        {
            // The 0x10 here equals the 16 that GetOamExtensionSetSupportUtil passes when it builds
            // its bounded lists; keep the two in step if either changes.
            return new ListFieldInfo<OamExtensionSetInfoTrimmed>(null, 0x10, null, null);
        }

        public override BoundedList<OamExtensionSetInfoTrimmed> GetValue(GetOamExtensionSetSupportRequest parent)
        {
            return parent.RequestOamSets;
        }
        public override void SetValue(GetOamExtensionSetSupportRequest parent, BoundedList<OamExtensionSetInfoTrimmed> value)
        {
            parent.RequestOamSets = value;
        }
    }

    internal class GetOamExtensionSetSupport_Response_OamSetsFieldDescriptor : FieldDescriptor<BoundedList<OamExtensionSetInfo>, GetOamExtensionSetSupportResponse>
    {
        public GetOamExtensionSetSupport_Response_OamSetsFieldDescriptor() : base("OamSets", "Oam Sets", "Extension sets supported by this OLT")
        {
        }
        public override IListFieldInfo GetListInfo()
        {
            // Uses the same 0x10 as the request list, so both sides of the message share one size
            // limit.
            return new ListFieldInfo<OamExtensionSetInfo>(null, 0x10, null, null);
        }

        public override BoundedList<OamExtensionSetInfo> GetValue(GetOamExtensionSetSupportResponse parent)
        {
            return parent.OamSets;
        }
        public override void SetValue(GetOamExtensionSetSupportResponse parent, BoundedList<OamExtensionSetInfo> value)
        {
            parent.OamSets = value;
        }
    }
}
