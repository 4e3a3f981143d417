/*
 * Holds, for one domain, the upstream and downstream copy options for seven IGMP frame kinds,
 * split into generated and received frames. Apply sends all seven in one set request, and Revert
 * reads them back with a get request and replaces each property. Both steps first revert the
 * domain's IGMP template if it has unsaved edits, and stop with failure if that revert fails. When
 * IGMP is disabled they return success without sending anything.
 */
using System;
using System.Collections.Generic;
using PcHostGui.Templates;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates.Domain_Templates
{
    /// <summary>
    /// Limited to the three OLT product flags; the domain attribute allows all ONU products and OAM
    /// sets.
    /// </summary>
    [DomainSettings("IGMP Frame Copy",
        OltProductIDs.TwoGig |
        OltProductIDs.TwoGigPlus |
        OltProductIDs.OneGig)]
    public class DomainIgmpFrameCopyTemplate : DomainSettingsTemplate
    {
        /// <summary>
        /// Flags, so options combine; for example CopyIfJoined | CopyIfNotJoined has the value 6.
        /// </summary>
        [Flags]
        public enum ForwardingInfos : byte
        {
            None = 0,
            DoNotProcess = 1,
            CopyIfJoined = 2,
            CopyIfNotJoined = 4
        }

        /// <summary>
        /// One upstream and one downstream option set for a single frame kind; both start as None.
        /// </summary>
        public class ForwardingCtrlStruct : ExtensibleObject
        {
            public ForwardingInfos Upstream { get; set; }
            public ForwardingInfos Downstream { get; set; }

            public ForwardingCtrlStruct()
            {
                Upstream = ForwardingInfos.None;
                Downstream = ForwardingInfos.None;
            }

            /// <summary>
            /// Each direction is cast straight to the message enum, so its numeric bit value is
            /// passed across unchanged.
            /// </summary>
            internal OltIgmpFwdConPerDir ToMsgStructure()
            {
                return new OltIgmpFwdConPerDir()
                {
                    Down = (Ixnedex.Host.Messages.Tip.Structures.OltIgmpFrmOpt)Downstream,
                    Up = (Ixnedex.Host.Messages.Tip.Structures.OltIgmpFrmOpt)Upstream
                };
            }

            /// <summary>
            /// Reverse of ToMsgStructure: each message direction is cast back to ForwardingInfos by
            /// value.
            /// </summary>
            internal static ForwardingCtrlStruct FromMsgStructure(OltIgmpFwdConPerDir msgStruct)
            {
                return new ForwardingCtrlStruct()
                {
                    Downstream = (PcHostGui.Templates.Domain_Templates.DomainIgmpFrameCopyTemplate.ForwardingInfos)msgStruct.Down,
                    Upstream = (PcHostGui.Templates.Domain_Templates.DomainIgmpFrameCopyTemplate.ForwardingInfos)msgStruct.Up
                };
            }
        }

        /// <summary>
        /// Each property maps to exactly one field of the set and get requests, for example
        /// GeneratedReport to GenReport.
        /// </summary>
        public ForwardingCtrlStruct GeneratedReport { get; set; }
        public ForwardingCtrlStruct GeneratedLeave { get; set; }
        public ForwardingCtrlStruct GeneratedQuery { get; set; }
        public ForwardingCtrlStruct ReceivedReport { get; set; }
        public ForwardingCtrlStruct ReceivedLeave { get; set; }
        public ForwardingCtrlStruct ReceivedQuery { get; set; }
        public ForwardingCtrlStruct ReceivedOther { get; set; }

        public DomainIgmpFrameCopyTemplate()
        {
            GeneratedReport = new ForwardingCtrlStruct();
            GeneratedLeave = new ForwardingCtrlStruct();
            GeneratedQuery = new ForwardingCtrlStruct();
            ReceivedReport = new ForwardingCtrlStruct();
            ReceivedLeave = new ForwardingCtrlStruct();
            ReceivedQuery = new ForwardingCtrlStruct();
            ReceivedOther = new ForwardingCtrlStruct();
        }

        /// <summary>
        /// Declares the domain's IGMP template as a prerequisite for batch operations on this
        /// template.
        /// </summary>
        public override IEnumerable<DeviceTemplate> GetBatchPrereqTemplates()
        {
            return new DeviceTemplate[] { Domain.Igmp };
        }

        protected override bool ApplySingleInner()
        {
            // Unsaved IGMP edits are discarded by reverting them, so the enabled check below sees
            // the device's current state.
            if (Domain.Igmp.Dirty)
            {
                if (!Domain.Igmp.Revert())
                {
                    return false;
                }
            }
            // With IGMP disabled nothing is sent and success is reported.
            if (!Domain.Igmp.Enabled)
            {
                return true;
            }

            var request = new SetOltIPMulticastHostCopyRequest()
            {
                DomainId = Domain.DomainID,
                GenReport = GeneratedReport.ToMsgStructure(),
                GenLeave = GeneratedLeave.ToMsgStructure(),
                GenQuery = GeneratedQuery.ToMsgStructure(),
                RecvReport = ReceivedReport.ToMsgStructure(),
                RecvLeave = ReceivedLeave.ToMsgStructure(),
                RecvQuery = ReceivedQuery.ToMsgStructure(),
                RecvOther = ReceivedOther.ToMsgStructure()
            };
            return request.TrySend(Comm.Comm).IsSuccess;
        }

        /// <summary>
        /// Same IGMP guards as ApplySingleInner, then reads the device values.
        /// </summary>
        protected override bool RevertSingleInner()
        {
            if (Domain.Igmp.Dirty)
            {
                if (!Domain.Igmp.Revert())
                {
                    return false;
                }
            }
            if (!Domain.Igmp.Enabled)
            {
                return true;
            }

            var request = new GetOltIPMulticastHostCopyRequest(Domain.DomainID);
            var result = request.TrySend(Comm.Comm);
            if (!result.IsSuccess)
            {
                return false;
            }
            // Each property gets a new object, so references taken earlier to the old structures
            // do not see the loaded values.
            GeneratedReport = ForwardingCtrlStruct.FromMsgStructure(result.Response.GenReport);

            GeneratedLeave = ForwardingCtrlStruct.FromMsgStructure(result.Response.GenLeave);

            GeneratedQuery = ForwardingCtrlStruct.FromMsgStructure(result.Response.GenQuery);

            ReceivedReport = ForwardingCtrlStruct.FromMsgStructure(result.Response.RecvReport);

            ReceivedLeave = ForwardingCtrlStruct.FromMsgStructure(result.Response.RecvLeave);

            ReceivedQuery = ForwardingCtrlStruct.FromMsgStructure(result.Response.RecvQuery);

            ReceivedOther = ForwardingCtrlStruct.FromMsgStructure(result.Response.RecvOther);

            return true;
        }
    }
}
