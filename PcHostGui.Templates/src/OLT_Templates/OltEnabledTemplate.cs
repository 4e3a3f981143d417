using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.OLT_Templates
{
    /// <summary>
    /// Whether the OLT is enabled: apply enables or disables it, revert reads its state.
    /// </summary>
    [OltSettings("Enabled", OltProductIDs.All)]
    public class OltEnabledTemplate : OltSettingsTemplate
    {
        public bool Enabled { get; set; }

        public OltEnabledTemplate()
        {
            Enabled = false;
        }

        protected override bool ApplySingleInner()
        {
            if (Enabled)
                return new EnableOltRequest().TrySend(Comm.Comm).IsSuccess;
            return new DisableOltRequest().TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            GetOltEnableDisableStateRequest.SendResult result = new GetOltEnableDisableStateRequest().TrySend(Comm.Comm);
            if (!result.IsSuccess)
                return false;
            Enabled = result.Response.Enabled;
            return true;
        }
    }
}
