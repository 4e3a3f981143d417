/*
 * Holds one snapshot of IGMP statistics counters for an OLT connection, refreshes it over that
 * connection, and reads or writes it as a fixed sequence of 32-bit words. TryGet builds a
 * GetIgmpStatisticsRequest that carries the current Flags and sends it through the stored
 * OltCommunication. On success it copies every response value into the properties, whose setters
 * raise PropertyChanged only for values that actually changed. Get wraps TryGet for callers that
 * want errors raised rather than returned. Pack and Unpack walk the same fields in the same order,
 * with the per-VID list entries inline after JoinRefusedMaxIgmpBwExceeded, so the two methods must
 * always be edited together. Clone and Equals cover Flags, the counters and the list, but Equals
 * leaves the connection out.
 */
namespace Ixnedex.Host.Messages.Version1.Persistent
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Ixnedex.Host.Messages.Version1.Structures;
    using Ixnedex.Host.MessageFramework;
    using OltCommunicationLib;

    /// <summary>
    /// Mutable statistics holder. OnPropertyChanged and the Pack/Unpack contract it overrides come
    /// from PackableNotifyBase. The connection field is only request state: it is neither packed
    /// nor compared.
    /// </summary>
    public class GetIgmpStatisticsUtil
        : PackableNotifyBase, ICloneable, IEquatable<GetIgmpStatisticsUtil>
    {
        /// <summary>
        /// Connection that TryGet sends through. It is set by ReInitializeOltConnection, is null
        /// after the parameterless constructor, is passed on by Clone, and is excluded from Equals,
        /// Pack and Unpack.
        /// </summary>
        private OltCommunication olt;
        /// <summary>
        /// TryGet sends this as the request's Flags and replaces it with the response's Flags on
        /// success. A value set before a call is what that request carries, but it does not survive
        /// a successful one.
        /// </summary>
        private IgmpStatsFlags flags;
        /// <summary>
        /// Each uint counter from here on maps one to one to a property. Each is a 4-byte word in
        /// Pack and Unpack, a value copied in TryGet and Clone, and a term in Equals. Adding a
        /// counter means touching all of these at the same position.
        /// </summary>
        private uint intervalsIgmpDosProtectionEnabled;
        private uint discardMsgs;
        private uint generalQueryMsgsRx;
        private uint generalQueryMsgsTx;
        private uint groupSpecificQueryMsgsRxKnownGroup;
        private uint groupSpecificQueryMsgsRxUnknownGroup;
        private uint groupSpecificQueryMsgsTx;
        private uint joinRefusedBecauseProvisionedToReject;
        private uint joinRefusedCouldNotMapPonVidToNetVid;
        private uint joinRefusedFifoAllocationFailedForcedFifo;
        private uint joinRefusedFifoAllocationFailedPickedFifo;
        private uint joinRefusedMaxIgmpBwExceeded;
        /// <summary>
        /// Fixed-bound per-VID list created in the constructor. Its Count, not a length prefix,
        /// decides how many words Pack writes and Unpack reads. The property setter only accepts a
        /// replacement with the same bounds.
        /// </summary>
        private BoundedList<uint> joinRefusedPerVidMaxExceeded;
        private uint joinRefusedTooManyGroups;
        private uint instancesDosProtectionApplied;
        private uint invalidMsgs;
        private uint joinDuringLmqSequence;
        private uint joinForGroupAlreadyJoined;
        private uint joinForGroupNotAlreadyJoined;
        private uint leavesForKnownGroupRx;
        private uint leavesForUnknownGroupRx;
        private uint leavesWhileInLmqCycle;
        private uint leaveTxBecauseGeneralTimerExpired;
        private uint leaveTxBecauseLastMemQueryCtrExpired;
        private uint leaveTxBecauseProxyGoingDown;
        private uint msgAllocFailures;
        private uint msgSendFailures;
        private uint reportMsgsTx;
        private uint reportsInResponseToGeneralQueryTx;
        private uint reportsInResponseToGroupSpecificQueryTx;
        private uint timerCreateFailures;
        private uint unknownMsgs;
        private uint joinFailedNoSearchTableRoom;
        private uint joinRefusedBecauseNotIpMcAddress;
        private uint joinIgnoredBecauseInAlwaysForwardRange;
        private uint badIgmpCsum;
        private uint badIpCsum;

        /// <summary>
        /// Stores the connection first, then starts every scalar counter at zero and Flags at None.
        /// </summary>
        public GetIgmpStatisticsUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            this.flags = IgmpStatsFlags.None;
            this.intervalsIgmpDosProtectionEnabled = 0;
            this.discardMsgs = 0;
            this.generalQueryMsgsRx = 0;
            this.generalQueryMsgsTx = 0;
            this.groupSpecificQueryMsgsRxKnownGroup = 0;
            this.groupSpecificQueryMsgsRxUnknownGroup = 0;
            this.groupSpecificQueryMsgsTx = 0;
            this.joinRefusedBecauseProvisionedToReject = 0;
            this.joinRefusedCouldNotMapPonVidToNetVid = 0;
            this.joinRefusedFifoAllocationFailedForcedFifo = 0;
            this.joinRefusedFifoAllocationFailedPickedFifo = 0;
            this.joinRefusedMaxIgmpBwExceeded = 0;
            // The list must exist before anything else touches it. The property setter reads its
            // MinimumEntries and MaximumEntries to check a replacement, and Pack, Unpack, Equals
            // and Clone dereference it with no null check.
            this.joinRefusedPerVidMaxExceeded = new BoundedList<uint>(8, 8);
            this.joinRefusedTooManyGroups = 0;
            this.instancesDosProtectionApplied = 0;
            this.invalidMsgs = 0;
            this.joinDuringLmqSequence = 0;
            this.joinForGroupAlreadyJoined = 0;
            this.joinForGroupNotAlreadyJoined = 0;
            this.leavesForKnownGroupRx = 0;
            this.leavesForUnknownGroupRx = 0;
            this.leavesWhileInLmqCycle = 0;
            this.leaveTxBecauseGeneralTimerExpired = 0;
            this.leaveTxBecauseLastMemQueryCtrExpired = 0;
            this.leaveTxBecauseProxyGoingDown = 0;
            this.msgAllocFailures = 0;
            this.msgSendFailures = 0;
            this.reportMsgsTx = 0;
            this.reportsInResponseToGeneralQueryTx = 0;
            this.reportsInResponseToGroupSpecificQueryTx = 0;
            this.timerCreateFailures = 0;
            this.unknownMsgs = 0;
            this.joinFailedNoSearchTableRoom = 0;
            this.joinRefusedBecauseNotIpMcAddress = 0;
            this.joinIgnoredBecauseInAlwaysForwardRange = 0;
            this.badIgmpCsum = 0;
            this.badIpCsum = 0;
        }
        
        /// <summary>
        /// Leaves olt null, so a connection has to be supplied through ReInitializeOltConnection
        /// before TryGet has one to send on.
        /// </summary>
        public GetIgmpStatisticsUtil()
            : this(null)
        {
        }

        /// <summary>
        /// Every property below follows this pattern: the setter returns early on an equal value,
        /// so PropertyChanged fires only on a real change. TryGet, Unpack and Clone all assign
        /// through the setters and therefore raise these events.
        /// </summary>
        public IgmpStatsFlags Flags
        {
            get { return this.flags; }
            set
            {
                // For the enum, equality is by underlying value, so setting the flag combination
                // already held stores nothing and raises nothing.
                if (value == this.Flags) return;
                this.flags = value;
                // The string must match the property name exactly for bound listeners to see the
                // change; renaming the property means changing this literal too.
                OnPropertyChanged(new PropertyChangedEventArgs("Flags"));
            }
        }
        /// <summary>
        /// Packed as the second word, at byte offset 4, right after Flags at offset 0.
        /// </summary>
        public UInt32 IntervalsIgmpDosProtectionEnabled
        {
            get { return this.intervalsIgmpDosProtectionEnabled; }
            set
            {
                if (value == this.IntervalsIgmpDosProtectionEnabled) return;
                this.intervalsIgmpDosProtectionEnabled = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IntervalsIgmpDosProtectionEnabled"));
            }
        }
        /// <summary>
        /// Packed at byte offset 8.
        /// </summary>
        public UInt32 DiscardMsgs
        {
            get { return this.discardMsgs; }
            set
            {
                if (value == this.DiscardMsgs) return;
                this.discardMsgs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DiscardMsgs"));
            }
        }
        /// <summary>
        /// Packed at byte offset 12.
        /// </summary>
        public UInt32 GeneralQueryMsgsRx
        {
            get { return this.generalQueryMsgsRx; }
            set
            {
                if (value == this.GeneralQueryMsgsRx) return;
                this.generalQueryMsgsRx = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GeneralQueryMsgsRx"));
            }
        }
        /// <summary>
        /// Packed at byte offset 16.
        /// </summary>
        public UInt32 GeneralQueryMsgsTx
        {
            get { return this.generalQueryMsgsTx; }
            set
            {
                if (value == this.GeneralQueryMsgsTx) return;
                this.generalQueryMsgsTx = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GeneralQueryMsgsTx"));
            }
        }
        /// <summary>
        /// Packed at byte offset 20.
        /// </summary>
        public UInt32 GroupSpecificQueryMsgsRxKnownGroup
        {
            get { return this.groupSpecificQueryMsgsRxKnownGroup; }
            set
            {
                if (value == this.GroupSpecificQueryMsgsRxKnownGroup) return;
                this.groupSpecificQueryMsgsRxKnownGroup = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GroupSpecificQueryMsgsRxKnownGroup"));
            }
        }
        /// <summary>
        /// Packed at byte offset 24.
        /// </summary>
        public UInt32 GroupSpecificQueryMsgsRxUnknownGroup
        {
            get { return this.groupSpecificQueryMsgsRxUnknownGroup; }
            set
            {
                if (value == this.GroupSpecificQueryMsgsRxUnknownGroup) return;
                this.groupSpecificQueryMsgsRxUnknownGroup = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GroupSpecificQueryMsgsRxUnknownGroup"));
            }
        }
        /// <summary>
        /// Packed at byte offset 28.
        /// </summary>
        public UInt32 GroupSpecificQueryMsgsTx
        {
            get { return this.groupSpecificQueryMsgsTx; }
            set
            {
                if (value == this.GroupSpecificQueryMsgsTx) return;
                this.groupSpecificQueryMsgsTx = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GroupSpecificQueryMsgsTx"));
            }
        }
        /// <summary>
        /// Packed at byte offset 32.
        /// </summary>
        public UInt32 JoinRefusedBecauseProvisionedToReject
        {
            get { return this.joinRefusedBecauseProvisionedToReject; }
            set
            {
                if (value == this.JoinRefusedBecauseProvisionedToReject) return;
                this.joinRefusedBecauseProvisionedToReject = value;
                OnPropertyChanged(new PropertyChangedEventArgs("JoinRefusedBecauseProvisionedToReject"));
            }
        }
        /// <summary>
        /// Packed at byte offset 36.
        /// </summary>
        public UInt32 JoinRefusedCouldNotMapPonVidToNetVid
        {
            get { return this.joinRefusedCouldNotMapPonVidToNetVid; }
            set
            {
                if (value == this.JoinRefusedCouldNotMapPonVidToNetVid) return;
                this.joinRefusedCouldNotMapPonVidToNetVid = value;
                OnPropertyChanged(new PropertyChangedEventArgs("JoinRefusedCouldNotMapPonVidToNetVid"));
            }
        }
        /// <summary>
        /// Packed at byte offset 40.
        /// </summary>
        public UInt32 JoinRefusedFifoAllocationFailedForcedFifo
        {
            get { return this.joinRefusedFifoAllocationFailedForcedFifo; }
            set
            {
                if (value == this.JoinRefusedFifoAllocationFailedForcedFifo) return;
                this.joinRefusedFifoAllocationFailedForcedFifo = value;
                OnPropertyChanged(new PropertyChangedEventArgs("JoinRefusedFifoAllocationFailedForcedFifo"));
            }
        }
        /// <summary>
        /// Packed at byte offset 44.
        /// </summary>
        public UInt32 JoinRefusedFifoAllocationFailedPickedFifo
        {
            get { return this.joinRefusedFifoAllocationFailedPickedFifo; }
            set
            {
                if (value == this.JoinRefusedFifoAllocationFailedPickedFifo) return;
                this.joinRefusedFifoAllocationFailedPickedFifo = value;
                OnPropertyChanged(new PropertyChangedEventArgs("JoinRefusedFifoAllocationFailedPickedFifo"));
            }
        }
        /// <summary>
        /// Packed at byte offset 48. This is the last word before the per-VID list entries, which
        /// begin at offset 52.
        /// </summary>
        public UInt32 JoinRefusedMaxIgmpBwExceeded
        {
            get { return this.joinRefusedMaxIgmpBwExceeded; }
            set
            {
                if (value == this.JoinRefusedMaxIgmpBwExceeded) return;
                this.joinRefusedMaxIgmpBwExceeded = value;
                OnPropertyChanged(new PropertyChangedEventArgs("JoinRefusedMaxIgmpBwExceeded"));
            }      
        }
        /// <summary>
        /// The getter hands out the stored list itself. Callers can change entries in place through
        /// it, but the setter does not run then and no PropertyChanged is raised for this name.
        /// </summary>
        public BoundedList<UInt32> JoinRefusedPerVidMaxExceeded
        {
            get { return this.joinRefusedPerVidMaxExceeded; }
            set
            {
                // Reassigning the list already held returns here, before any check or event.
                if (value == this.JoinRefusedPerVidMaxExceeded) return;
                // Null is refused because Pack, Unpack, Equals and Clone all dereference the list
                // unconditionally.
                if (value == null) throw new System.ArgumentNullException();
                // A replacement whose MinimumEntries or MaximumEntries differs from the current
                // list's throws, even if its entries would fit. The bounds chosen in the
                // constructor therefore stay fixed for the life of the instance.
                if (value.MinimumEntries != this.joinRefusedPerVidMaxExceeded.MinimumEntries ||
                    value.MaximumEntries != this.joinRefusedPerVidMaxExceeded.MaximumEntries)
                {
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                // Stores the caller's list without copying it, so later changes made through the
                // caller's reference show up here as well.
                this.joinRefusedPerVidMaxExceeded = value;
                OnPropertyChanged(new PropertyChangedEventArgs("JoinRefusedPerVidMaxExceeded"));
            }         
          
        }
        /// <summary>
        /// First word after the list entries; with 8 entries in the list it sits at byte offset 84.
        /// </summary>
        public UInt32 JoinRefusedTooManyGroups
        {
            get { return this.joinRefusedTooManyGroups; }
            set
            {
                if (value == this.JoinRefusedTooManyGroups) return;
                this.joinRefusedTooManyGroups = value;
                OnPropertyChanged(new PropertyChangedEventArgs("JoinRefusedTooManyGroups"));
            }         
          
        }
        /// <summary>
        /// Second word after the list, offset 88 when the list holds 8 entries.
        /// </summary>
        public UInt32 InstancesDosProtectionApplied
        {
            get { return this.instancesDosProtectionApplied; }
            set
            {
                if (value == this.InstancesDosProtectionApplied) return;
                this.instancesDosProtectionApplied = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InstancesDosProtectionApplied"));
            }         
          
        }
        /// <summary>
        /// Third word after the list, offset 92 with an 8-entry list.
        /// </summary>
        public UInt32 InvalidMsgs
        {
            get { return this.invalidMsgs; }
            set
            {
                if (value == this.InvalidMsgs) return;
                this.invalidMsgs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InvalidMsgs"));
            }         
        }
        /// <summary>
        /// Fourth word after the list, offset 96 with an 8-entry list.
        /// </summary>
        public UInt32 JoinDuringLmqSequence
        {
            get { return this.joinDuringLmqSequence; }
            set
            {
                if (value == this.JoinDuringLmqSequence) return;
                this.joinDuringLmqSequence = value;
                OnPropertyChanged(new PropertyChangedEventArgs("JoinDuringLmqSequence"));
            }         
          
        }
        /// <summary>
        /// Offset 100 with an 8-entry list.
        /// </summary>
        public UInt32 JoinForGroupAlreadyJoined
        {
            get { return this.joinForGroupAlreadyJoined; }
            set
            {
                if (value == this.JoinForGroupAlreadyJoined) return;
                this.joinForGroupAlreadyJoined = value;
                OnPropertyChanged(new PropertyChangedEventArgs("JoinForGroupAlreadyJoined"));
            }         
          
        }
        /// <summary>
        /// Offset 104 with an 8-entry list.
        /// </summary>
        public UInt32 JoinForGroupNotAlreadyJoined
        {
            get { return this.joinForGroupNotAlreadyJoined; }
            set
            {
                if (value == this.JoinForGroupNotAlreadyJoined) return;
                this.joinForGroupNotAlreadyJoined = value;
                OnPropertyChanged(new PropertyChangedEventArgs("JoinForGroupNotAlreadyJoined"));
            }         
          
        }
        /// <summary>
        /// Offset 108 with an 8-entry list.
        /// </summary>
        public UInt32 LeavesForKnownGroupRx
        {
            get { return this.leavesForKnownGroupRx; }
            set
            {
                if (value == this.LeavesForKnownGroupRx) return;
                this.leavesForKnownGroupRx = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LeavesForKnownGroupRx"));
            }         
          
        }
        /// <summary>
        /// Offset 112 with an 8-entry list.
        /// </summary>
        public UInt32 LeavesForUnknownGroupRx
        {
            get { return this.leavesForUnknownGroupRx; }
            set
            {
                if (value == this.LeavesForUnknownGroupRx) return;
                this.leavesForUnknownGroupRx = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LeavesForUnknownGroupRx"));
            }         
        }
        /// <summary>
        /// Offset 116 with an 8-entry list.
        /// </summary>
        public UInt32 LeavesWhileInLmqCycle
        {
            get { return this.leavesWhileInLmqCycle; }
            set
            {
                if (value == this.LeavesWhileInLmqCycle) return;
                this.leavesWhileInLmqCycle = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LeavesWhileInLmqCycle"));
            }         
        }
        /// <summary>
        /// Offset 120 with an 8-entry list.
        /// </summary>
        public UInt32 LeaveTxBecauseGeneralTimerExpired
        {
            get { return this.leaveTxBecauseGeneralTimerExpired; }
            set
            {
                if (value == this.LeaveTxBecauseGeneralTimerExpired) return;
                this.leaveTxBecauseGeneralTimerExpired = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LeaveTxBecauseGeneralTimerExpired"));
            }         
        }
        /// <summary>
        /// Offset 124 with an 8-entry list.
        /// </summary>
        public UInt32 LeaveTxBecauseLastMemQueryCtrExpired
        {
            get { return this.leaveTxBecauseLastMemQueryCtrExpired; }
            set
            {
                if (value == this.LeaveTxBecauseLastMemQueryCtrExpired) return;
                this.leaveTxBecauseLastMemQueryCtrExpired = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LeaveTxBecauseLastMemQueryCtrExpired"));
            }         
        }
        /// <summary>
        /// Offset 128 with an 8-entry list.
        /// </summary>
        public UInt32 LeaveTxBecauseProxyGoingDown
        {
            get { return this.leaveTxBecauseProxyGoingDown; }
            set
            {
                if (value == this.LeaveTxBecauseProxyGoingDown) return;
                this.leaveTxBecauseProxyGoingDown = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LeaveTxBecauseProxyGoingDown"));
            }         
        }
        /// <summary>
        /// Offset 132 with an 8-entry list.
        /// </summary>
        public UInt32 MsgAllocFailures
        {
            get { return this.msgAllocFailures; }
            set
            {
                if (value == this.MsgAllocFailures) return;
                this.msgAllocFailures = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MsgAllocFailures"));
            }         
          
        }
        /// <summary>
        /// Offset 136 with an 8-entry list.
        /// </summary>
        public UInt32 MsgSendFailures
        {
            get { return this.msgSendFailures; }
            set
            {
                if (value == this.MsgSendFailures) return;
                this.msgSendFailures = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MsgSendFailures"));
            }         
        }
        /// <summary>
        /// Offset 140 with an 8-entry list.
        /// </summary>
        public UInt32 ReportMsgsTx
        {
            get { return this.reportMsgsTx; }
            set
            {
                if (value == this.ReportMsgsTx) return;
                this.reportMsgsTx = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReportMsgsTx"));
            }         
        }
        /// <summary>
        /// Offset 144 with an 8-entry list.
        /// </summary>
        public UInt32 ReportsInResponseToGeneralQueryTx
        {
            get { return this.reportsInResponseToGeneralQueryTx; }
            set
            {
                if (value == this.ReportsInResponseToGeneralQueryTx) return;
                this.reportsInResponseToGeneralQueryTx = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReportsInResponseToGeneralQueryTx"));
            }         
          
        }
        /// <summary>
        /// Offset 148 with an 8-entry list.
        /// </summary>
        public UInt32 ReportsInResponseToGroupSpecificQueryTx
        {
            get { return this.reportsInResponseToGroupSpecificQueryTx; }
            set
            {
                if (value == this.ReportsInResponseToGroupSpecificQueryTx) return;
                this.reportsInResponseToGroupSpecificQueryTx = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReportsInResponseToGroupSpecificQueryTx"));
            }         
          
        }
        /// <summary>
        /// Offset 152 with an 8-entry list.
        /// </summary>
        public UInt32 TimerCreateFailures
        {
            get { return this.timerCreateFailures; }
            set
            {
                if (value == this.TimerCreateFailures) return;
                this.timerCreateFailures = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TimerCreateFailures"));
            }         
          
        }
        /// <summary>
        /// Offset 156 with an 8-entry list.
        /// </summary>
        public UInt32 UnknownMsgs
        {
            get { return this.unknownMsgs; }
            set
            {
                if (value == this.UnknownMsgs) return;
                this.unknownMsgs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UnknownMsgs"));
            }         
        }
        /// <summary>
        /// Offset 160 with an 8-entry list.
        /// </summary>
        public UInt32 JoinFailedNoSearchTableRoom
        {
            get { return this.joinFailedNoSearchTableRoom; }
            set
            {
                if (value == this.JoinFailedNoSearchTableRoom) return;
                this.joinFailedNoSearchTableRoom = value;
                OnPropertyChanged(new PropertyChangedEventArgs("JoinFailedNoSearchTableRoom"));
            }         
        }
        /// <summary>
        /// Offset 164 with an 8-entry list.
        /// </summary>
        public UInt32 JoinRefusedBecauseNotIpMcAddress
        {
            get { return this.joinRefusedBecauseNotIpMcAddress; }
            set
            {
                if (value == this.JoinRefusedBecauseNotIpMcAddress) return;
                this.joinRefusedBecauseNotIpMcAddress = value;
                OnPropertyChanged(new PropertyChangedEventArgs("JoinRefusedBecauseNotIpMcAddress"));
            }         
        }
        /// <summary>
        /// Offset 168 with an 8-entry list.
        /// </summary>
        public UInt32 JoinIgnoredBecauseInAlwaysForwardRange
        {
            get { return this.joinIgnoredBecauseInAlwaysForwardRange; }
            set
            {
                if (value == this.JoinIgnoredBecauseInAlwaysForwardRange) return;
                this.joinIgnoredBecauseInAlwaysForwardRange = value;
                OnPropertyChanged(new PropertyChangedEventArgs("JoinIgnoredBecauseInAlwaysForwardRange"));
            }         
        }
        /// <summary>
        /// Offset 172 with an 8-entry list.
        /// </summary>
        public UInt32 BadIgmpCsum
        {
            get { return this.badIgmpCsum; }
            set
            {
                if (value == this.BadIgmpCsum) return;
                this.badIgmpCsum = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BadIgmpCsum"));
            }         
        }
        /// <summary>
        /// Final word of the layout. With an 8-entry list it sits at offset 176, making the packed
        /// form 180 bytes.
        /// </summary>
        public UInt32 BadIpCsum
        {
            get { return this.badIpCsum; }
            set
            {
                if (value == this.BadIpCsum) return;
                this.badIpCsum = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BadIpCsum"));
            }         
        }

        /// <summary>
        /// Only replaces the stored reference and sends nothing. The next TryGet or Get uses the
        /// new connection, while the counters keep their last values until then.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        /// <summary>
        /// Runs TryGet, so on success the properties are refreshed exactly as there. It then passes
        /// the result to ThrowErrorExceptions instead of returning it. On failure the properties
        /// keep their previous values.
        /// </summary>
        public void Get()
        {
            GetIgmpStatisticsRequest.SendResult res = TryGet();
            res.ThrowErrorExceptions();
        }

        /// <summary>
        /// Performs one round trip and returns the raw result so the caller can inspect IsSuccess.
        /// Properties change only when the send succeeds.
        /// </summary>
        public GetIgmpStatisticsRequest.SendResult TryGet()
        {
            // A fresh request on every call, so nothing from an earlier request carries over
            // except the Flags copied next.
            GetIgmpStatisticsRequest req = new GetIgmpStatisticsRequest();
            // The current Flags go out with the request, so callers set Flags before calling. A
            // successful reply overwrites it a few lines below.
            req.Flags = Flags;

            // Sends on whatever connection is stored at this moment, which is null if none was
            // ever given.
            GetIgmpStatisticsRequest.SendResult res = req.TrySend(olt);
            // On failure none of the assignments below run and Response is never read, leaving
            // every property at its earlier value.
            if (res.IsSuccess)
            {
                // Each assignment goes through a setter. A listener sees one PropertyChanged per
                // value that differs from the previous poll, and none for counters that held
                // still.
                Flags = res.Response.Flags;
                IntervalsIgmpDosProtectionEnabled = res.Response.IntervalsIgmpDosProtectionEnabled;
                DiscardMsgs = res.Response.DiscardMsgs;
                GeneralQueryMsgsRx = res.Response.GeneralQueryMsgsRx;
                GeneralQueryMsgsTx = res.Response.GeneralQueryMsgsTx;
                GroupSpecificQueryMsgsRxKnownGroup = res.Response.GroupSpecificQueryMsgsRxKnownGroup;
                GroupSpecificQueryMsgsRxUnknownGroup = res.Response.GroupSpecificQueryMsgsRxUnknownGroup;
                GroupSpecificQueryMsgsTx = res.Response.GroupSpecificQueryMsgsTx;
                JoinRefusedBecauseProvisionedToReject = res.Response.JoinRefusedBecauseProvisionedToReject;
                JoinRefusedCouldNotMapPonVidToNetVid = res.Response.JoinRefusedCouldNotMapPonVidToNetVid;
                JoinRefusedFifoAllocationFailedForcedFifo = res.Response.JoinRefusedFifoAllocationFailedForcedFifo;
                JoinRefusedFifoAllocationFailedPickedFifo = res.Response.JoinRefusedFifoAllocationFailedPickedFifo;
                JoinRefusedMaxIgmpBwExceeded = res.Response.JoinRefusedMaxIgmpBwExceeded;
                // Takes the response's list as returned. The setter throws ArgumentException if
                // its bounds differ from this instance's list. That would leave every counter
                // after this line unassigned while those above are already updated, and the
                // exception propagates out of TryGet.
                JoinRefusedPerVidMaxExceeded = res.Response.JoinRefusedPerVidMaxExceeded;
                JoinRefusedTooManyGroups = res.Response.JoinRefusedTooManyGroups;
                InstancesDosProtectionApplied = res.Response.InstancesDosProtectionApplied;
                InvalidMsgs = res.Response.InvalidMsgs;
                JoinDuringLmqSequence = res.Response.JoinDuringLmqSequence;
                JoinForGroupAlreadyJoined = res.Response.JoinForGroupAlreadyJoined;
                JoinForGroupNotAlreadyJoined = res.Response.JoinForGroupNotAlreadyJoined;
                LeavesForKnownGroupRx = res.Response.LeavesForKnownGroupRx;
                LeavesForUnknownGroupRx = res.Response.LeavesForUnknownGroupRx;
                LeavesWhileInLmqCycle = res.Response.LeavesWhileInLmqCycle;
                LeaveTxBecauseGeneralTimerExpired = res.Response.LeaveTxBecauseGeneralTimerExpired;
                LeaveTxBecauseLastMemQueryCtrExpired = res.Response.LeaveTxBecauseLastMemQueryCtrExpired;
                LeaveTxBecauseProxyGoingDown = res.Response.LeaveTxBecauseProxyGoingDown;
                MsgAllocFailures = res.Response.MsgAllocFailures;
                MsgSendFailures = res.Response.MsgSendFailures;
                ReportMsgsTx = res.Response.ReportMsgsTx;
                ReportsInResponseToGeneralQueryTx = res.Response.ReportsInResponseToGeneralQueryTx;
                ReportsInResponseToGroupSpecificQueryTx = res.Response.ReportsInResponseToGroupSpecificQueryTx;
                TimerCreateFailures = res.Response.TimerCreateFailures;
                UnknownMsgs = res.Response.UnknownMsgs;
                JoinFailedNoSearchTableRoom = res.Response.JoinFailedNoSearchTableRoom;
                JoinRefusedBecauseNotIpMcAddress = res.Response.JoinRefusedBecauseNotIpMcAddress;
                JoinIgnoredBecauseInAlwaysForwardRange = res.Response.JoinIgnoredBecauseInAlwaysForwardRange;
                BadIgmpCsum = res.Response.BadIgmpCsum;
                BadIpCsum = res.Response.BadIpCsum;
            }
            // Returned on both paths; Get relies on receiving it to raise errors.
            return res;
        }

        /// <summary>
        /// Builds a new instance on the same connection and copies every value through the property
        /// setters. The list goes through its own Clone rather than being assigned directly, and
        /// the setter accepts the result only if it keeps this list's MinimumEntries and
        /// MaximumEntries.
        /// </summary>
        public GetIgmpStatisticsUtil Clone()
        {
            // The new instance's constructor builds its own list, which the cloned list then
            // replaces. The olt reference is passed as-is, so both instances use the same
            // connection object.
            GetIgmpStatisticsUtil c = new GetIgmpStatisticsUtil(this.olt)
            {
                Flags = this.Flags,
                IntervalsIgmpDosProtectionEnabled = this.IntervalsIgmpDosProtectionEnabled,
                DiscardMsgs = this.DiscardMsgs,
                GeneralQueryMsgsRx = this.GeneralQueryMsgsRx,
                GeneralQueryMsgsTx = this.GeneralQueryMsgsTx,
                GroupSpecificQueryMsgsRxKnownGroup = this.GroupSpecificQueryMsgsRxKnownGroup,
                GroupSpecificQueryMsgsRxUnknownGroup = this.GroupSpecificQueryMsgsRxUnknownGroup,
                GroupSpecificQueryMsgsTx = this.GroupSpecificQueryMsgsTx,
                JoinRefusedBecauseProvisionedToReject = this.JoinRefusedBecauseProvisionedToReject,
                JoinRefusedCouldNotMapPonVidToNetVid = this.JoinRefusedCouldNotMapPonVidToNetVid,
                JoinRefusedFifoAllocationFailedForcedFifo = this.JoinRefusedFifoAllocationFailedForcedFifo,
                JoinRefusedFifoAllocationFailedPickedFifo = this.JoinRefusedFifoAllocationFailedPickedFifo,
                JoinRefusedMaxIgmpBwExceeded = this.JoinRefusedMaxIgmpBwExceeded,
                JoinRefusedPerVidMaxExceeded = this.JoinRefusedPerVidMaxExceeded.Clone(),
                JoinRefusedTooManyGroups = this.JoinRefusedTooManyGroups,
                InstancesDosProtectionApplied = this.InstancesDosProtectionApplied,
                InvalidMsgs = this.InvalidMsgs,
                JoinDuringLmqSequence = this.JoinDuringLmqSequence,
                JoinForGroupAlreadyJoined = this.JoinForGroupAlreadyJoined,
                JoinForGroupNotAlreadyJoined = this.JoinForGroupNotAlreadyJoined,
                LeavesForKnownGroupRx = this.LeavesForKnownGroupRx,
                LeavesForUnknownGroupRx = this.LeavesForUnknownGroupRx,
                LeavesWhileInLmqCycle = this.LeavesWhileInLmqCycle,
                LeaveTxBecauseGeneralTimerExpired = this.LeaveTxBecauseGeneralTimerExpired,
                LeaveTxBecauseLastMemQueryCtrExpired = this.LeaveTxBecauseLastMemQueryCtrExpired,
                LeaveTxBecauseProxyGoingDown = this.LeaveTxBecauseProxyGoingDown,
                MsgAllocFailures = this.MsgAllocFailures,
                MsgSendFailures = this.MsgSendFailures,
                ReportMsgsTx = this.ReportMsgsTx,
                ReportsInResponseToGeneralQueryTx = this.ReportsInResponseToGeneralQueryTx,
                ReportsInResponseToGroupSpecificQueryTx = this.ReportsInResponseToGroupSpecificQueryTx,
                TimerCreateFailures = this.TimerCreateFailures,
                UnknownMsgs = this.UnknownMsgs,
                JoinFailedNoSearchTableRoom = this.JoinFailedNoSearchTableRoom,
                JoinRefusedBecauseNotIpMcAddress = this.JoinRefusedBecauseNotIpMcAddress,
                JoinIgnoredBecauseInAlwaysForwardRange = this.JoinIgnoredBecauseInAlwaysForwardRange,
                BadIgmpCsum = this.BadIgmpCsum,
                BadIpCsum = this.BadIpCsum,
            };
            return c;
        }
        /// <summary>
        /// Explicit ICloneable implementation that forwards to the typed Clone, so both paths
        /// produce the same copy.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Compares Flags, every counter and the list. olt is not compared, so snapshots taken over
        /// different connections with equal values count as equal.
        /// </summary>
        public bool Equals(GetIgmpStatisticsUtil other)
        {
            // A null argument gives false rather than throwing.
            if (other == null) return false;
            // The list is compared through EntriesEqual and the scalar values through their own
            // Equals. The && chain stops at the first differing value.
            return this.Flags.Equals(other.Flags) &&
                this.IntervalsIgmpDosProtectionEnabled.Equals(other.IntervalsIgmpDosProtectionEnabled) &&
                this.DiscardMsgs.Equals(other.DiscardMsgs) &&
                this.GeneralQueryMsgsRx.Equals(other.GeneralQueryMsgsRx) &&
                this.GeneralQueryMsgsTx.Equals(other.GeneralQueryMsgsTx) &&
                this.GroupSpecificQueryMsgsRxKnownGroup.Equals(other.GroupSpecificQueryMsgsRxKnownGroup) &&
                this.GroupSpecificQueryMsgsRxUnknownGroup.Equals(other.GroupSpecificQueryMsgsRxUnknownGroup) &&
                this.GroupSpecificQueryMsgsTx.Equals(other.GroupSpecificQueryMsgsTx) &&
                this.JoinRefusedBecauseProvisionedToReject.Equals(other.JoinRefusedBecauseProvisionedToReject) &&
                this.JoinRefusedCouldNotMapPonVidToNetVid.Equals(other.JoinRefusedCouldNotMapPonVidToNetVid) &&
                this.JoinRefusedFifoAllocationFailedForcedFifo.Equals(other.JoinRefusedFifoAllocationFailedForcedFifo) &&
                this.JoinRefusedFifoAllocationFailedPickedFifo.Equals(other.JoinRefusedFifoAllocationFailedPickedFifo) &&
                this.JoinRefusedMaxIgmpBwExceeded.Equals(other.JoinRefusedMaxIgmpBwExceeded) &&
                this.JoinRefusedPerVidMaxExceeded.EntriesEqual(other.JoinRefusedPerVidMaxExceeded) &&
                this.JoinRefusedTooManyGroups.Equals(other.JoinRefusedTooManyGroups) &&
                this.InstancesDosProtectionApplied.Equals(other.InstancesDosProtectionApplied) &&
                this.InvalidMsgs.Equals(other.InvalidMsgs) &&
                this.JoinDuringLmqSequence.Equals(other.JoinDuringLmqSequence) &&
                this.JoinForGroupAlreadyJoined.Equals(other.JoinForGroupAlreadyJoined) &&
                this.JoinForGroupNotAlreadyJoined.Equals(other.JoinForGroupNotAlreadyJoined) &&
                this.LeavesForKnownGroupRx.Equals(other.LeavesForKnownGroupRx) &&
                this.LeavesForUnknownGroupRx.Equals(other.LeavesForUnknownGroupRx) &&
                this.LeavesWhileInLmqCycle.Equals(other.LeavesWhileInLmqCycle) &&
                this.LeaveTxBecauseGeneralTimerExpired.Equals(other.LeaveTxBecauseGeneralTimerExpired) &&
                this.LeaveTxBecauseLastMemQueryCtrExpired.Equals(other.LeaveTxBecauseLastMemQueryCtrExpired) &&
                this.LeaveTxBecauseProxyGoingDown.Equals(other.LeaveTxBecauseProxyGoingDown) &&
                this.MsgAllocFailures.Equals(other.MsgAllocFailures) &&
                this.MsgSendFailures.Equals(other.MsgSendFailures) &&
                this.ReportMsgsTx.Equals(other.ReportMsgsTx) &&
                this.ReportsInResponseToGeneralQueryTx.Equals(other.ReportsInResponseToGeneralQueryTx) &&
                this.ReportsInResponseToGroupSpecificQueryTx.Equals(other.ReportsInResponseToGroupSpecificQueryTx) &&
                this.TimerCreateFailures.Equals(other.TimerCreateFailures) &&
                this.UnknownMsgs.Equals(other.UnknownMsgs) &&
                this.JoinFailedNoSearchTableRoom.Equals(other.JoinFailedNoSearchTableRoom) &&
                this.JoinRefusedBecauseNotIpMcAddress.Equals(other.JoinRefusedBecauseNotIpMcAddress) &&
                this.JoinIgnoredBecauseInAlwaysForwardRange.Equals(other.JoinIgnoredBecauseInAlwaysForwardRange) &&
                this.BadIgmpCsum.Equals(other.BadIgmpCsum) &&
                this.BadIpCsum.Equals(other.BadIpCsum);
        }

        
        /// <summary>
        /// Writes Flags cast to UInt32 and then each counter, all as 4-byte little-endian unsigned
        /// integers, with list entries inline and no count or separators. For example, with 8 list
        /// entries the output is 37 scalar words plus 8 entry words, 180 bytes. The order here is
        /// the wire layout and must match Unpack step for step.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // The cast makes the enum take exactly 4 bytes through the uint overload, matching the
            // ReadUInt32 that Unpack uses for it.
            writer.Write((UInt32)this.Flags);
            writer.Write(this.IntervalsIgmpDosProtectionEnabled);
            writer.Write(this.DiscardMsgs);
            writer.Write(this.GeneralQueryMsgsRx);
            writer.Write(this.GeneralQueryMsgsTx);
            writer.Write(this.GroupSpecificQueryMsgsRxKnownGroup);
            writer.Write(this.GroupSpecificQueryMsgsRxUnknownGroup);
            writer.Write(this.GroupSpecificQueryMsgsTx);
            writer.Write(this.JoinRefusedBecauseProvisionedToReject);
            writer.Write(this.JoinRefusedCouldNotMapPonVidToNetVid);
            writer.Write(this.JoinRefusedFifoAllocationFailedForcedFifo);
            writer.Write(this.JoinRefusedFifoAllocationFailedPickedFifo);
            writer.Write(this.JoinRefusedMaxIgmpBwExceeded);
            // Writes Count entries with no length in front, so the reader must already know the
            // count. Unpack takes it from its own list.
            for (int i = 0; i < this.JoinRefusedPerVidMaxExceeded.Count; i++)
            {
                writer.Write(this.JoinRefusedPerVidMaxExceeded[i]);
            }
            // Scalar counters resume right after the last list entry.
            writer.Write(this.JoinRefusedTooManyGroups);
            writer.Write(this.InstancesDosProtectionApplied);
            writer.Write(this.InvalidMsgs);
            writer.Write(this.JoinDuringLmqSequence);
            writer.Write(this.JoinForGroupAlreadyJoined);
            writer.Write(this.JoinForGroupNotAlreadyJoined);
            writer.Write(this.LeavesForKnownGroupRx);
            writer.Write(this.LeavesForUnknownGroupRx);
            writer.Write(this.LeavesWhileInLmqCycle);
            writer.Write(this.LeaveTxBecauseGeneralTimerExpired);
            writer.Write(this.LeaveTxBecauseLastMemQueryCtrExpired);
            writer.Write(this.LeaveTxBecauseProxyGoingDown);
            writer.Write(this.MsgAllocFailures);
            writer.Write(this.MsgSendFailures);
            writer.Write(this.ReportMsgsTx);
            writer.Write(this.ReportsInResponseToGeneralQueryTx);
            writer.Write(this.ReportsInResponseToGroupSpecificQueryTx);
            writer.Write(this.TimerCreateFailures);
            writer.Write(this.UnknownMsgs);
            writer.Write(this.JoinFailedNoSearchTableRoom);
            writer.Write(this.JoinRefusedBecauseNotIpMcAddress);
            writer.Write(this.JoinIgnoredBecauseInAlwaysForwardRange);
            writer.Write(this.BadIgmpCsum);
            // Last word written; Unpack must finish on the same counter.
            writer.Write(this.BadIpCsum);
        }
        
        /// <summary>
        /// Reads fields in the order Pack writes them, each as a UInt32 assigned through its
        /// property setter, so changed values raise PropertyChanged as they arrive. Any failure
        /// throws MessageUnpackException named after the field being read and drops the original
        /// exception. Fields read before the failure keep their new values, so a short buffer
        /// leaves the instance partly updated.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // The raw word is cast to the enum without a range check, so bit patterns outside
                // the declared flags are kept as they are.
                this.Flags = (IgmpStatsFlags)reader.ReadUInt32();
            }
            catch (Exception)
            {
                // Catches every exception type, for example the end-of-stream error BinaryReader
                // raises when fewer than 4 bytes remain, and reports only the field name.
                throw new MessageUnpackException("Flags");
            }
            try
            {
                this.IntervalsIgmpDosProtectionEnabled = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("IntervalsIgmpDosProtectionEnabled");
            }
            try
            {
                this.DiscardMsgs = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DiscardMsgs");
            }
            try
            {
                this.GeneralQueryMsgsRx = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("GeneralQueryMsgsRx");
            }
            try
            {
                this.GeneralQueryMsgsTx = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("GeneralQueryMsgsTx");
            }
            try
            {
                this.GroupSpecificQueryMsgsRxKnownGroup = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("GroupSpecificQueryMsgsRxKnownGroup");
            }
            try
            {
                this.GroupSpecificQueryMsgsRxUnknownGroup = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("GroupSpecificQueryMsgsRxUnknownGroup");
            }
            try
            {
                this.GroupSpecificQueryMsgsTx = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("GroupSpecificQueryMsgsTx");
            }
            try
            {
                this.JoinRefusedBecauseProvisionedToReject = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("JoinRefusedBecauseProvisionedToReject");
            }
            try
            {
                this.JoinRefusedCouldNotMapPonVidToNetVid = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("JoinRefusedCouldNotMapPonVidToNetVid");
            }
            try
            {
                this.JoinRefusedFifoAllocationFailedForcedFifo = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("JoinRefusedFifoAllocationFailedForcedFifo");
            }
            try
            {
                this.JoinRefusedFifoAllocationFailedPickedFifo = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("JoinRefusedFifoAllocationFailedPickedFifo");
            }
            try
            {
                this.JoinRefusedMaxIgmpBwExceeded = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("JoinRefusedMaxIgmpBwExceeded");
            }            
            // The list is filled in place through its indexer rather than replaced. The number of
            // words consumed equals the list's current Count, and the setter, with its bounds
            // check and PropertyChanged, is not involved.
            try
            {
                for (int i = 0; i < this.JoinRefusedPerVidMaxExceeded.Count; i++)
                {
                    // A failure partway through leaves earlier entries overwritten and later ones
                    // at their old values. The exception names only the list, not the entry index.
                    this.JoinRefusedPerVidMaxExceeded[i] = reader.ReadUInt32();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("JoinRefusedPerVidMaxExceeded");
            }
            try
            {
                // Reading resumes on the word after the last list entry. If Count differs from
                // what the sender packed, this field and every later one are misaligned.
                this.JoinRefusedTooManyGroups = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("JoinRefusedTooManyGroups");
            }
            try
            {
                this.InstancesDosProtectionApplied = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("InstancesDosProtectionApplied");
            }
            try
            {
                this.InvalidMsgs = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("InvalidMsgs");
            }
            try
            {
                this.JoinDuringLmqSequence = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("JoinDuringLmqSequence");
            }
            try
            {
                this.JoinForGroupAlreadyJoined = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("JoinForGroupAlreadyJoined");
            }
            try
            {
                this.JoinForGroupNotAlreadyJoined = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("JoinForGroupNotAlreadyJoined");
            }
            try
            {
                this.LeavesForKnownGroupRx = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LeavesForKnownGroupRx");
            }
            try
            {
                this.LeavesForUnknownGroupRx = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LeavesForUnknownGroupRx");
            }
            try
            {
                this.LeavesWhileInLmqCycle = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LeavesWhileInLmqCycle");
            }
            try
            {
                this.LeaveTxBecauseGeneralTimerExpired = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LeaveTxBecauseGeneralTimerExpired");
            }
            try
            {
                this.LeaveTxBecauseLastMemQueryCtrExpired = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LeaveTxBecauseLastMemQueryCtrExpired");
            }
            try
            {
                this.LeaveTxBecauseProxyGoingDown = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LeaveTxBecauseProxyGoingDown");
            }
            try
            {
                // These counters sit at the same relative positions Pack writes them. Inserting a
                // read here without a matching write in Pack shifts every field that follows.
                this.MsgAllocFailures = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MsgAllocFailures");
            }
            try
            {
                this.MsgSendFailures = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MsgSendFailures");
            }
            try
            {
                this.ReportMsgsTx = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ReportMsgsTx");
            }
            try
            {
                this.ReportsInResponseToGeneralQueryTx = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ReportsInResponseToGeneralQueryTx");
            }
            try
            {
                this.ReportsInResponseToGroupSpecificQueryTx = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ReportsInResponseToGroupSpecificQueryTx");
            }
            try
            {
                this.TimerCreateFailures = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TimerCreateFailures");
            }
            try
            {
                this.UnknownMsgs = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("UnknownMsgs");
            }
            try
            {
                this.JoinFailedNoSearchTableRoom = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("JoinFailedNoSearchTableRoom");
            }
            try
            {
                this.JoinRefusedBecauseNotIpMcAddress = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("JoinRefusedBecauseNotIpMcAddress");
            }
            try
            {
                this.JoinIgnoredBecauseInAlwaysForwardRange = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("JoinIgnoredBecauseInAlwaysForwardRange");
            }
            try
            {
                this.BadIgmpCsum = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("BadIgmpCsum");
            }
            try
            {
                // Last word consumed; any bytes left in the stream after it are not read.
                this.BadIpCsum = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("BadIpCsum");
            }      
        }
    }
}
