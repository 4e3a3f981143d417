using System.Collections.Generic;
using PcHostGui.Templates.Common_Templates;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates.ONU_Templates
{
    /// <summary>
    /// This <see cref="ExtensibleObject"/> contains IGMP Snooping configuration.
    /// </summary>
    [OnuSettings("IGMP Snooping Params", OltProductIDs.All, OnuProductIDs.All)]
    public class OnuIgmpSnoopingParamsTemplate : OnuSettingsTemplate
    {
        /// <summary>
        /// The IGMP robustness count for all ports. Valid range of 0-7 inclusive, 0 disables optimized leave.
        /// </summary>
        public byte RobustnessCount { get; set; }

        /// <summary>
        /// The IGMP last member query count for all ports. Valid range of 0-7 inclusive, 0 disables optimized leave.
        /// </summary>
        public byte LastMemberQueryCount { get; set; }

        /// <summary>
        /// This tells the Number of IGMP Groups and the Transmit Queue per port.
        /// </summary>
        public List<Port> Ports { get; set; }

        /// <summary>
        /// The Group Forwarding Mode.
        /// </summary>
        public OnuIgmpSnoopingParamsGroupFwdModes ForwardingBmp { get; set; }

        /// <summary>
        /// The group snooping options. Disabling IGMP Snooping disables mcast support.
        /// </summary>
        public OnuIgmpSnoopingParamsOptions Options { get; set; }

        /// <summary>
        /// What to do with Reports on unknown groups.
        /// </summary>
        public OnuIgmpUnknownLeaveForwarding LeaveForwarding { get; set; }

        /// <summary>
        /// Defaults match a device with optimized leave disabled, no per-port entries, no group
        /// forwarding mode, no snooping options and standard leave forwarding.
        /// </summary>
        public OnuIgmpSnoopingParamsTemplate()
        {
            RobustnessCount = 0;
            LastMemberQueryCount = 0;
            Ports = new List<Port>();
            ForwardingBmp = OnuIgmpSnoopingParamsGroupFwdModes.None;
            Options = OnuIgmpSnoopingParamsOptions.None;
            LeaveForwarding = OnuIgmpUnknownLeaveForwarding.Standard;
        }

        /// <summary>
        /// Sends two separate requests: the snooping parameters and the unknown-leave forwarding
        /// mode.
        /// </summary>
        protected override bool ApplySingleInner()
        {
            var igmp = new SetOnuIgmpSnoopingParametersRequest
            {
                Onu = Onu.Mac,
                RobustnessCount = RobustnessCount,
                LastMemberQueryCount = LastMemberQueryCount,
                FwdMode = (Ixnedex.Host.Messages.Tip.Structures.OnuIgmpFwdWays)ForwardingBmp,
                SnoopMode = (Ixnedex.Host.Messages.Tip.Structures.OnuIgmpSnoopingOpt)Options
            };

            // One entry is added per item in Ports, in list order, so the count and order sent
            // follow Ports exactly; an empty list sends no port entries.
            foreach (var port in Ports)
            {
                var portStructure = new OnuIgmpSnoopingPortCfg();
                portStructure.NumIgmpGroups = port.NumGroups;
                portStructure.QueueForClassification = port.Queue;
                igmp.PortCfg.Add(portStructure);
            }

            var igmpLeave = new SetOnuIgmpLeaveForwardingRequest
            {
                Onu = Onu.Mac,
                Forwarding = (Ixnedex.Host.Messages.Tip.Structures.OnuIgmpUnknownLeaveForwarding)LeaveForwarding
            };

            // The result is AND-ed, so this returns true only when both requests succeed; a failure
            // of either one is reported.
            var success = igmp.TrySend(Comm.Comm).IsSuccess;
            // The leave request is still sent even when the first request failed.
            success &= igmpLeave.TrySend(Comm.Comm).IsSuccess;

            return success;
        }

        /// <summary>
        /// Each of the two reads updates only its own fields; true is returned if at least one
        /// succeeded, so the other fields may keep stale values.
        /// </summary>
        protected override bool RevertSingleInner()
        {
            var sent = false;

            var igmp = new GetOnuIgmpSnoopingParametersRequest(Onu.Mac);

            var igmpSendResult = igmp.TrySend(Comm.Comm);
            if (igmpSendResult.IsSuccess)
            {
                RobustnessCount = igmpSendResult.Response.RobustnessCount;
                LastMemberQueryCount = igmpSendResult.Response.LastMemberQueryCount;
                // Cleared only after a successful read, so a failed read leaves the previous port
                // list intact.
                Ports.Clear();
                foreach (var portStructure in igmpSendResult.Response.PortCfg)
                {
                    var port = new Port();
                    // Narrowed to byte to match the Port property type.
                    port.NumGroups = (byte)portStructure.NumIgmpGroups;
                    port.Queue = (byte)portStructure.QueueForClassification;
                    Ports.Add(port);
                }
                ForwardingBmp = (PcHostGui.Templates.ONU_Templates.OnuIgmpSnoopingParamsGroupFwdModes)igmpSendResult.Response.FwdMode;
                Options = (PcHostGui.Templates.ONU_Templates.OnuIgmpSnoopingParamsOptions)igmpSendResult.Response.SnoopMode;

                sent = true;
            }

            // Sent regardless of whether the snooping read succeeded.
            var igmpLeave = new GetOnuIgmpLeaveForwardingRequest(Onu.Mac);

            var igmpLeaveSendResult = igmpLeave.TrySend(Comm.Comm);
            if (igmpLeaveSendResult.IsSuccess)
            {
                LeaveForwarding = (PcHostGui.Templates.ONU_Templates.OnuIgmpUnknownLeaveForwarding)igmpLeaveSendResult.Response.Forwarding;
                sent = true;
            }

            return sent;
        }

        /// <summary>
        /// Queue prioritization. This specify how many multicast streams to support per port and what
        /// queue to use for IGMP traffic.
        /// </summary>
        public class Port : ExtensibleObject
        {
            /// <summary>
            /// Maximum number of IGMP Groups supported for this port. Valid range 0-255, 0 disables mcast forwarding.
            /// </summary>
            public byte NumGroups { get; set; }

            /// <summary>
            /// The queue to use for mcast traffic. Valid range 0-7.
            /// </summary>
            public byte Queue { get; set; }

            /// <summary>
            /// Both values start at 0, which per the property docs disables mcast forwarding and
            /// selects queue 0.
            /// </summary>
            public Port()
            {
                NumGroups = 0;
                Queue = 0;
            }
        }
    }
}
