/*
 * Describes the byte-valued StatIgmpDomain enum to the message framework through the
 * EnumDescriptor overrides: fixed names, the Statistics category, a non-flags marker and a table
 * of 37 entries. Each entry pairs a statistic code with a display name and a description. The
 * descriptor holds no state. GetEntries builds a new array on every call, so no entry array is
 * shared between callers.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// The generic arguments bind this descriptor to StatIgmpDomain with byte as the entry value
    /// type, so every value in the table below must fit in 0 to 255.
    /// </summary>
    internal sealed class StatIgmpDomainDescriptor : EnumDescriptor<StatIgmpDomain, byte>
    {
        #region IEnumDescriptor

        #region IBaseDescriptor

        /// <summary>
        /// ShortName is the enum's type name as written, and LongName is the same words spaced out
        /// for display; keep the two in step if the enum is renamed.
        /// </summary>
        public override string ShortName
        {
            get { return "StatIgmpDomain"; }
        }

        public override string LongName
        {
            get { return "Stat IGMP Domain"; }
        }

        /// <summary>
        /// The quoted 'IgmpDomain' is the group name with the Stat prefix dropped, the same pattern
        /// StatIgmpGlobalDescriptor uses.
        /// </summary>
        public override string Description
        {
            get { return "Statistic elements for the 'IgmpDomain' group"; }
        }

        /// <summary>
        /// Same category as StatIgmpGlobalDescriptor, so both IGMP statistic groups fall under
        /// Categories.Statistics.
        /// </summary>
        public override ICategory Category
        {
            get { return Categories.Statistics; }
        }

        #endregion

        /// <summary>
        /// False because the values are sequential codes, not bit masks. Under flag rules the value
        /// 3 would read as 1 | 2, mixing Bandwidth and JoinRefusedBwMaxExceeded, while here it is a
        /// code of its own.
        /// </summary>
        public override bool Flags
        {
            get { return false; }
        }

        #endregion

        /// <summary>
        /// Each EnumEntryDescriptor takes the entry's short name, display name, description and
        /// byte value in that order, mirroring the ShortName, LongName and Description of the
        /// descriptor itself.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // 0 and 0xFF are the group-independent markers None and All, and 1 and 2 are
            // domain-wide figures. From 3 to 26 there are three blocks of eight (received,
            // received/forwarded, received/processed), each ordered report, leave, query, other,
            // with Up before Dn. From 27 to 35 there are three blocks of three generated-frame
            // counters, one direction each. Example: CpyRxFwdLeaveFramesDn = block start 11 +
            // leave offset 2 + Dn offset 1 = 14. Values 36 to 254 have no entry.
            return new EnumEntryDescriptor<byte>[]
			       	{
			       		new EnumEntryDescriptor<byte>("None", "None", "Common to all groups, this indicates 'not processed'", 0),
			       		new EnumEntryDescriptor<byte>("Bandwidth", "Bandwidth", "Domain bandwidth in use", 1),
			       		new EnumEntryDescriptor<byte>("JoinRefusedBwMaxExceeded", "Join Refused Bw Max Exceeded", "A join was refused because it would have exceeded the maximum provisioned bandwidth for the domain", 2),
			       		new EnumEntryDescriptor<byte>("CpyRxRptFramesUp", "Cpy Rx Rpt Frames Up", "Host copy - received - report frames upstream", 3),
			       		new EnumEntryDescriptor<byte>("CpyRxRptFramesDn", "Cpy Rx Rpt Frames Dn", "Host copy - received - report frames downstream", 4),
			       		new EnumEntryDescriptor<byte>("CpyRxLeaveFramesUp", "Cpy Rx Leave Frames Up", "Host copy - received - leave frames upstream", 5),
			       		new EnumEntryDescriptor<byte>("CpyRxLeaveFramesDn", "Cpy Rx Leave Frames Dn", "Host copy - received - leave frames downstream", 6),
			       		new EnumEntryDescriptor<byte>("CpyRxQueryFramesUp", "Cpy Rx Query Frames Up", "Host copy - received - query frames upstream", 7),
			       		new EnumEntryDescriptor<byte>("CpyRxQueryFramesDn", "Cpy Rx Query Frames Dn", "Host copy - received - query frames downstream", 8),
			       		new EnumEntryDescriptor<byte>("CpyRxOtherFramesUp", "Cpy Rx Other Frames Up", "Host copy - received - other frames upstream", 9),
			       		new EnumEntryDescriptor<byte>("CpyRxOtherFramesDn", "Cpy Rx Other Frames Dn", "Host copy - received - other frames downstream", 10),
			       		new EnumEntryDescriptor<byte>("CpyRxFwdRptFramesUp", "Cpy Rx Fwd Rpt Frames Up", "Host copy - received/forwarded - report frames upstream", 11),
			       		new EnumEntryDescriptor<byte>("CpyRxFwdRptFramesDn", "Cpy Rx Fwd Rpt Frames Dn", "Host copy - received/forwarded - report frames downstream", 12),
			       		new EnumEntryDescriptor<byte>("CpyRxFwdLeaveFramesUp", "Cpy Rx Fwd Leave Frames Up", "Host copy - received/forwarded - leave frames upstream", 13),
			       		new EnumEntryDescriptor<byte>("CpyRxFwdLeaveFramesDn", "Cpy Rx Fwd Leave Frames Dn", "Host copy - received/forwarded - leave frames downstream", 14),
			       		new EnumEntryDescriptor<byte>("CpyRxFwdQueryFramesUp", "Cpy Rx Fwd Query Frames Up", "Host copy - received/forwarded - query frames upstream", 15),
			       		new EnumEntryDescriptor<byte>("CpyRxFwdQueryFramesDn", "Cpy Rx Fwd Query Frames Dn", "Host copy - received/forwarded - query frames downstream", 16),
			       		new EnumEntryDescriptor<byte>("CpyRxFwdOtherFramesUp", "Cpy Rx Fwd Other Frames Up", "Host copy - received/forwarded - other frames upstream", 17),
			       		new EnumEntryDescriptor<byte>("CpyRxFwdOtherFramesDn", "Cpy Rx Fwd Other Frames Dn", "Host copy - received/forwarded - other frames downstream", 18),
			       		new EnumEntryDescriptor<byte>("CpyProcessedRptFramesUp", "Cpy Processed Rpt Frames Up", "Host copy - received/processed - report frames upstream", 19),
			       		new EnumEntryDescriptor<byte>("CpyProcessedRptFramesDn", "Cpy Processed Rpt Frames Dn", "Host copy - received/processed - report frames downstream", 20),
			       		new EnumEntryDescriptor<byte>("CpyProcessedLeaveFramesUp", "Cpy Processed Leave Frames Up", "Host copy - received/processed - leave frames upstream", 21),
			       		new EnumEntryDescriptor<byte>("CpyProcessedLeaveFramesDn", "Cpy Processed Leave Frames Dn", "Host copy - received/processed - leave frames downstream", 22),
			       		new EnumEntryDescriptor<byte>("CpyProcessedQueryFramesUp", "Cpy Processed Query Frames Up", "Host copy - received/processed - query frames upstream", 23),
			       		new EnumEntryDescriptor<byte>("CpyProcessedQueryFramesDn", "Cpy Processed Query Frames Dn", "Host copy - received/processed - query frames downstream", 24),
			       		new EnumEntryDescriptor<byte>("CpyProcessedOtherFramesUp", "Cpy Processed Other Frames Up", "Host copy - received/processed - other frames upstream", 25),
			       		new EnumEntryDescriptor<byte>("CpyProcessedOtherFramesDn", "Cpy Processed Other Frames Dn", "Host copy - received/processed - other frames downstream", 26),
			       		new EnumEntryDescriptor<byte>("CpyGenRptFramesUp", "Cpy Gen Rpt Frames Up", "Host copy - generated - report frames upstream", 27),
			       		new EnumEntryDescriptor<byte>("CpyGenLeaveFramesUp", "Cpy Gen Leave Frames Up", "Host copy - generated - leave frames upstream", 28),
			       		new EnumEntryDescriptor<byte>("CpyGenQueryFramesDn", "Cpy Gen Query Frames Dn", "Host copy - generated - query frames downstream", 29),
			       		new EnumEntryDescriptor<byte>("CpyGenFwdRptFramesUp", "Cpy Gen Fwd Rpt Frames Up", "Host copy - generated/forwarded to host - report frames upstream", 30),
			       		new EnumEntryDescriptor<byte>("CpyGenFwdLeaveFramesUp", "Cpy Gen Fwd Leave Frames Up", "Host copy - generated/forwarded to host - leave frames upstream", 31),
			       		new EnumEntryDescriptor<byte>("CpyGenFwdQueryFramesDn", "Cpy Gen Fwd Query Frames Dn", "Host copy - generated/forwarded to host - query frames downstream", 32),
			       		new EnumEntryDescriptor<byte>("CpyGenSentRptFramesUp", "Cpy Gen Sent Rpt Frames Up", "Host copy - generated/sent to net - report frames upstream", 33),
			       		new EnumEntryDescriptor<byte>("CpyGenSentLeaveFramesUp", "Cpy Gen Sent Leave Frames Up", "Host copy - generated/sent to net - leave frames upstream", 34),
			       		new EnumEntryDescriptor<byte>("CpyGenSentQueryFramesDn", "Cpy Gen Sent Query Frames Dn", "Host copy - generated/sent to net - query frames downstream", 35),
						new EnumEntryDescriptor<byte>("All", "All", "Common to all groups, this indicates 'report all stats in this group'", 0xFF)
			       	};
        }
    }
}
