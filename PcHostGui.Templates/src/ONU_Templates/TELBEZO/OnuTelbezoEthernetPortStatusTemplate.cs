/*
 * Shows and edits one user port's TELBEZO Ethernet state. Revert reads the port status into the
 * properties, including link state and the actual and advertised auto-negotiation abilities. Apply
 * writes back only flow control, PHY enable, auto-negotiation enable and the restart flag. Both
 * requests address the port with a label encoded for the ONU's TELBEZO version.
 */
using System.Collections.Generic;
using PcHostGui.Templates.Common_Templates;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.ONU_Templates.TELBEZO
{
    [OnuPortSettings("TELBEZO Ethernet Port Status"
        , OltProductIDs.All
        , OnuProductIDs.All
        , DevicePortTypes.AllUser
        , VendorOamTypes.Telbezo
        )]
    public class OnuTelbezoEthernetPortStatusTemplate : PortSettingsTemplate
    {
        #region Properties
        /// <summary>
        /// Filled only by Revert; Apply does not send it.
        /// </summary>
        public bool LinkUp { get; set; }

        public bool FlowControlEnabled { get; set; }

        public bool PhyEnabled { get; set; }

        public bool AutoNegotiationEnabled { get; set; }

        /// <summary>
        /// One-shot request: Apply passes it as the restart flag, and Revert clears it, so a later
        /// Apply does not restart auto-negotiation unless it is set again.
        /// </summary>
        public bool RestartAutoNegotiationOnNextApply { get; set; }

        /// <summary>
        /// Both ability lists are rebuilt on each successful Revert, and Apply never sends them.
        /// </summary>
        public List<OnuTelbezoAutoNegAbilities> ActualAbilities { get; set; }

        public List<OnuTelbezoAutoNegAbilities> AdvertisedAbilities { get; set; }
        #endregion

        #region Properties
        public TelbezoVersion TelbezoVersion
        {
            // Port must be an OnuPortTemplate or the cast throws; a missing version falls back to
            // Telbezo21.
            get { return ((OnuPortTemplate)Port).Onu.Info.Info.TelbezoVersion ?? TelbezoVersion.Telbezo21; }
        }
        #endregion

        #region Construction
        public OnuTelbezoEthernetPortStatusTemplate()
        {
            LinkUp = false;
            FlowControlEnabled = false;
            PhyEnabled = false;
            AutoNegotiationEnabled = false;
            RestartAutoNegotiationOnNextApply = false;
            ActualAbilities = new List<OnuTelbezoAutoNegAbilities>();
            AdvertisedAbilities = new List<OnuTelbezoAutoNegAbilities>();
        }
        #endregion

        #region Private Methods
        protected override bool ApplySingleInner()
        {
            SetTelbezoEthernetPortRequest msg = new SetTelbezoEthernetPortRequest();
            msg.TargetPort = Port.Label.ToTelbezoOnuPortLabel(TelbezoVersion);
            msg.FlowControlEnable = FlowControlEnabled;
            msg.AutoNegoEnable = AutoNegotiationEnabled;
            msg.RestartAutoNego = RestartAutoNegotiationOnNextApply;
            msg.PhyEnable = PhyEnabled;

            SetTelbezoEthernetPortRequest.SendResult result = msg.TrySend(Comm.Comm);

            return result.IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            GetTelbezoEthernetPortStatusRequest msg = new GetTelbezoEthernetPortStatusRequest();
            msg.TargetPort = Port.Label.ToTelbezoOnuPortLabel(TelbezoVersion);

            GetTelbezoEthernetPortStatusRequest.SendResult result = msg.TrySend(Comm.Comm);

            if (!result.IsSuccess)
                return false;

            LinkUp = result.Response.Linked;
            FlowControlEnabled = result.Response.FlowControlEnabled;
            PhyEnabled = result.Response.PhyEnabled;
            AutoNegotiationEnabled = result.Response.AutoNegoEnabled;

            // Cleared first so that repeated Reverts do not pile up entries; each reported
            // capability goes through an explicit cast to the local ability type.
            ActualAbilities.Clear();
            foreach (TelbezoOnuAutoCaps ability in result.Response.Abilities)
            {
                ActualAbilities.Add((PcHostGui.Templates.ONU_Templates.TELBEZO.OnuTelbezoAutoNegAbilities)ability);
            }

            AdvertisedAbilities.Clear();
            foreach (TelbezoOnuAutoCaps ability in result.Response.Advertised)
            {
                AdvertisedAbilities.Add((PcHostGui.Templates.ONU_Templates.TELBEZO.OnuTelbezoAutoNegAbilities)ability);
            }

            RestartAutoNegotiationOnNextApply = false;

            return true;
        }
        #endregion
    }
}
