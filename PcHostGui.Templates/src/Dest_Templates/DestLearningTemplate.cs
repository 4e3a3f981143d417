/*
 * Mirrors one destination's learning control on the device: Enabled, the min and max entry counts,
 * and the option flags. ApplySingleInner writes these values with a set request when Enabled is
 * true and sends a delete request when it is false. RevertSingleInner reads them back and maps a
 * NotApplicable reply to the disabled defaults. TearDown combines the two: it reverts first if no
 * revert has run yet, then disables and applies only when OnLastRevert shows learning enabled.
 */
using System;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using OltCommunicationLib;
using System.Collections.Generic;

namespace PcHostGui.Templates.Dest_Templates
{
    [DestSettings("Learning", OltProductIDs.FlagsAll)]
    public class DestLearningTemplate : DestSettingsTemplate, ICanTearDown
    {
        public bool Enabled { get; set; }
        public UInt16 MinLearningEntries { get; set; }
        public UInt16 MaxLearningEntries { get; set; }
        public DestinationLearningOptions CurOptions { get; set; }

        public override bool PresentInInitialCreation { get { return true; } }

        public DestLearningTemplate()
            : base()
        {
            Enabled = false;
            MinLearningEntries = 0;
            MaxLearningEntries = 64;
            // Zero is the empty DestinationLearningOptions set. The constructor keeps
            // MaxLearningEntries at 64 while disabled, whereas SetToDefaultDisabled sets it to
            // zero.
            CurOptions = 0;
        }

        #region ICanTearDown Members

        public bool TearDown()
        {
            // Without a prior revert, one is run first. If that revert fails, teardown returns
            // false and sends nothing more.
            if (!HasRevertedAtLeastOnce)
            {
                if (!RevertSingle()) return false;
            }

            var onLastRevert = (DestLearningTemplate)OnLastRevert;
            // If OnLastRevert was not enabled there is nothing to remove, so teardown succeeds
            // without sending a request.
            if (!onLastRevert.Enabled) return true;

            // With Enabled cleared, ApplySingleInner takes its delete branch.
            Enabled = false;

            return ApplySingle();
        }

        public IEnumerable<ICanTearDown> GetTearDownChildren()
        {
            return new ICanTearDown[0];
        }

        #endregion

        public override IEnumerable<DeviceTemplate> GetBatchPrereqTemplates()
        {
            return new DeviceTemplate[] { Dest.Params };
        }

        public void SetToDefaultEnabled()
        {
            Enabled = true;
            MinLearningEntries = 0;
            MaxLearningEntries = 0x40;
            CurOptions = DestinationLearningOptions.DhcpV4Learning;
        } // SetToDefaultEnabled()

        public void SetToDefaultDisabled()
        {
            Enabled = false;
            MinLearningEntries = 0;
            MaxLearningEntries = 0;
            CurOptions = 0;
        } // public void SetToDefaultDisabled()

        protected override bool ApplySingleInner()
        {
            if (Enabled)
            {
                var request = new SetDestinationLearningControlRequest(Dest.DestID, MinLearningEntries, MaxLearningEntries, CurOptions);
                return request.TrySend(Comm.Comm).IsSuccess;
            }
            else
            {
                var request = new DeleteDestinationLearningControlRequest(Dest.DestID);
                return request.TrySend(Comm.Comm).IsSuccess;
            }
        } // protected override bool ApplySingleInner()

        protected override bool RevertSingleInner()
        {
            var request = new GetDestinationLearningControlRequest(Dest.DestID);
            var result = request.TrySend(Comm.Comm);

            // A received reply carrying NotApplicable is taken to mean this destination has no
            // learning control. It is stored as the disabled defaults and counts as a successful
            // revert.
            if ((result.ReceivedHeader != null) && (result.ReturnCode == ReturnCodes.NotApplicable))
            {
                this.SetToDefaultDisabled();
                return true;
            }
            else if (!result.IsSuccess) return false;

            // Any successful reply means learning control exists on the device, so Enabled is set
            // to true.
            Enabled = true;
            MinLearningEntries = result.Response.MinLearningEntries;
            MaxLearningEntries = result.Response.MaxLearningEntries;
            CurOptions = result.Response.Options;
            return true;
        } // protected override bool RevertSingleInner()
    } // public class DestLearningTemplate : DestSettingsTemplate
} // namespace PcHostGui.Templates.Dest_Templates
