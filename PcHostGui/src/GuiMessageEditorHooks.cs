using System;
using System.Collections.Generic;
using System.Linq;
using PcHostGui.Templates.OLT_Templates;
using PcHostGui.Templates.ONU_Templates;
using SharedControls.MessageEditor;
using Utilities;

namespace PcHostGui
{
    /// <summary>
    /// Offers the message editor the MACs of the OLT the editor sends to, its ONUs and links.
    /// The OLT is fetched on every call, so the lists follow the live network.
    /// </summary>
    public class GuiMessageEditorHooks : IMessageEditorHooks
    {
        private readonly Func<OltTemplate> oltGetter;

        public GuiMessageEditorHooks(Func<OltTemplate> oltGetter)
        {
            if (oltGetter == null)
                throw new ArgumentNullException("oltGetter");
            this.oltGetter = oltGetter;
        }

        private OltTemplate GetOlt(MacAddress oltMac)
        {
            OltTemplate olt = oltGetter();
            if (olt == null || olt.Mac == null)
                return null;
            // Any OLT MAC is accepted when the editor does not name one.
            return (oltMac == null || oltMac.Equals(olt.Mac)) ? olt : null;
        }

        public IEnumerable<MacAddress> GetOltMacs()
        {
            OltTemplate olt = GetOlt(null);
            return olt == null ? new MacAddress[0] : new[] { olt.Mac };
        }

        public IEnumerable<MacAddress> GetOnuMacs(MacAddress oltMac)
        {
            OltTemplate olt = GetOlt(oltMac);
            return olt == null ? new MacAddress[0] : olt.GetAllOnus().Select(o => o.Mac).ToArray();
        }

        public IEnumerable<MacAddress> GetLinkMacsForOnu(MacAddress onuMac)
        {
            OltTemplate olt = GetOlt(null);
            OnuTemplate onu = olt == null ? null : olt.GetAllOnus().Find(o => onuMac.Equals(o.Mac));
            return onu == null ? new MacAddress[0] : onu.GetAllLinks().Select(l => l.Mac).ToArray();
        }

        public IEnumerable<MacAddress> GetUnassociatedLinkMacs(MacAddress oltMac)
        {
            OltTemplate olt = GetOlt(oltMac);
            return olt == null ? new MacAddress[0] : olt.GetUnassociatedLinks().Select(l => l.Mac).ToArray();
        }
    }
}
