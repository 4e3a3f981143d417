using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;
using Utilities;

namespace PcHostGui.Templates.OLT_Templates
{
    /// <summary>
    /// The OLT's floating IPv6 service binding: the DHCPv6 client DUID and the client address
    /// bound to it.
    /// </summary>
    [OltSettings("IPv6 Floating Binding", OltProductIDs.All)]
    public class OltIPv6FloatingBindingTemplate : OltSettingsTemplate
    {
        public Duid Duid { get; set; }
        public Ipv6Address ClientAddress { get; set; }

        public OltIPv6FloatingBindingTemplate()
        {
            Duid = new Duid();
            ClientAddress = new Ipv6Address();
        }

        protected override bool ApplySingleInner()
        {
            SetFloatingIpv6ServiceBindingRequest request = new SetFloatingIpv6ServiceBindingRequest();
            request.Duid = Duid.ToMsgStructure();
            request.ClientAddr = ClientAddress;
            return request.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            GetFloatingIpv6ServiceBindingRequest.SendResult result = new GetFloatingIpv6ServiceBindingRequest().TrySend(Comm.Comm);
            if (!result.IsSuccess)
                return false;
            Duid = Duid.FromMsgStucture(result.Response.Duid);
            ClientAddress = result.Response.ClientAddr;
            return true;
        }
    }
}
