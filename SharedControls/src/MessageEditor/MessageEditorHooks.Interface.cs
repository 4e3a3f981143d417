using System.Collections.Generic;
using System.Linq;
using Utilities;

namespace SharedControls.MessageEditor
{
    /// <summary>
    /// The event-based hooks answer the editor through their List-returning methods; links of an
    /// OLT that belong to no ONU are not asked for by these events, so there are none.
    /// </summary>
    public partial class MessageEditorHooks
    {
        IEnumerable<MacAddress> IMessageEditorHooks.GetOltMacs()
        {
            return GetOltMacs();
        }

        IEnumerable<MacAddress> IMessageEditorHooks.GetOnuMacs(MacAddress oltMac)
        {
            return GetOnuMacs(oltMac);
        }

        IEnumerable<MacAddress> IMessageEditorHooks.GetLinkMacsForOnu(MacAddress onuMac)
        {
            return GetLinkMacs(onuMac);
        }

        IEnumerable<MacAddress> IMessageEditorHooks.GetUnassociatedLinkMacs(MacAddress oltMac)
        {
            return Enumerable.Empty<MacAddress>();
        }
    }
}
