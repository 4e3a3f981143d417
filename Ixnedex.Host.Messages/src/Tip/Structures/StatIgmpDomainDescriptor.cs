/*
 * Lists, for the message framework, every named statistic element of the IgmpDomain group with its
 * display name, description and byte code. The codes run without gaps from 0 to 35 and then jump
 * to 0xff. Code 0 (None) and code 0xff (All) carry the descriptions shared by all groups, while 1
 * and 2 cover domain bandwidth and joins refused for exceeding it. Codes 3 to 26 come in Up/Dn
 * pairs for copied frames that were received, received and forwarded, or received and processed,
 * each split by frame kind: report, leave, query and other. Codes 27 to 35 cover generated frames
 * in one direction each, with reports and leaves upstream and queries downstream.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// The byte type parameter limits each code to 0 through 255, and 0xff, the All code, is the
    /// largest value that fits.
    /// </summary>
    internal class StatIgmpDomainDescriptor : EnumDescriptor<StatIgmpDomain, byte>
    {
        /// <summary>
        /// Registers the name, display name and description in the Statistics category. The final
        /// argument is false here, unlike StaticRegistrationProtectionOptionsDescriptor, which
        /// passes true.
        /// </summary>
        public StatIgmpDomainDescriptor() : base ("StatIgmpDomain", "Stat IGMP Domain", "Statistic elements for the 'IgmpDomain' group", Categories.Statistics, false)
        {}

        /// <summary>
        /// Builds a new array on each call, so a caller that keeps or alters the result does not
        /// affect later calls. A code only identifies a statistic together with its group: code 3,
        /// for example, is an upstream report copy here but names a different counter in
        /// StatIgmpGlobalDescriptor.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Entries are listed in ascending code order with All last. The next unused code below
            // All is 36, and None and All keep the values shared with the other groups.
            return new[]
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
                new EnumEntryDescriptor<byte>("All", "All", "Common to all groups, this indicates 'report all stats in this group'", 0xff)
            };
        }
    }
}
