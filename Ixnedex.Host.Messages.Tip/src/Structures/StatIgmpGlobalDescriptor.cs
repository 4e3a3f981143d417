/*
 * Describes the byte-valued StatIgmpGlobal enum to the message framework: fixed names, the
 * Statistics category, a non-flags marker and a table of 37 entries, each linking a code to a
 * display name and description. The overrides are read through the EnumDescriptor base, and no
 * state is held. The layout matches StatIgmpDomainDescriptor at both ends: 0 is None, 0xFF is All,
 * and both carry the same description text. Between them lie the proxy-wide counters 1 to 35.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Bound to StatIgmpGlobal with byte entry values, so codes stay within 0 to 255 and 0xFF is
    /// already taken by All.
    /// </summary>
    internal sealed class StatIgmpGlobalDescriptor : EnumDescriptor<StatIgmpGlobal, byte>
    {
        #region IEnumDescriptor

        #region IBaseDescriptor

        /// <summary>
        /// The short name repeats the enum type name, and the long name spaces it out with IGMP
        /// capitalised; both are fixed strings with no lookup.
        /// </summary>
        public override string ShortName
        {
            get { return "StatIgmpGlobal"; }
        }

        public override string LongName
        {
            get { return "Stat IGMP Global"; }
        }

        /// <summary>
        /// 'IgmpGlobal' is the group name without the Stat prefix, matching the domain descriptor's
        /// 'IgmpDomain'.
        /// </summary>
        public override string Description
        {
            get { return "Statistic elements for the 'IgmpGlobal' group"; }
        }

        /// <summary>
        /// Shares Categories.Statistics with StatIgmpDomainDescriptor.
        /// </summary>
        public override ICategory Category
        {
            get { return Categories.Statistics; }
        }

        #endregion
		
		/// <summary>
		/// False because the entries are plain sequential codes. For example 5 is
		/// JoinRefusedFifoAllocPickFail, not 4 | 1, which would be JoinRefusedFifoAllocForceFail
		/// combined with Bandwidth.
		/// </summary>
		public override bool Flags
        {
            get { return false; }
        }

        #endregion

        /// <summary>
        /// Returns a newly allocated array on every call. Entry arguments are short name, display
        /// name, description and byte value, and the array order follows the value order.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
			// Apart from None (0), Bandwidth (1) and All (0xFF), the codes form runs. 2 to 8 are
			// joins refused by admission or address checks, 9 is a join that failed for table
			// room, and 10 is a join ignored in the always-forwarded range. 11 to 13 tally joins
			// by group state, 14 to 16 count leaves received, and 17 to 19 are upstream leaves
			// sent, split by cause. 20 to 24 cover general and group-specific queries, 25 to 27
			// reports sent, and 28 to 35 internal failures and discarded or malformed messages.
			// Unlike the domain table there is no Up/Dn pairing, so a position has no arithmetic
			// meaning.
			return new EnumEntryDescriptor<byte>[]
			       	{
			       		new EnumEntryDescriptor<byte>("None", "None", "Common to all groups, this indicates 'not processed'", 0),
			       		new EnumEntryDescriptor<byte>("Bandwidth", "Bandwidth", "Global bandwidth in use", 1),
			       		new EnumEntryDescriptor<byte>("JoinRefusedDueToProvToReject", "Join Refused Due To Prov To Reject", "The CAC resolution process produced a zero for the amount of bandwidth used by the group so the OLT disallowed the join", 2),
			       		new EnumEntryDescriptor<byte>("JoinRefusedCouldNotMap", "Join Refused Could Not Map", "The OLT was not able to use the CAC database to determine which domain a group belonged to.", 3),
			       		new EnumEntryDescriptor<byte>("JoinRefusedFifoAllocForceFail", "Join Refused Fifo Alloc Force Fail", "The OLT FIFO allocation algorithm was forced to pick a FIFO that did not have enough bandwidth left.  [See IGMP technote.]", 4),
			       		new EnumEntryDescriptor<byte>("JoinRefusedFifoAllocPickFail", "Join Refused Fifo Alloc Pick Fail", "The OLT FIFO allocation algorithm tried and failed to find a FIFO with enough free bandwidth for a particular join even though the CAC tracker decided there was enough bandwidth available.  [See IGMP technote.]", 5),
			       		new EnumEntryDescriptor<byte>("JoinRefusedMaxBwExceeded", "Join Refused Max Bw Exceeded", "The first come first serve bandwidth pool did not have enough room for the OLT to allow a join to occur", 6),
			       		new EnumEntryDescriptor<byte>("JoinRefusedTooManyGroups", "Join Refused Too Many Groups", "A join was refused because it would have caused the proxy to exceed the maximum number of groups to forward", 7),
			       		new EnumEntryDescriptor<byte>("JoinRefusedDueToNotIpMcAddr", "Join Refused Due To Not IP Mc Addr", "The IGMP proxy will discard joins for group addresses that do not fall within the IP multicast range", 8),
			       		new EnumEntryDescriptor<byte>("JoinFailedNoTableRoom", "Join Failed No Table Room", "The OLT ran out of room for forwarding entries in its binary search table.", 9),
			       		new EnumEntryDescriptor<byte>("JoinIgnoredDueToInAlwaysFwdRange", "Join Ignored Due To In Always Fwd Range", "The IGMP proxy always forwards 224.0.0.0 - 224.0.0.255 so there is no need to perform any action upon receipt of a join in this range", 10),
			       		new EnumEntryDescriptor<byte>("JoinDuringLmqSequence", "Join During Lmq Sequence", "A join that occurred for a group while it was going through the Lmq sequence.", 11),
			       		new EnumEntryDescriptor<byte>("JoinForGroupAlreadyJoined", "Join For Group Already Joined", "The proxy sees a join for a group that it is already forwarding.", 12),
			       		new EnumEntryDescriptor<byte>("JoinForGroupNotAlreadyJoined", "Join For Group Not Already Joined", "The proxy sees a join for a group that it is not forwarding.", 13),
			       		new EnumEntryDescriptor<byte>("LeavesForKnownGroupRx", "Leaves For Known Group Rx", "The proxy sees a leave for a group that it is currently forwarding.", 14),
			       		new EnumEntryDescriptor<byte>("LeavesForUnknownGroupRx", "Leaves For Unknown Group Rx", "The proxy sees a leave for a group that it is not currently forwarding", 15),
			       		new EnumEntryDescriptor<byte>("LeavesWhileInLmqCycle", "Leaves While In Lmq Cycle", "A group was already in the last member query cycle when an additional leave was seen by the OLT proxy.", 16),
			       		new EnumEntryDescriptor<byte>("LeaveTxDueToGenTimerExpired", "Leave Tx Due To Gen Timer Expired", "An upstream leave for a group was transmitted because a general query timer expired", 17),
			       		new EnumEntryDescriptor<byte>("LeaveTxDueToLastMemQueryCtrExpired", "Leave Tx Due To Last Mem Query Ctr Expired", "An upstream leave for a group was transmitted because a group specific query caused the last member query counter to decrement to zero.", 18),
			       		new EnumEntryDescriptor<byte>("LeaveTxDueToProxyGoingDown", "Leave Tx Due To Proxy Going Down", "The number of leaves sent because the IGMP proxy on the OLT was turned off.", 19),
			       		new EnumEntryDescriptor<byte>("GeneralQueryMsgsRx", "General Query Msgs Rx", "A downstream general query message has been received and processed by the OLT", 20),
			       		new EnumEntryDescriptor<byte>("GeneralQueryMsgsTx", "General Query Msgs Tx", "Number of general query messages generated by the OLT.", 21),
			       		new EnumEntryDescriptor<byte>("GroupSpecQueryMsgsRxKnownGroup", "Group Spec Query Msgs Rx Known Group", "The OLT has received a group specific query from the network side and the proxy is currently forwarding the group.", 22),
			       		new EnumEntryDescriptor<byte>("GroupSpecQueryMsgsRxUnknownGroup", "Group Spec Query Msgs Rx Unknown Group", "The OLT has received a group specific query from the network side and the proxy is not currently forwarding the group.", 23),
			       		new EnumEntryDescriptor<byte>("GroupSpecQueryMsgsTx", "Group Spec Query Msgs Tx", "The number of group specific queries that the OLT has sent.", 24),
			       		new EnumEntryDescriptor<byte>("ReportMsgsTx", "Report Msgs Tx", "Number of upstream report messages the OLT IGMP proxy has sent upstream", 25),
			       		new EnumEntryDescriptor<byte>("ReportsInRespToGeneralQueryTx", "Reports In Resp To General Query Tx", "The number of reports the OLT has generated in response to a general query.", 26),
			       		new EnumEntryDescriptor<byte>("ReportsInRespToGroupSpecQueryTx", "Reports In Resp To Group Spec Query Tx", "The number of reports the OLT has generated in response to a group specific query.", 27),
			       		new EnumEntryDescriptor<byte>("TimerCreateFailures", "Timer Create Failures", "The IGMP proxy was unable to create a timer.", 28),
			       		new EnumEntryDescriptor<byte>("DiscardMsgs", "Discard Msgs", "IGMP type packets that were sent to the OLT processor but discarded because the proxy wasn’t interested in them.", 29),
			       		new EnumEntryDescriptor<byte>("UnknownMsgs", "Unknown Msgs", "The IGMP proxy received a frame with IGMP protocol type but it was not one of the types that the proxy knows how to process.", 30),
			       		new EnumEntryDescriptor<byte>("InvalidMsgs", "Invalid Msgs", "The IGMP proxy message queue has received a message that it did not expect.  The message was discarded as unprocessed.", 31),
			       		new EnumEntryDescriptor<byte>("MsgAllocFailures", "Msg Alloc Failures", "OLT IGMP proxy couldn’t allocate a block in its block pool.", 32),
			       		new EnumEntryDescriptor<byte>("MsgSendFailures", "Msg Send Failures", "OLT IGMP proxy couldn’t enqueue a message to a task", 33),
			       		new EnumEntryDescriptor<byte>("BadIgmpCsum", "Bad IGMP Csum", "Proxy recieved IGMP message with bad IGMP checksum", 34),
			       		new EnumEntryDescriptor<byte>("BadIpCsum", "Bad IP Csum", "Proxy recieved IGMP message with bad IP checksum", 35),
						new EnumEntryDescriptor<byte>("All", "All", "Common to all groups, this indicates 'report all stats in this group'", 0xFF)
			       	};
        }
    }
}
