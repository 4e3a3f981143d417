using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using TnkMessages = Ixnedex.Host.Messages.Tip;


namespace PcHostGui.Templates.ONU_Templates.Velbenex
{
    /// <summary>
    /// Reuses the RSTP config page for Velbenex ONUs on the D100F product with Velbenex OAM.
    /// </summary>
    [OnuSettingsAttribute("Velbenex RSTP Config", OltProductIDs.All, OnuProductIDs.All, VendorOamTypes.Velbenex)]
    public class OnuVelbenexStpControlTemplate : OnuRstpConfigTemplate
    {
        /// <summary>
        /// Revert is hidden from the GUI because this variant cannot read the settings back.
        /// </summary>
        public override bool HasRevert
        {
            get
            {
                return false;
            }
        }

        public OnuVelbenexStpControlTemplate() :base()
        {
        }

        /// <summary>
        /// Always reports failure so a revert can never overwrite the user's values with nothing.
        /// </summary>
        protected override bool RevertSingleInner()
        {
            return false;
        }
    }
}
