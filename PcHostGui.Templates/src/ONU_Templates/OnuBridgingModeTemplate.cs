/*
 * Reads and writes one ONU user port's MAC learning limit, ageing limit, minimum learning limit,
 * forwarding mode and learning table mode, and the KT MAC limit template reuses it unchanged.
 * Apply and revert each send a bridging-mode request first and a learning-table-mode request
 * second, and the second reuses the port label built for the first. Only the first request of each
 * pair decides the boolean returned.
 */
using Ixnedex.Host.Messages.Tip;
using Utilities.ExtensibleObject;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using PcHostGui.Templates.Common_Templates;

namespace PcHostGui.Templates.ONU_Templates
{
    /// <summary>
    /// Per-port learning and ageing limits, forwarding mode and learning table mode, sent as two
    /// separate requests.
    /// </summary>
    [OnuPortSettings("Bridging Mode", OltProductIDs.All, OnuProductIDs.All, DevicePortTypes.AllUser)]
    public class OnuBridgingModeTemplate : PortSettingsTemplate
    {
        #region Properties

        public ushort EntryLimit { get; set; }

        public ushort AgeLimit { get; set; }

        public OnuForwardMode ForwardingMode { get; set; }

        public ushort MinGuaranteedMacLearningLimit { get; set; }

        public OnuLearningTableMode LearningTableMode { get; set; }

        #endregion

        #region Constructors

        public OnuBridgingModeTemplate()
        {
            EntryLimit = 0;

            AgeLimit = 0;

            ForwardingMode = OnuForwardMode.Forward802dot1d;

            MinGuaranteedMacLearningLimit = 0;

            LearningTableMode = OnuLearningTableMode.Overflow;
        }

        #endregion

        /// <summary>
        /// Limits are sent exactly as set, with no range check here; each is 0 until set or read
        /// back.
        /// </summary>
        protected override bool ApplySingleInner()
        {
            SetOnuBridgingModeRequest raw = new SetOnuBridgingModeRequest();
            // The label is converted with the parent device's OLT context, and the table-mode
            // request below reuses this same label.
            raw.Port = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);
            raw.LearnLimit = EntryLimit;
            raw.AgeLimit = AgeLimit;
            raw.FwMode = ForwardingMode;
            raw.MinLearnLimit = MinGuaranteedMacLearningLimit;

            // If the first request fails the table mode is not sent.
            if (raw.TrySend(Comm.Comm).IsSuccess == false)
                return false;

            SetOnuBridgingLearningTableModeRequest s = new SetOnuBridgingLearningTableModeRequest();
            s.Port = raw.Port;
            s.LearningTableMode = LearningTableMode;

            // The table-mode result is ignored; apply reports success once the first request
            // succeeds.
            s.TrySend(Comm.Comm);

            return true;
        }

        protected override bool RevertSingleInner()
        {
            GetOnuBridgingModeRequest raw = new GetOnuBridgingModeRequest();
            raw.Port = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);
            GetOnuBridgingModeRequest.SendResult result = raw.TrySend(Comm.Comm);

            if (result.IsSuccess == false)
            {
                return false;
            }

            this.EntryLimit = result.Response.LearnLimit;
            this.AgeLimit = result.Response.AgeLimit;
            this.ForwardingMode = result.Response.FwMode;
            // A response without a minimum limit reads as 0.
            this.MinGuaranteedMacLearningLimit = result.Response.HasMinLearnLimit ? result.Response.MinLearnLimit : (ushort)0;

            // This runs only after the bridging read has succeeded and its values are stored, so a
            // table-mode failure never undoes them.
            GetOnuBridgingLearningTableModeRequest s = new GetOnuBridgingLearningTableModeRequest();
            s.Port = raw.Port;
            GetOnuBridgingLearningTableModeRequest.SendResult getResult = s.TrySend(Comm.Comm);

            // A failed table-mode read does not fail the revert; Normal is shown instead.
            if(getResult.IsSuccess == false)
            {
                // Overflow is also the constructor default, so a failed read leaves the value a
                // fresh template starts with.
                this.LearningTableMode = OnuLearningTableMode.Overflow;
            }
            else
            {
                this.LearningTableMode = getResult.Response.LearningTableMode;
            }

            return true;
        }
    }
}
