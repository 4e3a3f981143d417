using System.Collections.Generic;
using Utilities;

namespace SharedControls.MessageEditor
{
    /// <summary>
    /// Lets the message editor offer the MAC addresses of the network (OLTs, their ONUs and
    /// links) when a MAC address field is edited.
    /// </summary>
    public interface IMessageEditorHooks
    {
        IEnumerable<MacAddress> GetOltMacs();

        IEnumerable<MacAddress> GetOnuMacs(MacAddress oltMac);

        IEnumerable<MacAddress> GetLinkMacsForOnu(MacAddress onuMac);

        /// <summary>
        /// Links of the OLT that belong to no known ONU.
        /// </summary>
        IEnumerable<MacAddress> GetUnassociatedLinkMacs(MacAddress oltMac);
    }
}
