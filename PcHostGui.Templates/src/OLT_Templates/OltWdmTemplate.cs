/*
 * Reads and writes the terminal's wavelength mode through the Enabled property: apply sends its
 * value in a set request, and revert reads the current mode back into it. Both report only whether
 * the exchange succeeded.
 */
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.OLT_Templates
{
    /// <summary>
    /// Wavelength mode is a terminal-wide switch with no target, so the request names no port or
    /// unit.
    /// </summary>
    [OltSettings("WDM", OltProductIDs.All)]    
    public class OltWdmTemplate : OltSettingsTemplate
    {
        public OltWdmTemplate()
            : base()
        {
            // Starts off; a successful revert replaces it with the terminal's reported mode.
            Enabled = false;
        }

        public bool Enabled { get; set; }

        protected override bool ApplySingleInner()
        {
            var request = new SetWdmModeRequest();
            request.WdmModeEnabled = this.Enabled;

            return request.TrySend(this.Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            var request = new GetWdmModeRequest();

            var sendResult = request.TrySend(this.Comm.Comm);
            if (sendResult.IsSuccess == false)
                return false;

            // Enabled is overwritten only after a successful read, so a failed read keeps the
            // previous value.
            this.Enabled = sendResult.Response.WdmModeEnabled;
            return true;
        }
    }
}
