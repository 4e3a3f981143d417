/*
 * Publishes the metadata for message 0x8002, which has only a response type,
 * LinkDiscoveryLegacyMessage. The request type is null and both converter lists are empty, so
 * there is no request side and no conversion. Two response field descriptors expose LinkMac and
 * the Info structure, in the same order the message packs them.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    ///     Describes the "LinkDiscoveryLegacy" host management message.
    /// </summary>
    internal class LinkDiscoveryLegacyDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Passes null as the request type, and ID 0x8002 matches IMessagePart.MessageID on
        /// LinkDiscoveryLegacyMessage.
        /// </summary>
        public LinkDiscoveryLegacyDescriptor()
            : base(
                null, 
                typeof(LinkDiscoveryLegacyMessage), 
                0x8002, 
                "LinkDiscoveryLegacy", 
                "Link Discovery (Legacy)", 
                "Sent by the OLT when a link is discovered", 
                Categories.OnuManagement)
        {
        }

        /// <inheritdoc/>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // Returns an empty array rather than null, so callers can enumerate it without a null
            // check.
            get { return new IMessageConverter[0]; }
        }

        /// <inheritdoc/>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            // Also empty: no other message is converted to or from this one.
            get { return new IMessageConverter[0]; }
        }

        /// <inheritdoc/>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Returns the same two descriptors as GetResponseFields, because the message has only
            // response fields.
            return new IFieldDescriptor[]
            {
                // -- start auto generated GetFieldEnumerator code ----
                new LinkDiscoveryLegacy_Response_LinkMacFieldDescriptor(),
                new LinkDiscoveryLegacy_Response_InfoFieldDescriptor(),
                // -- end auto generated GetFieldEnumerator code ----
            };
        }

        /// <inheritdoc/>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The order matches Pack and Unpack: the six-byte LinkMac comes first, then Info.
            return new IFieldDescriptor[]
            {
                // -- start auto generated GetFieldEnumerator code ----
                new LinkDiscoveryLegacy_Response_LinkMacFieldDescriptor(),
                new LinkDiscoveryLegacy_Response_InfoFieldDescriptor(),
                // -- end auto generated GetFieldEnumerator code ----
            };
        }
    }

    #region "Response" direction field descriptors.
    /// <summary>
    /// Describes the `LinkMac` attribute.
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Ignore")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1302:InterfaceNamesMustBeginWithI", Justification = "Ignore")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.SpacingRules", "SA1001:CommasMustBeSpacedCorrectly", Justification = "Ignore")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification = "Ignore")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1201:ElementsMustAppearInTheCorrectOrder", Justification = "Ignore")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Ignore")]
    internal class LinkDiscoveryLegacy_Response_LinkMacFieldDescriptor : FieldDescriptor<MacAddress, LinkDiscoveryLegacyMessage>
    {
        /// <summary>
        /// Describes the MAC address field on the message class itself, since there is no separate
        /// request or response base.
        /// </summary>
        [SuppressMessage("Microsoft.StyleCop.CSharp.SpacingRules", "SA1003:SymbolsMustBeSpacedCorrectly", Justification = "Ignore")]
        public LinkDiscoveryLegacy_Response_LinkMacFieldDescriptor()
            : base(
                "LinkMac", 
                "Link MAC", 
                "Link that the information is referring to")
        {
        }

        /// <inheritdoc/>
        public override MacAddress GetValue(LinkDiscoveryLegacyMessage parent)
        {
            // Returns the MacAddress instance held by the message, without making a copy.
            return parent.LinkMac;
        }

        /// <inheritdoc/>
        public override void SetValue(LinkDiscoveryLegacyMessage parent, MacAddress value)
        {
            // The message setter throws ArgumentNullException for null and skips the change event
            // when the value equals the current address.
            parent.LinkMac = value;
        }
    }

    /// <summary>
    /// Describes the `Info` attribute.
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Ignore")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1302:InterfaceNamesMustBeginWithI", Justification = "Ignore")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.SpacingRules", "SA1001:CommasMustBeSpacedCorrectly", Justification = "Ignore")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification = "Ignore")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1201:ElementsMustAppearInTheCorrectOrder", Justification = "Ignore")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Ignore")]
    internal class LinkDiscoveryLegacy_Response_InfoFieldDescriptor : FieldDescriptor<LegacyLinkInformationBase, LinkDiscoveryLegacyMessage>
    {
        /// <summary>
        /// Info is typed as LegacyLinkInformationBase, so its length in the message comes from
        /// Info.GetByteLength rather than a fixed count.
        /// </summary>
        [SuppressMessage("Microsoft.StyleCop.CSharp.SpacingRules", "SA1003:SymbolsMustBeSpacedCorrectly", Justification = "Ignore")]
        public LinkDiscoveryLegacy_Response_InfoFieldDescriptor()
            : base(
                "Info", 
                "Info", 
                "ONU/link information")
        {
        }

        /// <inheritdoc/>
        public override LegacyLinkInformationBase GetValue(LinkDiscoveryLegacyMessage parent)
        {
            // Returns the Info instance held by the message, without making a copy.
            return parent.Info;
        }

        /// <inheritdoc/>
        public override void SetValue(LinkDiscoveryLegacyMessage parent, LegacyLinkInformationBase value)
        {
            // Replaces the whole Info object rather than editing it in place; a null value throws
            // ArgumentNullException.
            parent.Info = value;
        }
    }
    #endregion
}
