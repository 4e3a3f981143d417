/*
 * Gets and sets the IPv4 source address of one OLT user port. Apply sends SA together with the
 * port label, converted in the OLT's context. Revert asks the OLT for that port's parameters and
 * copies the returned address into SA, leaving SA unchanged if the request fails. Each returns
 * whether the exchange succeeded.
 */
using PcHostGui.Templates.Common_Templates;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;
using Utilities;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates.OLT_Templates
{
    /// <summary>
    /// This template handles getting ipv4 parameters for an OLT port.
    /// </summary>
    [OltPortSettings("IPv4 Params", OltProductIDs.All, DevicePortTypes.AllUser)]
    public class OltPortIPv4ParamsTemplate : PortSettingsTemplate
    {
        /// <summary>
        /// The source address. (SA)
        /// </summary>
        public IpAddress SA { get; set; }
        
        public OltPortIPv4ParamsTemplate()
        {
            // SA stays IpAddress.Default until a revert or an edit replaces it, so applying a
            // fresh template sends that default.
            SA = IpAddress.Default;
        }

        protected override bool ApplySingleInner()
        {
            var setIpv4 = new SetIpv4PortParametersRequest
            {
                                   LnpPort = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context),
                                   Sa = SA
                               };

            return setIpv4.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            var ipv4 = new GetIpv4PortParametersRequest();
            ipv4.LnpPort = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);
            
            var result = ipv4.TrySend(Comm.Comm);
            if (!result.IsSuccess)
            {
                return false;
            }

            SA = result.Response.Sa;

            return true;
        }
    }
}
