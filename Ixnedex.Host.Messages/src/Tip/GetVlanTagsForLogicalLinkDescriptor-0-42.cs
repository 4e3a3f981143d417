/*
 * Describes message 42, which gets the VLAN tags of one link, to the message framework: its
 * request and response types, names, category and one descriptor object per field. The field lists
 * group the same three descriptors in different ways: the link is the ID field and the only
 * request field, while the response adds the tag count and the tag list. Each field descriptor
 * reads or writes its property on a request or response object, and every list call builds new
 * descriptor instances.
 */
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;
using System;
using Ixnedex.Host.Messages.Tip.Structures;

// This is automatically generated code. Do not modify it. Instead,
// please modify the messages.xml file, or the code generation template.
namespace Ixnedex.Host.Messages.Tip
{
    class GetVlanTagsForLogicalLinkDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The arguments pair the request and response types with message ID 42 and with the name,
        /// display name and description shown for this message.
        /// </summary>
        public GetVlanTagsForLogicalLinkDescriptor()
            : base(typeof(GetVlanTagsForLogicalLinkRequest),
            typeof(GetVlanTagsForLogicalLinkResponse),
            42,
            "GetVlanTagsForLogicalLink",
            "Get VLAN Tags for Logical Link",
            "Get VLAN tags associated with link",
            Categories.Classification
            )
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // No converters exist in either direction, so both properties return empty arrays
            // rather than null.
            get { return new IMessageConverter[]{}; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[]{}; }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]{
                    new GetVlanTagsForLogicalLink_IDField_LinkFieldDescriptor(),
                    new GetVlanTagsForLogicalLink_Response_TagsCountFieldDescriptor(),
                    new GetVlanTagsForLogicalLink_Response_TagsFieldDescriptor()
                    };
        }

        /// <summary>
        /// Link is the sole ID field, and it also appears in both the request and response field
        /// lists.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]{
                    new GetVlanTagsForLogicalLink_IDField_LinkFieldDescriptor()
                    };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]{
                    new GetVlanTagsForLogicalLink_IDField_LinkFieldDescriptor()
                    };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]{
                    new GetVlanTagsForLogicalLink_IDField_LinkFieldDescriptor(),
                    new GetVlanTagsForLogicalLink_Response_TagsCountFieldDescriptor(),
                    new GetVlanTagsForLogicalLink_Response_TagsFieldDescriptor()
                    };
        }
    }

    class GetVlanTagsForLogicalLink_IDField_LinkFieldDescriptor : FieldDescriptor<Utilities.MacAddress, GetVlanTagsForLogicalLinkRequest, GetVlanTagsForLogicalLinkResponse>
    {
        public GetVlanTagsForLogicalLink_IDField_LinkFieldDescriptor()
            : base("Link", "Link", "Link to get VLANs for")
        {
        }

        /// <summary>
        /// The link descriptor has getter and setter pairs for both the request and the response,
        /// since both types carry a Link property.
        /// </summary>
        public override Utilities.MacAddress GetValue(GetVlanTagsForLogicalLinkRequest parent) { return parent.Link; }
        public override void SetValue(GetVlanTagsForLogicalLinkRequest parent, Utilities.MacAddress value) { parent.Link = value; }

        public override Utilities.MacAddress GetValue(GetVlanTagsForLogicalLinkResponse parent) { return parent.Link; }
        public override void SetValue(GetVlanTagsForLogicalLinkResponse parent, Utilities.MacAddress value) { parent.Link = value; }
    }

    class GetVlanTagsForLogicalLink_Response_TagsCountFieldDescriptor : FieldDescriptor<UInt16, GetVlanTagsForLogicalLinkResponse>
    {
        public GetVlanTagsForLogicalLink_Response_TagsCountFieldDescriptor()
            : base("TagsCount", "Tags Count", "Number of elements in Tags")
        {
        }

        /// <summary>
        /// The count is derived from the Tags list, so this descriptor is read-only and has no
        /// SetValue.
        /// </summary>
        public override bool CanSetValue { get { return false; } }

        public override UInt16 GetValue(GetVlanTagsForLogicalLinkResponse parent) { return parent.TagsCount; }
    }

    class GetVlanTagsForLogicalLink_Response_TagsFieldDescriptor : FieldDescriptor<BoundedList<OltVlanTagAndTrans>, GetVlanTagsForLogicalLinkResponse>
    {
        public GetVlanTagsForLogicalLink_Response_TagsFieldDescriptor()
            : base("Tags", "Tags", "Tags associated with link")
        {
        }

        /// <summary>
        /// The list info points at a new count descriptor so the framework can find the element
        /// count that belongs to Tags; the other three arguments are passed as null.
        /// </summary>
        public override IListFieldInfo GetListInfo() { return new ListFieldInfo<OltVlanTagAndTrans>(null, null, new GetVlanTagsForLogicalLink_Response_TagsCountFieldDescriptor(), null); }

        public override BoundedList<OltVlanTagAndTrans> GetValue(GetVlanTagsForLogicalLinkResponse parent) { return parent.Tags; }
        public override void SetValue(GetVlanTagsForLogicalLinkResponse parent, BoundedList<OltVlanTagAndTrans> value) { parent.Tags = value; }
    }
}
