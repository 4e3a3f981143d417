/*
 * Holds the EPON network parameters of one OLT port and moves them between the device and these
 * properties. Apply sends three separate set requests built from the properties: link count, loop
 * timing and sync time. Revert sends the three matching get requests and copies each successful
 * reply back. Every request addresses the port by converting its label with the OLT's context,
 * goes out over Comm.Comm, and reports only whether its send succeeded. ClearEponSyncTime is a
 * one-shot command that sits outside Apply and Revert.
 */
using PcHostGui.Templates.Common_Templates;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.OLT_Templates
{
    [OltPortSettings("Network Parameters"    
        , OltProductIDs.All
        , DevicePortTypes.Epon
        )]
    public class OltPortNetworkParamsTemplate : PortSettingsTemplate
    {
        #region Properties
        /// <summary>
        /// Written to the device as the port's maximum link count, and read back from MaxLinks on
        /// Revert.
        /// </summary>
        public ushort NumLinks { get; set; }
        public ushort MinPropogationDelay { get; set; }
        public ushort MaxPropogationDealy { get; set; }
        public ushort OnuDelay { get; set; }
        /// <summary>
        /// The only signed value here, so the up/down offset may be negative; the other timing
        /// fields are unsigned 16-bit.
        /// </summary>
        public short UpDnDelayOffset { get; set; }
        /// <summary>
        /// Sent by ApplyEponSyncTime and refreshed by RevertEponSyncTime; ClearEponSyncTime does
        /// not touch this property.
        /// </summary>
        public ushort EponSyncTime { get; set; }
        #endregion

        /// <summary>
        /// Reached through Port's first-class device, while the request methods use
        /// FirstClassDevice.Olt directly for the label context.
        /// </summary>
        public OltTemplate Olt
        {
            get { return Port.FirstClassDevice.Olt; }
        }

        #region Construction
        /// <summary>
        /// All values start at zero, so an Apply before any Revert writes zeros to the device.
        /// </summary>
        public OltPortNetworkParamsTemplate()
        {
            NumLinks = 0;
            MinPropogationDelay = 0;
            MaxPropogationDealy = 0;
            OnuDelay = 0;
            UpDnDelayOffset = 0;
            EponSyncTime = 0;
        }
        #endregion

        /// <summary>
        /// Sends a clear of this port's sync time and returns whether the send succeeded;
        /// EponSyncTime here keeps its old value until the next Revert.
        /// </summary>
        public bool ClearEponSyncTime()
        {
            ClearEponSyncTimeRequest msg = new ClearEponSyncTimeRequest();
            msg.Target = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);

            ClearEponSyncTimeRequest.SendResult result = msg.TrySend(Comm.Comm);

            return result.IsSuccess;
        }

        #region Private Methods
        /// <summary>
        /// All three requests are always attempted. The result is true only if all three succeeded,
        /// so true means every setting was written.
        /// </summary>
        protected override bool ApplySingleInner()
        {
            // Example: if only ApplyLoopTiming fails, the link count and sync time are still
            // written, yet the method returns false.
            bool allAreGood = ApplyNumLinks();
            bool anaGood = ApplyLoopTiming();
            bool andNow = ApplyEponSyncTime();

            // Using && reports failure unless all three succeed.
            return allAreGood && anaGood && andNow;
        }

        /// <summary>
        /// Same all-must-succeed rule as Apply. A failed part leaves its properties holding their
        /// earlier values.
        /// </summary>
        protected override bool RevertSingleInner()
        {
            bool allAreGood = RevertNumLinks();
            bool anaGood = RevertLoopTiming();
            bool andNow = RevertEponSyncTime();

            return allAreGood && anaGood && andNow;
        }

        private bool ApplyNumLinks()
        {
            SetNumberOfLinksRequest msg = new SetNumberOfLinksRequest();
            msg.Port = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);
            msg.MaxLinks = NumLinks;

            SetNumberOfLinksRequest.SendResult result = msg.TrySend(Comm.Comm);

            return result.IsSuccess;
        }

        /// <summary>
        /// On a failed send, NumLinks is left as it was and false is returned.
        /// </summary>
        private bool RevertNumLinks()
        {
            GetNumberOfLinksRequest msg = new GetNumberOfLinksRequest();
            msg.Port = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);

            GetNumberOfLinksRequest.SendResult result = msg.TrySend(Comm.Comm);

            if (!result.IsSuccess)
                return false;

            NumLinks = result.Response.MaxLinks;
            return true;
        }

        private bool ApplyLoopTiming()
        {
            SetEponLoopTimingRequest msg = new SetEponLoopTimingRequest();
            msg.Port = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);
            msg.MinPropDelay = MinPropogationDelay;
            msg.MaxPropDelay = MaxPropogationDealy;
            msg.OnuDelay = OnuDelay;
            msg.OltUpDnDelayOffset = UpDnDelayOffset;

            SetEponLoopTimingRequest.SendResult result = msg.TrySend(Comm.Comm);

            return result.IsSuccess;
        }

        /// <summary>
        /// All four timing values come from one reply, so they are updated together or not at all.
        /// </summary>
        private bool RevertLoopTiming()
        {
            GetEponLoopTimingRequest msg = new GetEponLoopTimingRequest();
            msg.Port = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);

            GetEponLoopTimingRequest.SendResult result = msg.TrySend(Comm.Comm);

            if (!result.IsSuccess)
                return false;

            MinPropogationDelay = result.Response.MinPropDelay;
            MaxPropogationDealy = result.Response.MaxPropDelay;
            OnuDelay = result.Response.OnuDelay;
            UpDnDelayOffset = result.Response.OltUpDnDelayOffset;

            return true;
        }

        private bool ApplyEponSyncTime()
        {
            SetEponSyncTimeRequest msg = new SetEponSyncTimeRequest();
            msg.Target = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);
            msg.SyncTime = EponSyncTime;

            SetEponSyncTimeRequest.SendResult result = msg.TrySend(Comm.Comm);

            return result.IsSuccess;
        }

        private bool RevertEponSyncTime()
        {
            GetEponSyncTimeRequest msg = new GetEponSyncTimeRequest();
            msg.Target = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);

            GetEponSyncTimeRequest.SendResult result = msg.TrySend(Comm.Comm);

            if (!result.IsSuccess)
                return false;

            EponSyncTime = result.Response.SyncTime;
            return true;
        }
        #endregion
    }
}
