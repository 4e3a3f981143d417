/*
 * Keeps an ONU's additional VLAN ethertype and two flags for using it upstream and downstream, and
 * syncs all three with the device by MAC address. Applying sends them in one set request, and
 * reverting copies them from the get response. The defaults are the standard 802.1Q tag type with
 * tagging off in both directions.
 */
using Ixnedex.Host.Messages.Tip;
using PcHostGui;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates.ONU_Templates
{
    [OnuSettings("Network Params", Ixnedex.Utils.Internal.OltProductIDs.All, Ixnedex.Utils.Internal.OnuProductIDs.All)]
    public class OnuNetworkParamsTemplate : OnuSettingsTemplate
    {
        public ushort VlanEthType { get; set; }
        public bool TagUpstream { get; set; }
        public bool TagDownstream { get; set; }

        public OnuNetworkParamsTemplate()
        {
            // 0x8100 is the IEEE 802.1Q tag protocol identifier.
            VlanEthType = 0x8100;
            TagUpstream = false;
            TagDownstream = false;
        }

        protected override bool ApplySingleInner()
        {
            var msg = new SetOnuAdditionalVlanEthertypeRequest();

            msg.Onu = Onu.Mac;
            msg.AltEthType = VlanEthType;
            msg.UseUp = TagUpstream;
            msg.UseDown = TagDownstream;

            return msg.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            var msg = new GetOnuAdditionalVlanEthertypeRequest();

            msg.Onu = Onu.Mac;

            var result = msg.TrySend(Comm.Comm);
            // On a failed read none of the three properties change, so they are never left partly
            // updated.
            if (!result.IsSuccess)
                return false;

            VlanEthType = result.Response.AltEthType;
            TagUpstream = result.Response.UseUp;
            TagDownstream = result.Response.UseDown;
            
            return true;
        }
    }
}
