/*
 * Registers message 318 with the message framework. The descriptor names the request and response
 * classes, and a single field descriptor reads and writes Link on either class. Link is the only
 * ID field, the only request field and the only response field, which fits SendResult's check that
 * a reply echoes the request's link. No converters are registered in either direction.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    internal class ClearAllStaticEntriesForLinkDescriptor : MessageDescriptor
    {

        /// <summary>
        /// The ID and both types given here must agree with IMessagePart.MessageID in the two
        /// message classes.
        /// </summary>
        public ClearAllStaticEntriesForLinkDescriptor() : base(typeof(ClearAllStaticEntriesForLinkRequest), typeof(ClearAllStaticEntriesForLinkResponse), 318, "ClearAllStaticEntriesForLink", "Clear All Static Entries for Link", "Clear all static entries for link", Categories.Classification) { }
        public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] { }; } }
        public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] { }; } }


        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            { 
            new ClearAllStaticEntriesForLink_IDField_LinkFieldDescriptor()
            };
        }

        /// <summary>
        /// Link is the only ID field, the value a successful reply must repeat.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            { 
            new ClearAllStaticEntriesForLink_IDField_LinkFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            { 
            new ClearAllStaticEntriesForLink_IDField_LinkFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            { 
            new ClearAllStaticEntriesForLink_IDField_LinkFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// One descriptor serves both sides through the three-type FieldDescriptor base, with a getter
    /// and setter pair for each class. Setters go through the Link property, so null throws and an
    /// equal value raises no event.
    /// </summary>
    internal class ClearAllStaticEntriesForLink_IDField_LinkFieldDescriptor : FieldDescriptor<Structures.LogLink, ClearAllStaticEntriesForLinkRequest, ClearAllStaticEntriesForLinkResponse>
    {
        public ClearAllStaticEntriesForLink_IDField_LinkFieldDescriptor() : base("Link", "Link", "Link to clear entries for") { }
        public override Structures.LogLink GetValue(ClearAllStaticEntriesForLinkRequest parent) { return parent.Link; }
        public override void SetValue(ClearAllStaticEntriesForLinkRequest parent, Structures.LogLink value) { parent.Link = value; }
        public override Structures.LogLink GetValue(ClearAllStaticEntriesForLinkResponse parent) { return parent.Link; }
        public override void SetValue(ClearAllStaticEntriesForLinkResponse parent, Structures.LogLink value) { parent.Link = value; }
    }
}
