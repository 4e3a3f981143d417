/*
 * Telbezo vendor ONU template with no stored settings; SendActivate issues a single multi-LLID
 * admin control request for this ONU's MAC and a given LLID and reports whether the send
 * succeeded.
 */
using PcHostGui.Templates;
using PcHostGui.Templates.Common_Templates;

using Utilities;

using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.ONU_Templates.TELBEZO
{
    [OnuSettings("TELBEZO Multi-LLID Control", OltProductIDs.AllOLts, OnuProductIDs.AllOnus, VendorOamTypes.Telbezo)]
    public class OnuTelbezoMultiLlidAdminControlTemplate : OnuSettingsTemplate
    {
        public OnuTelbezoMultiLlidAdminControlTemplate()
        {
        }

        /// <summary>
        /// Returns false on send failure; nothing is retried or stored here, so the caller decides
        /// how to report the result.
        /// </summary>
        public bool SendActivate(uint llid)
        {
            var request = new SetTelbezo21MultiLlidAdminControlRequest(this.Onu.Mac, llid);

            return request.TrySend(this.Comm.Comm).IsSuccess;
        }
    }
}
