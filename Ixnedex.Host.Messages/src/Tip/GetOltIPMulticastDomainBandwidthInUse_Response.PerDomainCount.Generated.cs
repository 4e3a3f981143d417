using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip
{
    #region // 
    // GetOltIPMulticastDomainBandwidthInUse Response // 
    // Get OLT IP Multicast Domain Bandwidth In Use // 
    // This message is a 'Response' message with
    // 2 fields:
    // UNSIGNED16 PerDomainCount;
    // OltFifoBandwidthPerDomain PerDomain[];
    #endregion

    internal class GetOltIPMulticastDomainBandwidthInUse_Response_PerDomainCountFieldDescriptor : FieldDescriptor<ushort, GetOltIPMulticastDomainBandwidthInUseResponse>
    {
        /// <summary>
        /// Read-only view of the number of entries in PerDomain; it follows the list's length.
        /// </summary>
        public GetOltIPMulticastDomainBandwidthInUse_Response_PerDomainCountFieldDescriptor () : base ("PerDomainCount", "Per Domain Count", "Number of elements in Per Domain") { }

        /// <summary>
        /// Returning false tells editors not to call SetValue, which this class does not override.
        /// </summary>
        public override bool CanSetValue { get { return false; } }

        public override ushort GetValue (GetOltIPMulticastDomainBandwidthInUseResponse parent)
        {
            return parent.PerDomainCount;
        }
    }
}
