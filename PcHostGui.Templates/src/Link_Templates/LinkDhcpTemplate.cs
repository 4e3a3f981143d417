/*
 * Keeps the DHCP Option 82 bytes for one link, addressed by the link's MAC. Apply sends the whole
 * list in a set request, and revert replaces the list with a copy of the bytes the device returns.
 */
using System.Net.Sockets;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;
using Utilities;

namespace PcHostGui.Templates.Link_Templates
{
    [OltLinkSettings("DHCP", OltProductIDs.FlagsAll)]
    public class LinkDhcpTemplate : LinkSettingsTemplate
    {
        public List<byte> Option82Data { get; set; }

        public LinkDhcpTemplate()
            : base()
        {
            Option82Data = new List<byte>();
        }

        protected override bool ApplySingleInner()
        {
            var setRequest = new SetDhcpOption82DataRequest(Link.Mac, Option82Data);
            return setRequest.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            var request = new GetDhcpOption82DataRequest(Link.Mac);
            var result = request.TrySend(Comm.Comm);
            // On failure the existing bytes are left unchanged.
            if (!result.IsSuccess) return false;
            Option82Data = new List<byte>(result.Response.Data);

            return true;
        }
    }
}
