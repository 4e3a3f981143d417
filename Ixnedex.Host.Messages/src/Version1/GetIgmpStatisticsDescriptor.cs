/*
 * Describes the GetIgmpStatistics request and response pair to the message framework. A
 * MessageDescriptor subclass ties together the two message types, the number 189, three names and
 * the Igmp category, and lists field descriptors. Each field descriptor reads or writes one
 * property of the request or response. Flags is the only request field and is carried on the
 * response as well. The other descriptors defined here bind only to the response, and all of them
 * are uint counters except JoinRefusedPerVidMaxExceeded, a BoundedList<UInt32>. Every field list
 * comes from a lazy iterator that builds new descriptor objects each time it is enumerated, and
 * neither direction supplies converters.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Field membership is split across four lists. The ID list and the request list hold only
    /// Flags. The response list holds Flags followed by every statistic, and the all-fields list
    /// repeats the response list in the same order.
    /// </summary>
    internal class GetIgmpStatisticsDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The base receives the request type, the response type, the number 189, a short name
        /// matching the class name without its Descriptor suffix, a display name, a help text and
        /// the category.
        /// </summary>
        public GetIgmpStatisticsDescriptor()
            : base(typeof(GetIgmpStatisticsRequest), typeof (GetIgmpStatisticsResponse), 189, "GetIgmpStatistics", "Get IGMP Statistics", "IGMP FIFO stats", Categories.Igmp)
        {
        }

        /// <summary>
        /// Returns an empty sequence, not null, because yield break ends the iterator before
        /// anything is produced.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Any converter added here needs a yield return before this line, since nothing
                // after a yield break runs.
                yield break;
            }
        }

        /// <summary>
        /// Also empty, for the response side. Enumerating it is cheap and yields nothing.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                yield break;
            }
        }

        /// <summary>
        /// Returns the union of the ID, request and response lists with no duplicates. Flags
        /// appears once at the head, although all three lists contain it, and the statistics follow
        /// in the same order as GetResponseFields. A statistic added to GetResponseFields needs the
        /// same line at the same position here, or the two lists stop matching.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Flags is first and is the only entry shared with the request side.
            yield return new GetIgmpStatistics_IDField_FlagsFieldDescriptor();
            // Each yield creates a fresh descriptor, so enumerating GetAllFields twice gives two
            // sets of distinct objects with identical behaviour.
            yield return new GetIgmpStatistics_Response_IntervalsIgmpDosProtectionEnabledFieldDescriptor();
            yield return new GetIgmpStatistics_Response_DiscardMsgsFieldDescriptor();
            yield return new GetIgmpStatistics_Response_GeneralQueryMsgsRxFieldDescriptor();
            yield return new GetIgmpStatistics_Response_GeneralQueryMsgsTxFieldDescriptor();
            yield return new GetIgmpStatistics_Response_GroupSpecificQueryMsgsRxKnownGroupFieldDescriptor();
            yield return new GetIgmpStatistics_Response_GroupSpecificQueryMsgsRxUnknownGroupFieldDescriptor();
            yield return new GetIgmpStatistics_Response_GroupSpecificQueryMsgsTxFieldDescriptor();
            yield return new GetIgmpStatistics_Response_JoinRefusedBecauseProvisionedToRejectFieldDescriptor();
            yield return new GetIgmpStatistics_Response_JoinRefusedCouldNotMapPonVidToNetVidFieldDescriptor();
            yield return
                new GetIgmpStatistics_Response_JoinRefusedFifoAllocationFailedForcedFifoFieldDescriptor();
            yield return
                new GetIgmpStatistics_Response_JoinRefusedFifoAllocationFailedPickedFifoFieldDescriptor();
            yield return new GetIgmpStatistics_Response_JoinRefusedMaxIgmpBwExceededFieldDescriptor();
            // This entry is list-valued, unlike the uint counters around it, and its descriptor
            // also reports list information through GetListInfo.
            yield return new GetIgmpStatistics_Response_JoinRefusedPerVidMaxExceededFieldDescriptor();
            yield return new GetIgmpStatistics_Response_JoinRefusedTooManyGroupsFieldDescriptor();
            yield return new GetIgmpStatistics_Response_InstancesDosProtectionAppliedFieldDescriptor();
            yield return new GetIgmpStatistics_Response_InvalidMsgsFieldDescriptor();
            yield return new GetIgmpStatistics_Response_JoinDuringLmqSequenceFieldDescriptor();
            yield return new GetIgmpStatistics_Response_JoinForGroupAlreadyJoinedFieldDescriptor();
            yield return new GetIgmpStatistics_Response_JoinForGroupNotAlreadyJoinedFieldDescriptor();
            yield return new GetIgmpStatistics_Response_LeavesForKnownGroupRxFieldDescriptor();
            yield return new GetIgmpStatistics_Response_LeavesForUnknownGroupRxFieldDescriptor();
            yield return new GetIgmpStatistics_Response_LeavesWhileInLmqCycleFieldDescriptor();
            yield return new GetIgmpStatistics_Response_LeaveTxBecauseGeneralTimerExpiredFieldDescriptor();
            yield return new GetIgmpStatistics_Response_LeaveTxBecauseLastMemQueryCtrExpiredFieldDescriptor()
                ;
            yield return new GetIgmpStatistics_Response_LeaveTxBecauseProxyGoingDownFieldDescriptor();
            yield return new GetIgmpStatistics_Response_MsgAllocFailuresFieldDescriptor();
            yield return new GetIgmpStatistics_Response_MsgSendFailuresFieldDescriptor();
            yield return new GetIgmpStatistics_Response_ReportMsgsTxFieldDescriptor();
            yield return
                new GetIgmpStatistics_Response_ReportsInResponseToGeneralQueryTxFieldDescriptor();
            yield return
                new GetIgmpStatistics_Response_ReportsInResponseToGroupSpecificQueryTxFieldDescriptor
                    ();
            yield return new GetIgmpStatistics_Response_TimerCreateFailuresFieldDescriptor();
            yield return new GetIgmpStatistics_Response_UnknownMsgsFieldDescriptor();
            yield return new GetIgmpStatistics_Response_JoinFailedNoSearchTableRoomFieldDescriptor();
            yield return
                new GetIgmpStatistics_Response_JoinRefusedBecauseNotIpMcAddressFieldDescriptor();
            yield return
                new GetIgmpStatistics_Response_JoinIgnoredBecauseInAlwaysForwardRangeFieldDescriptor(
                    );
            yield return new GetIgmpStatistics_Response_BadIgmpCsumFieldDescriptor();
            yield return new GetIgmpStatistics_Response_BadIpCsumFieldDescriptor();
        }

        /// <summary>
        /// The ID list contains only Flags, the same single entry that GetRequestFields returns.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            yield return new GetIgmpStatistics_IDField_FlagsFieldDescriptor();
        }

        /// <summary>
        /// The request carries nothing but Flags, so no statistic can be set on the outgoing
        /// request.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return new GetIgmpStatistics_IDField_FlagsFieldDescriptor();
        }

        /// <summary>
        /// Starts with Flags because the response also carries it, as the two-parent Flags
        /// descriptor below shows. The statistics then follow in the same order as in GetAllFields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return new GetIgmpStatistics_IDField_FlagsFieldDescriptor();
            yield return new GetIgmpStatistics_Response_IntervalsIgmpDosProtectionEnabledFieldDescriptor();
            yield return new GetIgmpStatistics_Response_DiscardMsgsFieldDescriptor();
            yield return new GetIgmpStatistics_Response_GeneralQueryMsgsRxFieldDescriptor();
            yield return new GetIgmpStatistics_Response_GeneralQueryMsgsTxFieldDescriptor();
            yield return new GetIgmpStatistics_Response_GroupSpecificQueryMsgsRxKnownGroupFieldDescriptor();
            yield return new GetIgmpStatistics_Response_GroupSpecificQueryMsgsRxUnknownGroupFieldDescriptor();
            yield return new GetIgmpStatistics_Response_GroupSpecificQueryMsgsTxFieldDescriptor();
            yield return new GetIgmpStatistics_Response_JoinRefusedBecauseProvisionedToRejectFieldDescriptor();
            yield return new GetIgmpStatistics_Response_JoinRefusedCouldNotMapPonVidToNetVidFieldDescriptor();
            yield return
                new GetIgmpStatistics_Response_JoinRefusedFifoAllocationFailedForcedFifoFieldDescriptor();
            yield return
                new GetIgmpStatistics_Response_JoinRefusedFifoAllocationFailedPickedFifoFieldDescriptor();
            yield return new GetIgmpStatistics_Response_JoinRefusedMaxIgmpBwExceededFieldDescriptor();
            yield return new GetIgmpStatistics_Response_JoinRefusedPerVidMaxExceededFieldDescriptor();
            yield return new GetIgmpStatistics_Response_JoinRefusedTooManyGroupsFieldDescriptor();
            yield return new GetIgmpStatistics_Response_InstancesDosProtectionAppliedFieldDescriptor();
            yield return new GetIgmpStatistics_Response_InvalidMsgsFieldDescriptor();
            yield return new GetIgmpStatistics_Response_JoinDuringLmqSequenceFieldDescriptor();
            yield return new GetIgmpStatistics_Response_JoinForGroupAlreadyJoinedFieldDescriptor();
            yield return new GetIgmpStatistics_Response_JoinForGroupNotAlreadyJoinedFieldDescriptor();
            yield return new GetIgmpStatistics_Response_LeavesForKnownGroupRxFieldDescriptor();
            yield return new GetIgmpStatistics_Response_LeavesForUnknownGroupRxFieldDescriptor();
            yield return new GetIgmpStatistics_Response_LeavesWhileInLmqCycleFieldDescriptor();
            yield return new GetIgmpStatistics_Response_LeaveTxBecauseGeneralTimerExpiredFieldDescriptor();
            yield return new GetIgmpStatistics_Response_LeaveTxBecauseLastMemQueryCtrExpiredFieldDescriptor()
                ;
            yield return new GetIgmpStatistics_Response_LeaveTxBecauseProxyGoingDownFieldDescriptor();
            yield return new GetIgmpStatistics_Response_MsgAllocFailuresFieldDescriptor();
            yield return new GetIgmpStatistics_Response_MsgSendFailuresFieldDescriptor();
            yield return new GetIgmpStatistics_Response_ReportMsgsTxFieldDescriptor();
            yield return
                new GetIgmpStatistics_Response_ReportsInResponseToGeneralQueryTxFieldDescriptor();
            yield return
                new GetIgmpStatistics_Response_ReportsInResponseToGroupSpecificQueryTxFieldDescriptor
                    ();
            yield return new GetIgmpStatistics_Response_TimerCreateFailuresFieldDescriptor();
            yield return new GetIgmpStatistics_Response_UnknownMsgsFieldDescriptor();
            yield return new GetIgmpStatistics_Response_JoinFailedNoSearchTableRoomFieldDescriptor();
            yield return
                new GetIgmpStatistics_Response_JoinRefusedBecauseNotIpMcAddressFieldDescriptor();
            yield return
                new GetIgmpStatistics_Response_JoinIgnoredBecauseInAlwaysForwardRangeFieldDescriptor(
                    );
            yield return new GetIgmpStatistics_Response_BadIgmpCsumFieldDescriptor();
            yield return new GetIgmpStatistics_Response_BadIpCsumFieldDescriptor();
        }
    }

    /// <summary>
    /// Uses the three-type FieldDescriptor base so that one descriptor serves both the request and
    /// the response. Each GetValue/SetValue pair below is an overload, chosen by the static type of
    /// the parent passed in.
    /// </summary>
    internal class GetIgmpStatistics_IDField_FlagsFieldDescriptor :
        FieldDescriptor<IgmpStatsFlags, GetIgmpStatisticsRequest, GetIgmpStatisticsResponse>
    {
        /// <summary>
        /// The name and the display name are both "Flags", because the name has no parts to space
        /// out.
        /// </summary>
        public GetIgmpStatistics_IDField_FlagsFieldDescriptor()
            : base("Flags", "Flags", "Reset or not")
        {
        }

        /// <summary>
        /// Returns whatever the caller set on the outgoing request. No default is substituted here.
        /// </summary>
        public override IgmpStatsFlags GetValue(GetIgmpStatisticsRequest parent)
        {
            return parent.Flags;
        }

        /// <summary>
        /// Stores the value exactly as given. No check on IgmpStatsFlags is made here.
        /// </summary>
        public override void SetValue(GetIgmpStatisticsRequest parent, IgmpStatsFlags value)
        {
            parent.Flags = value;
        }

        /// <summary>
        /// Reads the response's own Flags property, which is a separate property from the one on
        /// the request object.
        /// </summary>
        public override IgmpStatsFlags GetValue(GetIgmpStatisticsResponse parent)
        {
            return parent.Flags;
        }

        /// <summary>
        /// Writing here changes only the response, so the request's Flags stays as it was.
        /// </summary>
        public override void SetValue(GetIgmpStatisticsResponse parent, IgmpStatsFlags value)
        {
            parent.Flags = value;
        }
    }

    /// <summary>
    /// A uint statistic whose help text gives it in milliseconds. At that unit the uint range tops
    /// out at 4,294,967,295 ms, about 49.7 days.
    /// </summary>
    internal class GetIgmpStatistics_Response_IntervalsIgmpDosProtectionEnabledFieldDescriptor :
        FieldDescriptor<uint, GetIgmpStatisticsResponse>
    {
        public GetIgmpStatistics_Response_IntervalsIgmpDosProtectionEnabledFieldDescriptor()
            : base("IntervalsIgmpDosProtectionEnabled", "Intervals IGMP Dos Protection Enabled",
                   "The number of milliseconds that the IGMP DOS protection feature has been active")
        {
        }

        /// <summary>
        /// Returns the stored number as is. No unit conversion happens here, so callers get the raw
        /// value.
        /// </summary>
        public override uint GetValue(GetIgmpStatisticsResponse parent)
        {
            return parent.IntervalsIgmpDosProtectionEnabled;
        }

        public override void SetValue(GetIgmpStatisticsResponse parent, uint value)
        {
            parent.IntervalsIgmpDosProtectionEnabled = value;
        }
    }

    /// <summary>
    /// The help text lists three packet kinds that all feed this one count: upstream queries,
    /// downstream reports and downstream leaves. The value alone cannot tell them apart.
    /// </summary>
    internal class GetIgmpStatistics_Response_DiscardMsgsFieldDescriptor :
        FieldDescriptor<uint, GetIgmpStatisticsResponse>
    {
        public GetIgmpStatistics_Response_DiscardMsgsFieldDescriptor()
            : base("DiscardMsgs", "Discard Msgs",
                   "IGMP type packets that were sent to the OLT processor but discarded because the proxy wasn’t interested in them.  The following packets increment this statistic: Upstream queries. Downstream reports. Downstream leaves")
        {
        }

        /// <summary>
        /// Plain pass-through of the response property. No per-kind breakdown is available.
        /// </summary>
        public override uint GetValue(GetIgmpStatisticsResponse parent)
        {
            return parent.DiscardMsgs;
        }

        public override void SetValue(GetIgmpStatisticsResponse parent, uint value)
        {
            parent.DiscardMsgs = value;
        }
    }

    /// <summary>
    /// Counts general queries received. It pairs with GeneralQueryMsgsTx below, which counts
    /// general queries the OLT itself generated.
    /// </summary>
    internal class GetIgmpStatistics_Response_GeneralQueryMsgsRxFieldDescriptor :
        FieldDescriptor<uint, GetIgmpStatisticsResponse>
    {
        public GetIgmpStatistics_Response_GeneralQueryMsgsRxFieldDescriptor()
            : base("GeneralQueryMsgsRx", "General Query Msgs Rx",
                   "A downstream general query message has been received and processed by the OLT")
        {
        }

        /// <summary>
        /// Returns the received-query count unchanged.
        /// </summary>
        public override uint GetValue(GetIgmpStatisticsResponse parent)
        {
            return parent.GeneralQueryMsgsRx;
        }

        public override void SetValue(GetIgmpStatisticsResponse parent, uint value)
        {
            parent.GeneralQueryMsgsRx = value;
        }
    }

    /// <summary>
    /// Counts general queries generated by the OLT, as opposed to those received from the network.
    /// </summary>
    internal class GetIgmpStatistics_Response_GeneralQueryMsgsTxFieldDescriptor :
        FieldDescriptor<uint, GetIgmpStatisticsResponse>
    {
        public GetIgmpStatistics_Response_GeneralQueryMsgsTxFieldDescriptor()
            : base("GeneralQueryMsgsTx", "General Query Msgs Tx",
                   "Number of general query messages generated by the OLT. ")
        {
        }

        /// <summary>
        /// Returns the transmitted-query count unchanged.
        /// </summary>
        public override uint GetValue(GetIgmpStatisticsResponse parent)
        {
            return parent.GeneralQueryMsgsTx;
        }

        public override void SetValue(GetIgmpStatisticsResponse parent, uint value)
        {
            parent.GeneralQueryMsgsTx = value;
        }
    }

    /// <summary>
    /// This counter and GroupSpecificQueryMsgsRxUnknownGroup split received group specific queries
    /// by whether the proxy was forwarding the group, according to their help texts.
    /// </summary>
    internal class GetIgmpStatistics_Response_GroupSpecificQueryMsgsRxKnownGroupFieldDescriptor :
        FieldDescriptor<uint, GetIgmpStatisticsResponse>
    {
        public GetIgmpStatistics_Response_GroupSpecificQueryMsgsRxKnownGroupFieldDescriptor()
            : base("GroupSpecificQueryMsgsRxKnownGroup", "Group Specific Query Msgs Rx Known Group",
                   "The OLT has received a group specific query from the network side and the proxy is currently forwarding the group. ")
        {
        }

        /// <summary>
        /// Returns the known-group count unchanged.
        /// </summary>
        public override uint GetValue(GetIgmpStatisticsResponse parent)
        {
            return parent.GroupSpecificQueryMsgsRxKnownGroup;
        }

        public override void SetValue(GetIgmpStatisticsResponse parent, uint value)
        {
            parent.GroupSpecificQueryMsgsRxKnownGroup = value;
        }
    }

    /// <summary>
    /// The not-forwarding half of the known and unknown pair above.
    /// </summary>
    internal class GetIgmpStatistics_Response_GroupSpecificQueryMsgsRxUnknownGroupFieldDescriptor :
        FieldDescriptor<uint, GetIgmpStatisticsResponse>
    {
        public GetIgmpStatistics_Response_GroupSpecificQueryMsgsRxUnknownGroupFieldDescriptor()
            : base("GroupSpecificQueryMsgsRxUnknownGroup", "Group Specific Query Msgs Rx Unknown Group",
                   "The OLT has received a group specific query from the network side and the proxy is not currently forwarding the group. ")
        {
        }

        public override uint GetValue(GetIgmpStatisticsResponse parent)
        {
            return parent.GroupSpecificQueryMsgsRxUnknownGroup;
        }

        public override void SetValue(GetIgmpStatisticsResponse parent, uint value)
        {
            parent.GroupSpecificQueryMsgsRxUnknownGroup = value;
        }
    }

    /// <summary>
    /// Counts group specific queries the OLT sent, the transmit side of the two received counters
    /// above.
    /// </summary>
    internal class GetIgmpStatistics_Response_GroupSpecificQueryMsgsTxFieldDescriptor :
        FieldDescriptor<uint, GetIgmpStatisticsResponse>
    {
        public GetIgmpStatistics_Response_GroupSpecificQueryMsgsTxFieldDescriptor()
            : base("GroupSpecificQueryMsgsTx", "Group Specific Query Msgs Tx",
                   "The number of group specific queries that the OLT has sent. ")
        {
        }

        public override uint GetValue(GetIgmpStatisticsResponse parent)
        {
            return parent.GroupSpecificQueryMsgsTx;
        }

        public override void SetValue(GetIgmpStatisticsResponse parent, uint value)
        {
            parent.GroupSpecificQueryMsgsTx = value;
        }
    }

    /// <summary>
    /// The help text ties this refusal to a CAC result of zero bandwidth for the group. Refusals
    /// for exceeding a limit have their own counters further on.
    /// </summary>
    internal class GetIgmpStatistics_Response_JoinRefusedBecauseProvisionedToRejectFieldDescriptor :
        FieldDescriptor<uint, GetIgmpStatisticsResponse>
    {
        public GetIgmpStatistics_Response_JoinRefusedBecauseProvisionedToRejectFieldDescriptor()
            : base("JoinRefusedBecauseProvisionedToReject", "Join Refused Because Provisioned To Reject",
                   "The CAC resolution process produced a zero for the amount of bandwidth used by the group so the OLT disallowed the join")
        {
        }

        /// <summary>
        /// Returns the refusal count unchanged.
        /// </summary>
        public override uint GetValue(GetIgmpStatisticsResponse parent)
        {
            return parent.JoinRefusedBecauseProvisionedToReject;
        }

        public override void SetValue(GetIgmpStatisticsResponse parent, uint value)
        {
            parent.JoinRefusedBecauseProvisionedToReject = value;
        }
    }

    /// <summary>
    /// Per the help text, this counts refusals where several network VLANs map onto one PON VLAN
    /// and the CAC database could not settle the network VID.
    /// </summary>
    internal class GetIgmpStatistics_Response_JoinRefusedCouldNotMapPonVidToNetVidFieldDescriptor :
        FieldDescriptor<uint, GetIgmpStatisticsResponse>
    {
        public GetIgmpStatistics_Response_JoinRefusedCouldNotMapPonVidToNetVidFieldDescriptor()
            : base("JoinRefusedCouldNotMapPonVidToNetVid", "Join Refused Could Not Map Pon Vid To Net Vid",
                   "Multiple network VLANs map to the same PON side VLAN and the OLT was not able to use the CAC database to determine which network VID a group belonged to"
                )
        {
        }

        /// <summary>
        /// Returns the unmapped-VID refusal count unchanged.
        /// </summary>
        public override uint GetValue(GetIgmpStatisticsResponse parent)
        {
            return parent.JoinRefusedCouldNotMapPonVidToNetVid;
        }

        public override void SetValue(GetIgmpStatisticsResponse parent, uint value)
        {
            parent.JoinRefusedCouldNotMapPonVidToNetVid = value;
        }
    }

    /// <summary>
    /// This and the Picked counter below both count FIFO allocation failures. Here the allocator
    /// was forced to take a FIFO that lacked the bandwidth.
    /// </summary>
    internal class GetIgmpStatistics_Response_JoinRefusedFifoAllocationFailedForcedFifoFieldDescriptor :
        FieldDescriptor<uint, GetIgmpStatisticsResponse>
    {
        public GetIgmpStatistics_Response_JoinRefusedFifoAllocationFailedForcedFifoFieldDescriptor()
            : base("JoinRefusedFifoAllocationFailedForcedFifo", "Join Refused Fifo Allocation Failed Forced Fifo",
                   "The OLT FIFO allocation algorithm was forced to pick a FIFO that did not have enough bandwidth left.  [See IGMP technote.] "
                )
        {
        }

        /// <summary>
        /// Returns the forced-FIFO refusal count unchanged.
        /// </summary>
        public override uint GetValue(GetIgmpStatisticsResponse parent)
        {
            return parent.JoinRefusedFifoAllocationFailedForcedFifo;
        }

        public override void SetValue(GetIgmpStatisticsResponse parent, uint value)
        {
            parent.JoinRefusedFifoAllocationFailedForcedFifo = value;
        }
    }

    /// <summary>
    /// Here the allocator searched and found no FIFO with enough free bandwidth, even though the
    /// CAC tracker had judged the bandwidth available. That is the difference from the Forced
    /// counter above.
    /// </summary>
    internal class GetIgmpStatistics_Response_JoinRefusedFifoAllocationFailedPickedFifoFieldDescriptor :
        FieldDescriptor<uint, GetIgmpStatisticsResponse>
    {
        public GetIgmpStatistics_Response_JoinRefusedFifoAllocationFailedPickedFifoFieldDescriptor()
            : base("JoinRefusedFifoAllocationFailedPickedFifo", "Join Refused Fifo Allocation Failed Picked Fifo",
                   "The OLT FIFO allocation algorithm tried and failed to find a FIFO with enough free bandwidth for a particular join even though the CAC tracker decided there was enough bandwidth available.  [See IGMP technote.] "
                )
        {
        }

        public override uint GetValue(GetIgmpStatisticsResponse parent)
        {
            return parent.JoinRefusedFifoAllocationFailedPickedFifo;
        }

        public override void SetValue(GetIgmpStatisticsResponse parent, uint value)
        {
            parent.JoinRefusedFifoAllocationFailedPickedFifo = value;
        }
    }

    /// <summary>
    /// Counts refusals caused by the first come first serve bandwidth pool running out. Per-VLAN
    /// and group-count limits are counted separately below.
    /// </summary>
    internal class GetIgmpStatistics_Response_JoinRefusedMaxIgmpBwExceededFieldDescriptor :
        FieldDescriptor<uint, GetIgmpStatisticsResponse>
    {
        public GetIgmpStatistics_Response_JoinRefusedMaxIgmpBwExceededFieldDescriptor()
            : base("JoinRefusedMaxIgmpBwExceeded", "Join Refused Max IGMP Bw Exceeded",
                   "The first come first serve bandwidth pool did not have enough room for the OLT to allow a join to occur"
                )
        {
        }

        /// <summary>
        /// Returns the pool-exhaustion refusal count unchanged.
        /// </summary>
        public override uint GetValue(GetIgmpStatisticsResponse parent)
        {
            return parent.JoinRefusedMaxIgmpBwExceeded;
        }

        public override void SetValue(GetIgmpStatisticsResponse parent, uint value)
        {
            parent.JoinRefusedMaxIgmpBwExceeded = value;
        }
    }

    /// <summary>
    /// The only list-valued field defined here. It holds UInt32 counts in a BoundedList rather than
    /// a single uint, tied by its help text to per-VLAN bandwidth limits.
    /// </summary>
    internal class GetIgmpStatistics_Response_JoinRefusedPerVidMaxExceededFieldDescriptor :
        FieldDescriptor<BoundedList<UInt32>, GetIgmpStatisticsResponse>
    {
        public GetIgmpStatistics_Response_JoinRefusedPerVidMaxExceededFieldDescriptor()
            : base("JoinRefusedPerVidMaxExceeded", "Join Refused Per Vid Max Exceeded",
                   "A join was refused because it would have exceeded the maximum provisioned bandwidth for the VLAN")
        {
        }

        /// <summary>
        /// Builds a new ListFieldInfo&lt;UInt32&gt; on every call, with 8 and 8 as the first two
        /// arguments and null for the other two. It is the only descriptor here that overrides
        /// GetListInfo.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<UInt32>(8, 8, null, null);
        }

        /// <summary>
        /// Passes the list through unchanged. Neither this getter nor the setter below checks its
        /// length against the list information.
        /// </summary>
        public override BoundedList<UInt32> GetValue(GetIgmpStatisticsResponse parent)
        {
            return parent.JoinRefusedPerVidMaxExceeded;
        }

        /// <summary>
        /// Replaces the response's list with the given one. Nothing here compares it with the
        /// values from GetListInfo.
        /// </summary>
        public override void SetValue(GetIgmpStatisticsResponse parent,
                                      BoundedList<UInt32> value)
        {
            parent.JoinRefusedPerVidMaxExceeded = value;
        }
    }

    /// <summary>
    /// Counts joins refused because forwarding one more group would pass the proxy's group limit, a
    /// count limit rather than a bandwidth limit.
    /// </summary>
    internal class GetIgmpStatistics_Response_JoinRefusedTooManyGroupsFieldDescriptor :
        FieldDescriptor<uint, GetIgmpStatisticsResponse>
    {
        public GetIgmpStatistics_Response_JoinRefusedTooManyGroupsFieldDescriptor()
            : base("JoinRefusedTooManyGroups", "Join Refused Too Many Groups",
                   "A join was refused because it would have caused the proxy to exceed the maximum number of groups to forward"
                )
        {
        }

        /// <summary>
        /// Returns the too-many-groups count unchanged.
        /// </summary>
        public override uint GetValue(GetIgmpStatisticsResponse parent)
        {
            return parent.JoinRefusedTooManyGroups;
        }

        public override void SetValue(GetIgmpStatisticsResponse parent, uint value)
        {
            parent.JoinRefusedTooManyGroups = value;
        }
    }

    /// <summary>
    /// Counts how many times DoS protection was activated. It pairs with
    /// IntervalsIgmpDosProtectionEnabled above, which tracks how long the protection has been
    /// active.
    /// </summary>
    internal class GetIgmpStatistics_Response_InstancesDosProtectionAppliedFieldDescriptor :
        FieldDescriptor<uint, GetIgmpStatisticsResponse>
    {
        public GetIgmpStatistics_Response_InstancesDosProtectionAppliedFieldDescriptor()
            : base("InstancesDosProtectionApplied", "Instances Dos Protection Applied",
                   "Number of times the IGMP DOS protection algorithm has been activated")
        {
        }

        /// <summary>
        /// Returns the activation count unchanged.
        /// </summary>
        public override uint GetValue(GetIgmpStatisticsResponse parent)
        {
            return parent.InstancesDosProtectionApplied;
        }

        public override void SetValue(GetIgmpStatisticsResponse parent, uint value)
        {
            parent.InstancesDosProtectionApplied = value;
        }
    }

    /// <summary>
    /// Counts messages the proxy queue did not expect and dropped unprocessed, per the help text.
    /// This is kept apart from DiscardMsgs above.
    /// </summary>
    internal class GetIgmpStatistics_Response_InvalidMsgsFieldDescriptor :
        FieldDescriptor<uint, GetIgmpStatisticsResponse>
    {
        public GetIgmpStatistics_Response_InvalidMsgsFieldDescriptor()
            : base("InvalidMsgs", "Invalid Msgs",
                   "The IGMP proxy message queue has received a message that it did not expect.  The message was discarded as unprocessed. "
                )
        {
        }

        /// <summary>
        /// Returns the unexpected-message count unchanged.
        /// </summary>
        public override uint GetValue(GetIgmpStatisticsResponse parent)
        {
            return parent.InvalidMsgs;
        }

        public override void SetValue(GetIgmpStatisticsResponse parent, uint value)
        {
            parent.InvalidMsgs = value;
        }
    }

    /// <summary>
    /// Counts joins arriving for a group during its last member query sequence, the join-side
    /// counterpart of LeavesWhileInLmqCycle below.
    /// </summary>
    internal class GetIgmpStatistics_Response_JoinDuringLmqSequenceFieldDescriptor :
        FieldDescriptor<uint, GetIgmpStatisticsResponse>
    {
        public GetIgmpStatistics_Response_JoinDuringLmqSequenceFieldDescriptor()
            : base("JoinDuringLmqSequence", "Join During Lmq Sequence",
                   "A join that occurred for a group while it was going through the Lmq sequence. ")
        {
        }

        /// <summary>
        /// Returns the LMQ join count unchanged.
        /// </summary>
        public override uint GetValue(GetIgmpStatisticsResponse parent)
        {
            return parent.JoinDuringLmqSequence;
        }

        public override void SetValue(GetIgmpStatisticsResponse parent, uint value)
        {
            parent.JoinDuringLmqSequence = value;
        }
    }

    /// <summary>
    /// This counter and JoinForGroupNotAlreadyJoined split received joins by whether the proxy was
    /// already forwarding the group, according to their help texts.
    /// </summary>
    internal class GetIgmpStatistics_Response_JoinForGroupAlreadyJoinedFieldDescriptor :
        FieldDescriptor<uint, GetIgmpStatisticsResponse>
    {
        public GetIgmpStatistics_Response_JoinForGroupAlreadyJoinedFieldDescriptor()
            : base("JoinForGroupAlreadyJoined", "Join For Group Already Joined",
                   "The proxy sees a join for a group that it is already forwarding. ")
        {
        }

        /// <summary>
        /// Returns the already-joined count unchanged.
        /// </summary>
        public override uint GetValue(GetIgmpStatisticsResponse parent)
        {
            return parent.JoinForGroupAlreadyJoined;
        }

        public override void SetValue(GetIgmpStatisticsResponse parent, uint value)
        {
            parent.JoinForGroupAlreadyJoined = value;
        }
    }

    /// <summary>
    /// The not-forwarding half of the join pair above. A join here starts forwarding for a new
    /// group, so refusals counted by the JoinRefused counters are relevant to it.
    /// </summary>
    internal class GetIgmpStatistics_Response_JoinForGroupNotAlreadyJoinedFieldDescriptor :
        FieldDescriptor<uint, GetIgmpStatisticsResponse>
    {
        public GetIgmpStatistics_Response_JoinForGroupNotAlreadyJoinedFieldDescriptor()
            : base("JoinForGroupNotAlreadyJoined", "Join For Group Not Already Joined",
                   "The proxy sees a join for a group that it is not forwarding. ")
        {
        }

        /// <summary>
        /// Returns the not-already-joined count unchanged.
        /// </summary>
        public override uint GetValue(GetIgmpStatisticsResponse parent)
        {
            return parent.JoinForGroupNotAlreadyJoined;
        }

        public override void SetValue(GetIgmpStatisticsResponse parent, uint value)
        {
            parent.JoinForGroupNotAlreadyJoined = value;
        }
    }

    /// <summary>
    /// This counter and LeavesForUnknownGroupRx split received leaves by whether the proxy was
    /// forwarding the group, mirroring the join pair above.
    /// </summary>
    internal class GetIgmpStatistics_Response_LeavesForKnownGroupRxFieldDescriptor :
        FieldDescriptor<uint, GetIgmpStatisticsResponse>
    {
        public GetIgmpStatistics_Response_LeavesForKnownGroupRxFieldDescriptor()
            : base("LeavesForKnownGroupRx", "Leaves For Known Group Rx",
                   "The proxy sees a leave for a group that it is currently forwarding. ")
        {
        }

        /// <summary>
        /// Returns the known-group leave count unchanged.
        /// </summary>
        public override uint GetValue(GetIgmpStatisticsResponse parent)
        {
            return parent.LeavesForKnownGroupRx;
        }

        public override void SetValue(GetIgmpStatisticsResponse parent, uint value)
        {
            parent.LeavesForKnownGroupRx = value;
        }
    }

    /// <summary>
    /// The not-forwarding half of the leave pair above.
    /// </summary>
    internal class GetIgmpStatistics_Response_LeavesForUnknownGroupRxFieldDescriptor :
        FieldDescriptor<uint, GetIgmpStatisticsResponse>
    {
        public GetIgmpStatistics_Response_LeavesForUnknownGroupRxFieldDescriptor()
            : base("LeavesForUnknownGroupRx", "Leaves For Unknown Group Rx",
                   "The proxy sees a leave for a group that it is not currently forwarding")
        {
        }

        /// <summary>
        /// Returns the unknown-group leave count unchanged.
        /// </summary>
        public override uint GetValue(GetIgmpStatisticsResponse parent)
        {
            return parent.LeavesForUnknownGroupRx;
        }

        public override void SetValue(GetIgmpStatisticsResponse parent, uint value)
        {
            parent.LeavesForUnknownGroupRx = value;
        }
    }

    /// <summary>
    /// Counts extra leaves seen while a group was already in its last member query cycle, as
    /// opposed to the first leave that starts the cycle.
    /// </summary>
    internal class GetIgmpStatistics_Response_LeavesWhileInLmqCycleFieldDescriptor :
        FieldDescriptor<uint, GetIgmpStatisticsResponse>
    {
        public GetIgmpStatistics_Response_LeavesWhileInLmqCycleFieldDescriptor()
            : base("LeavesWhileInLmqCycle", "Leaves While In Lmq Cycle",
                   "A group was already in the last member query cycle when an additional leave was seen by the OLT proxy. ")
        {
        }

        /// <summary>
        /// Returns the in-cycle leave count unchanged.
        /// </summary>
        public override uint GetValue(GetIgmpStatisticsResponse parent)
        {
            return parent.LeavesWhileInLmqCycle;
        }

        public override void SetValue(GetIgmpStatisticsResponse parent, uint value)
        {
            parent.LeavesWhileInLmqCycle = value;
        }
    }

    /// <summary>
    /// One of the upstream leave transmit counters, each split by cause. Here the cause is an
    /// expired general query timer.
    /// </summary>
    internal class GetIgmpStatistics_Response_LeaveTxBecauseGeneralTimerExpiredFieldDescriptor :
        FieldDescriptor<uint, GetIgmpStatisticsResponse>
    {
        public GetIgmpStatistics_Response_LeaveTxBecauseGeneralTimerExpiredFieldDescriptor()
            : base("LeaveTxBecauseGeneralTimerExpired", "Leave Tx Because General Timer Expired",
                   "An upstream leave for a group was transmitted because a general query timer expired")
        {
        }

        /// <summary>
        /// Returns the timer-expiry leave count unchanged.
        /// </summary>
        public override uint GetValue(GetIgmpStatisticsResponse parent)
        {
            return parent.LeaveTxBecauseGeneralTimerExpired;
        }

        public override void SetValue(GetIgmpStatisticsResponse parent, uint value)
        {
            parent.LeaveTxBecauseGeneralTimerExpired = value;
        }
    }

    /// <summary>
    /// Here the upstream leave was sent because the last member query counter reached zero after
    /// group specific queries, per the help text. The general-timer cause is counted above.
    /// </summary>
    internal class GetIgmpStatistics_Response_LeaveTxBecauseLastMemQueryCtrExpiredFieldDescriptor :
        FieldDescriptor<uint, GetIgmpStatisticsResponse>
    {
        public GetIgmpStatistics_Response_LeaveTxBecauseLastMemQueryCtrExpiredFieldDescriptor()
            : base("LeaveTxBecauseLastMemQueryCtrExpired", "Leave Tx Because Last Mem Query Ctr Expired",
                   "An upstream leave for a group was transmitted because a group specific query caused the last member query counter to decrement to zero. "
                )
        {
        }

        /// <summary>
        /// Returns the counter-expiry leave count unchanged.
        /// </summary>
        public override uint GetValue(GetIgmpStatisticsResponse parent)
        {
            return parent.LeaveTxBecauseLastMemQueryCtrExpired;
        }

        /// <summary>
        /// Like every setter here, this stores the given count with no range or consistency check
        /// against the related counters.
        /// </summary>
        public override void SetValue(GetIgmpStatisticsResponse parent, uint value)
        {
            parent.LeaveTxBecauseLastMemQueryCtrExpired = value;
        }
    }
}
