/*
 * Describes the legacy delete-multicast-link message 0x0106 to the message framework. It binds the
 * request and response classes, gives their display names and category, and exposes their one
 * field, Link, through a descriptor that reads and writes it on either part. Link is also the only
 * ID field, and no converters to other messages are offered. Framework code can use these
 * descriptors to inspect or edit a message part without knowing its concrete class.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// DeleteMulticastLinkConfiguration message is 0x0106 / 262.
    /// Source: TIP
    /// Removes all ONUs from the given multicast link and then deletes the link.
    /// This message should be used to delete unused multicast links and free the
    /// available queue resources for use when adding new multicast ONUs.
    /// </summary>
    /// <remarks>See <see cref="DeleteMulticastLinkConfigurationLegacyRequest"/></remarks>
    /// <remarks>See <see cref="DeleteMulticastLinkConfigurationLegacyResponse"/></remarks>
    /// <remarks>Legacy message, use <see cref="DeleteMulticastLinkConfigurationDescriptor"/> for current implementation</remarks>
    internal sealed class DeleteMulticastLinkConfigurationLegacyDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The ID returned here matches the IMessagePart.MessageID that both part classes report,
        /// so the descriptor and its parts agree on 0x0106.
        /// </summary>
        public override Type RequestType { get { return typeof(DeleteMulticastLinkConfigurationLegacyRequest); } }
        public override Type ResponseType { get { return typeof(DeleteMulticastLinkConfigurationLegacyResponse); } }
        public override ushort MessageID { get { return 0x0106; } }
        public override string ShortName { get { return @"DeleteMulticastLinkConfigurationLegacy"; } }
        public override string LongName { get { return @"Delete Multicast Link Configuration (Legacy)"; } }
        public override string Description { get { return @"Delete multicast link"; } }
        public override ICategory Category { get { return Categories.OltManagement; } }

        /// <summary>
        /// One accessor serves both the request and the response. The type test picks which class's
        /// Link property to use, so the same instance works on either part.
        /// </summary>
        private class LinkIDFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName { get { return "Link"; } }
            public override string LongName { get { return "Link"; } }
            public override string Description { get { return "Target OLT link"; } }
            public override MacAddress GetValue(object parent)
            {
                // A null parent throws ArgumentNullException before any type test. Any object that
                // is neither the request nor the response class falls through to the
                // ArgumentException at the end.
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(DeleteMulticastLinkConfigurationLegacyRequest).IsAssignableFrom(parent.GetType())) { return ((DeleteMulticastLinkConfigurationLegacyRequest)parent).Link; }
                if (parent != null && typeof(DeleteMulticastLinkConfigurationLegacyResponse).IsAssignableFrom(parent.GetType())) { return ((DeleteMulticastLinkConfigurationLegacyResponse)parent).Link; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                // The value is assigned through each class's Link property, whose setter throws
                // ArgumentNullException on null, so a null address is refused here as well.
                if (parent != null && typeof(DeleteMulticastLinkConfigurationLegacyRequest).IsAssignableFrom(parent.GetType())) { ((DeleteMulticastLinkConfigurationLegacyRequest)parent).Link = value; return; }
                if (parent != null && typeof(DeleteMulticastLinkConfigurationLegacyResponse).IsAssignableFrom(parent.GetType())) { ((DeleteMulticastLinkConfigurationLegacyResponse)parent).Link = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Both converter lists are empty, so a part of this message cannot be turned into a part
        /// of another message.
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
        /// Each call builds new descriptor instances. Link appears in every list because both parts
        /// carry it and it names the link being deleted.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                {
                    new LinkIDFieldDescriptor()
                };
        }
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { new LinkIDFieldDescriptor() };
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                {
                    new LinkIDFieldDescriptor()
                };
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { new LinkIDFieldDescriptor() };
        }
    }
}
