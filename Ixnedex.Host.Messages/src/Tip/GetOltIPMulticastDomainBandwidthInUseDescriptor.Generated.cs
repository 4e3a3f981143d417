/*
 * Registers message 346 with the framework: it pairs the request and response types, gives the
 * name, display text and description, and files it under the Igmp category. No converters are
 * supplied, and the field lists expose the response's derived count and its per-domain list
 * through their field descriptors.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    #region // 
    // GetOltIPMulticastDomainBandwidthInUse  // 
    // Get OLT IP Multicast Domain Bandwidth In Use // 
    // This message is a 'Request'/'Response' pair with
    // The request has:
    // No fields.
    // The response has:
    // 2 fields:
    // UNSIGNED16 PerDomainCount;
    // OltFifoBandwidthPerDomain PerDomain[];
    #endregion

    class GetOltIPMulticastDomainBandwidthInUseDescriptor : MessageDescriptor
    {
        public GetOltIPMulticastDomainBandwidthInUseDescriptor() : base(
            typeof (GetOltIPMulticastDomainBandwidthInUseRequest),
            typeof (GetOltIPMulticastDomainBandwidthInUseResponse),
            346,
            "GetOltIPMulticastDomainBandwidthInUse",
            "Get OLT IP Multicast Domain Bandwidth In Use",
            "Get IGMP bandwidth in use per domain", Categories.Igmp
            )
        { }

        /// <summary>
        /// An empty array on each call, so no request or response conversion applies to this
        /// message.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[0]; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[0]; }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // The count descriptor comes before the list descriptor, the same order as on the
            // wire; new descriptor instances are built on every call.
            return new IFieldDescriptor[] {
                new GetOltIPMulticastDomainBandwidthInUse_Response_PerDomainCountFieldDescriptor(), 
                new GetOltIPMulticastDomainBandwidthInUse_Response_PerDomainFieldDescriptor(), 
            };
        }

        /// <summary>
        /// The same two response fields that GetAllFields returns, because the request has none.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new GetOltIPMulticastDomainBandwidthInUse_Response_PerDomainCountFieldDescriptor(), 
                new GetOltIPMulticastDomainBandwidthInUse_Response_PerDomainFieldDescriptor(), 
            };
        }
    }
}
