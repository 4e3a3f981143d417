using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip
{
    #region // 
    // GetOltIPMulticastDomainBandwidthInUse Response // 
    // Get OLT IP Multicast Domain Bandwidth In Use // 
    // IGMP bandwidth in use (per domain) // 
    // This message is a 'Response' message with
    // 2 fields:
    // UNSIGNED16 PerDomainCount;
    // OltFifoBandwidthPerDomain PerDomain[];
    #endregion

    internal class GetOltIPMulticastDomainBandwidthInUse_Response_PerDomainFieldDescriptor : FieldDescriptor<BoundedList<OltFifoBandwidthPerDomain>, GetOltIPMulticastDomainBandwidthInUseResponse>
    {
        /// <summary>
        /// Exposes the per domain bandwidth list, with its count shown through the PerDomainCount
        /// descriptor.
        /// </summary>
        public GetOltIPMulticastDomainBandwidthInUse_Response_PerDomainFieldDescriptor () : base ("PerDomain", "Per Domain", "IGMP bandwidth in use (per domain)") { }

        public override IListFieldInfo GetListInfo()
        {
            // Both bounds are passed as null, so this list info sets no minimum or maximum number
            // of entries.
            return new ListFieldInfo<OltFifoBandwidthPerDomain>(null, null, new GetOltIPMulticastDomainBandwidthInUse_Response_PerDomainCountFieldDescriptor(), null);
        }
        
        public override BoundedList<OltFifoBandwidthPerDomain> GetValue (GetOltIPMulticastDomainBandwidthInUseResponse parent)
        {
            return parent.PerDomain;
        }

        /// <summary>
        /// Replaces the parent's list, so the bound check in the parent's setter applies.
        /// </summary>
        public override void SetValue (GetOltIPMulticastDomainBandwidthInUseResponse parent, BoundedList<OltFifoBandwidthPerDomain> value)
        {
            parent.PerDomain = value;
        }
    }
}
