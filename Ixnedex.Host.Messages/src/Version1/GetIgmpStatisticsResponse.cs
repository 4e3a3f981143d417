using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Response to a <see cref="GetIgmpStatisticsRequest"/>, containing the configured values and a variety of counters of interest.
	/// </summary>
	public class GetIgmpStatisticsResponse
		: PackableNotifyBase
		, IMessageResponse
		, ICloneable
		, IEquatable<GetIgmpStatisticsResponse>
	{
		IgmpStatsFlags flags;
		UInt32 intervalsIgmpDosProtectionEnabled;
		UInt32 discardMsgs;
		UInt32 generalQueryMsgsRx;
		UInt32 generalQueryMsgsTx;
		UInt32 groupSpecificQueryMsgsRxKnownGroup;
		UInt32 groupSpecificQueryMsgsRxUnknownGroup;
		UInt32 groupSpecificQueryMsgsTx;
		UInt32 joinRefusedBecauseProvisionedToReject;
		UInt32 joinRefusedCouldNotMapPonVidToNetVid;
		UInt32 joinRefusedFifoAllocationFailedForcedFifo;
		UInt32 joinRefusedFifoAllocationFailedPickedFifo;
		UInt32 joinRefusedMaxIgmpBwExceeded;
		BoundedList<UInt32> joinRefusedPerVidMaxExceeded;
		UInt32 joinRefusedTooManyGroups;
		UInt32 instancesDosProtectionApplied;
		UInt32 invalidMsgs;
		UInt32 joinDuringLmqSequence;
		UInt32 joinForGroupAlreadyJoined;
		UInt32 joinForGroupNotAlreadyJoined;
		UInt32 leavesForKnownGroupRx;
		UInt32 leavesForUnknownGroupRx;
		UInt32 leavesWhileInLmqCycle;
		UInt32 leaveTxBecauseGeneralTimerExpired;
		UInt32 leaveTxBecauseLastMemQueryCtrExpired;
		UInt32 leaveTxBecauseProxyGoingDown;
		UInt32 msgAllocFailures;
		UInt32 msgSendFailures;
		UInt32 reportMsgsTx;
		UInt32 reportsInResponseToGeneralQueryTx;
		UInt32 reportsInResponseToGroupSpecificQueryTx;
		UInt32 timerCreateFailures;
		UInt32 unknownMsgs;
		UInt32 joinFailedNoSearchTableRoom;
		UInt32 joinRefusedBecauseNotIpMcAddress;
		UInt32 joinIgnoredBecauseInAlwaysForwardRange;
		UInt32 badIgmpCsum;
		UInt32 badIpCsum;

		/// <summary>
		/// Creates a new instance of the object
		/// </summary>
		public GetIgmpStatisticsResponse()
		{
			// The constructor sets fields directly rather than through properties, so creating an
			// instance raises no change events.
			flags = IgmpStatsFlags.None;
			intervalsIgmpDosProtectionEnabled = 0;
			discardMsgs = 0;
			generalQueryMsgsRx = 0;
			generalQueryMsgsTx = 0;
			groupSpecificQueryMsgsRxKnownGroup = 0;
			groupSpecificQueryMsgsRxUnknownGroup = 0;
			groupSpecificQueryMsgsTx = 0;
			joinRefusedBecauseProvisionedToReject = 0;
			joinRefusedCouldNotMapPonVidToNetVid = 0;
			joinRefusedFifoAllocationFailedForcedFifo = 0;
			joinRefusedFifoAllocationFailedPickedFifo = 0;
			joinRefusedMaxIgmpBwExceeded = 0;
			// Minimum and maximum are both 8, so the list always has eight entries. Pack and
			// Unpack move 8 × 4 = 32 bytes for it, and GetByteLength counts those 32 bytes as a
			// constant.
			joinRefusedPerVidMaxExceeded = new BoundedList<UInt32>( 8, 8 );
			joinRefusedTooManyGroups = 0;
			instancesDosProtectionApplied = 0;
			invalidMsgs = 0;
			joinDuringLmqSequence = 0;
			joinForGroupAlreadyJoined = 0;
			joinForGroupNotAlreadyJoined = 0;
			leavesForKnownGroupRx = 0;
			leavesForUnknownGroupRx = 0;
			leavesWhileInLmqCycle = 0;
			leaveTxBecauseGeneralTimerExpired = 0;
			leaveTxBecauseLastMemQueryCtrExpired = 0;
			leaveTxBecauseProxyGoingDown = 0;
			msgAllocFailures = 0;
			msgSendFailures = 0;
			reportMsgsTx = 0;
			reportsInResponseToGeneralQueryTx = 0;
			reportsInResponseToGroupSpecificQueryTx = 0;
			timerCreateFailures = 0;
			unknownMsgs = 0;
			joinFailedNoSearchTableRoom = 0;
			joinRefusedBecauseNotIpMcAddress = 0;
			joinIgnoredBecauseInAlwaysForwardRange = 0;
			badIgmpCsum = 0;
			badIpCsum = 0;
		}

		/// <summary>
		/// Gets or sets the IGMP status flags
		/// </summary>
		public IgmpStatsFlags Flags
		{
			get { return flags; }
			set
			{
				// An event is raised only when the value actually changes, and the same pattern is
				// used for every property below. Assigning an equal value never notifies
				// listeners.
				if ( value == Flags )
					return;

				flags = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "Flags" ) );
			}
		}

		/// <summary>
		/// Gets or sets IGMP DOS protection configuration.
		/// </summary>
		/// <value>The intervals IGMP DOS protection enabled.</value>
		public UInt32 IntervalsIgmpDosProtectionEnabled
		{
			get { return intervalsIgmpDosProtectionEnabled; }
			set
			{
				if ( value == IntervalsIgmpDosProtectionEnabled )
					return;

				intervalsIgmpDosProtectionEnabled = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "IntervalsIgmpDosProtectionEnabled" ) );
			}
		}

		/// <summary>
		/// Gets or sets number of IGMP messages discarded.
		/// </summary>
		/// <value>The discard MSGS.</value>
		public UInt32 DiscardMsgs
		{
			get { return discardMsgs; }
			set
			{
				if ( value == DiscardMsgs )
					return;

				discardMsgs = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "DiscardMsgs" ) );
			}
		}

		/// <summary>
		/// Gets or sets number of general query received over all instances.
		/// </summary>
		/// <value>The general query MSGS rx.</value>
		public UInt32 GeneralQueryMsgsRx
		{
			get { return generalQueryMsgsRx; }
			set
			{
				if ( value == GeneralQueryMsgsRx )
					return;

				generalQueryMsgsRx = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "GeneralQueryMsgsRx" ) );
			}
		}

		/// <summary>
		/// Gets or sets number of general query transmitted over all instances.
		/// </summary>
		/// <value>The general query MSGS TX.</value>
		public UInt32 GeneralQueryMsgsTx
		{
			get { return generalQueryMsgsTx; }
			set
			{
				if ( value == GeneralQueryMsgsTx )
					return;

				generalQueryMsgsTx = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "GeneralQueryMsgsTx" ) );
			}
		}

		/// <summary>
		/// Gets or sets number of group specific query received for a known group over all instances.
		/// </summary>
		/// <value>The group specific query MSGS rx known group.</value>
		public UInt32 GroupSpecificQueryMsgsRxKnownGroup
		{
			get { return groupSpecificQueryMsgsRxKnownGroup; }
			set
			{
				if ( value == GroupSpecificQueryMsgsRxKnownGroup )
					return;

				groupSpecificQueryMsgsRxKnownGroup = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "GroupSpecificQueryMsgsRxKnownGroup" ) );
			}
		}

		/// <summary>
		/// Gets or sets number of group specific query received over all instances.
		/// </summary>
		/// <value>The group specific query MSGS rx unknown group.</value>
		public UInt32 GroupSpecificQueryMsgsRxUnknownGroup
		{
			get { return groupSpecificQueryMsgsRxUnknownGroup; }
			set
			{
				if ( value == GroupSpecificQueryMsgsRxUnknownGroup )
					return;

				groupSpecificQueryMsgsRxUnknownGroup = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "GroupSpecificQueryMsgsRxUnknownGroup" ) );
			}
		}

		/// <summary>
		/// Gets or sets number of group specific query transmitted over all instances.
		/// </summary>
		/// <value>The group specific query MSGS TX.</value>
		public UInt32 GroupSpecificQueryMsgsTx
		{
			get { return groupSpecificQueryMsgsTx; }
			set
			{
				if ( value == GroupSpecificQueryMsgsTx )
					return;

				groupSpecificQueryMsgsTx = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "GroupSpecificQueryMsgsTx" ) );
			}
		}

		/// <summary>
		/// Gets or sets number of joins received across all instances that were rejected due to provisioned for reject set.
		/// </summary>
		/// <value>The join refused because provisioned to reject.</value>
		public UInt32 JoinRefusedBecauseProvisionedToReject
		{
			get { return joinRefusedBecauseProvisionedToReject; }
			set
			{
				if ( value == JoinRefusedBecauseProvisionedToReject )
					return;

				joinRefusedBecauseProvisionedToReject = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "JoinRefusedBecauseProvisionedToReject" ) );
			}
		}

		/// <summary>
		/// Gets or sets number of joins received across all instances that were rejected because PON vlan could not be mapped to a network vlan, when output mapping or stacking is enabled.
		/// </summary>
		/// <value>The join refused could not map pon vid to net vid.</value>
		public UInt32 JoinRefusedCouldNotMapPonVidToNetVid
		{
			get { return joinRefusedCouldNotMapPonVidToNetVid; }
			set
			{
				if ( value == JoinRefusedCouldNotMapPonVidToNetVid )
					return;

				joinRefusedCouldNotMapPonVidToNetVid = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "JoinRefusedCouldNotMapPonVidToNetVid" ) );
			}
		}

		/// <summary>
		/// Gets or sets number of joins received across all instances that were rejected because the fifo to join on could not be allocated, and the force fifo flag was set.
		/// </summary>
		/// <value>The join refused fifo allocation failed forced fifo.</value>
		public UInt32 JoinRefusedFifoAllocationFailedForcedFifo
		{
			get { return joinRefusedFifoAllocationFailedForcedFifo; }
			set
			{
				if ( value == JoinRefusedFifoAllocationFailedForcedFifo )
					return;

				joinRefusedFifoAllocationFailedForcedFifo = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "JoinRefusedFifoAllocationFailedForcedFifo" ) );
			}
		}

		/// <summary>
		/// Gets or sets number of joins received across all instances that were rejected because the fifo to join on could not be allocated, and no fifo number was picked.
		/// </summary>
		/// <value>The join refused fifo allocation failed picked fifo.</value>
		public UInt32 JoinRefusedFifoAllocationFailedPickedFifo
		{
			get { return joinRefusedFifoAllocationFailedPickedFifo; }
			set
			{
				if ( value == JoinRefusedFifoAllocationFailedPickedFifo )
					return;

				joinRefusedFifoAllocationFailedPickedFifo = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "JoinRefusedFifoAllocationFailedPickedFifo" ) );
			}
		}

		/// <summary>
		/// Gets or sets number of joins received across all instances that were refused because an igmp provision limit was hit on the ont.
		/// </summary>
		/// <value>The join refused max igmp bw exceeded.</value>
		public UInt32 JoinRefusedMaxIgmpBwExceeded
		{
			get { return joinRefusedMaxIgmpBwExceeded; }
			set
			{
				if ( value == JoinRefusedMaxIgmpBwExceeded )
					return;

				joinRefusedMaxIgmpBwExceeded = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "JoinRefusedMaxIgmpBwExceeded" ) );
			}
		}

		/// <summary>
		/// Gets or sets number of joins received across all instances that were refused because the maximum multicast bandwidth was exceeded.
		/// </summary>
		/// <value>The join refused per vid max exceeded.</value>
		public BoundedList<UInt32> JoinRefusedPerVidMaxExceeded
		{
			get { return joinRefusedPerVidMaxExceeded; }
			set
			{
				// When the same list instance is set again, no event is raised. Changing entries
				// inside the list never raises a change on this object, because only replacing the
				// whole list does.
				if ( value == JoinRefusedPerVidMaxExceeded )
					return;

				// A null list is rejected here, after the reference check. Pack, Unpack, Equals
				// and Clone all dereference this list without checking for null.
				if ( value == null )
					throw new ArgumentNullException();
				// Only a list with the same 8/8 bounds is accepted. Any other bounds would change
				// the count that Pack and Unpack loop over and shift every field that follows it
				// on the wire.
				if ( value.MinimumEntries != joinRefusedPerVidMaxExceeded.MinimumEntries || value.MaximumEntries != joinRefusedPerVidMaxExceeded.MaximumEntries )
					throw new ArgumentException( "MinimumEntries and MaximumEntries must match current value" );

				joinRefusedPerVidMaxExceeded = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "JoinRefusedPerVidMaxExceeded" ) );
			}
		}


		/// <summary>
		/// Gets or sets number of joins received across all instances that were refused because the maximum multicast groups was exceeded.
		/// </summary>
		/// <value>The join refused too many groups.</value>
		public UInt32 JoinRefusedTooManyGroups
		{
			get { return joinRefusedTooManyGroups; }
			set
			{
				if ( value == JoinRefusedTooManyGroups )
					return;

				joinRefusedTooManyGroups = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "JoinRefusedTooManyGroups" ) );
			}
		}

		/// <summary>
		/// Gets or sets number of instances on which igmp dos protection algorithm was applied .
		/// </summary>
		/// <value>The instances dos protection applied.</value>
		public UInt32 InstancesDosProtectionApplied
		{
			get { return instancesDosProtectionApplied; }
			set
			{
				if ( value == InstancesDosProtectionApplied )
					return;

				instancesDosProtectionApplied = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "InstancesDosProtectionApplied" ) );
			}
		}

		/// <summary>
		/// Gets or sets number of invalid igmp messages discarded.
		/// </summary>
		/// <value>The invalid MSGS.</value>
		public UInt32 InvalidMsgs
		{
			get { return invalidMsgs; }
			set
			{
				if ( value == InvalidMsgs )
					return;

				invalidMsgs = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "InvalidMsgs" ) );
			}
		}

		/// <summary>
		/// Gets or sets number of join received across all instances during leave sequence processing.
		/// </summary>
		/// <value>The join during LMQ sequence.</value>
		public UInt32 JoinDuringLmqSequence
		{
			get { return joinDuringLmqSequence; }
			set
			{
				if ( value == JoinDuringLmqSequence )
					return;

				joinDuringLmqSequence = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "JoinDuringLmqSequence" ) );
			}
		}

		/// <summary>
		/// Gets or sets number of joins received across all instances for a group that the proxy is already joined on.
		/// </summary>
		/// <value>The join for group already joined.</value>
		public UInt32 JoinForGroupAlreadyJoined
		{
			get { return joinForGroupAlreadyJoined; }
			set
			{
				if ( value == JoinForGroupAlreadyJoined )
					return;

				joinForGroupAlreadyJoined = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "JoinForGroupAlreadyJoined" ) );
			}
		}

		/// <summary>
		/// Gets or sets number of joins received across all instances for a group that the proxy had not joined on.
		/// </summary>
		/// <value>The join for group not already joined.</value>
		public UInt32 JoinForGroupNotAlreadyJoined
		{
			get { return joinForGroupNotAlreadyJoined; }
			set
			{
				if ( value == JoinForGroupNotAlreadyJoined )
					return;

				joinForGroupNotAlreadyJoined = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "JoinForGroupNotAlreadyJoined" ) );
			}
		}

		/// <summary>
		/// Gets or sets number of leaves received across all instances for a known group.
		/// </summary>
		/// <value>The leaves for known group rx.</value>
		public UInt32 LeavesForKnownGroupRx
		{
			get { return leavesForKnownGroupRx; }
			set
			{
				if ( value == LeavesForKnownGroupRx )
					return;

				leavesForKnownGroupRx = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "LeavesForKnownGroupRx" ) );
			}
		}

		/// <summary>
		/// Gets or sets number of leaves received across all instances for an unknown group.
		/// </summary>
		/// <value>The leaves for unknown group rx.</value>
		public UInt32 LeavesForUnknownGroupRx
		{
			get { return leavesForUnknownGroupRx; }
			set
			{
				if ( value == LeavesForUnknownGroupRx )
					return;

				leavesForUnknownGroupRx = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "LeavesForUnknownGroupRx" ) );
			}
		}

		/// <summary>
		/// Gets or sets number of leaves received across all instances while in the middle of an LMQ sequence.
		/// </summary>
		/// <value>The leaves while in LMQ cycle.</value>
		public UInt32 LeavesWhileInLmqCycle
		{
			get { return leavesWhileInLmqCycle; }
			set
			{
				if ( value == LeavesWhileInLmqCycle )
					return;

				leavesWhileInLmqCycle = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "LeavesWhileInLmqCycle" ) );
			}
		}

		/// <summary>
		/// Gets or sets number of leave transmitted across all instances because the general query interval expired.
		/// </summary>
		/// <value>The leave tx because general timer expired.</value>
		public UInt32 LeaveTxBecauseGeneralTimerExpired
		{
			get { return leaveTxBecauseGeneralTimerExpired; }
			set
			{
				if ( value == LeaveTxBecauseGeneralTimerExpired )
					return;

				leaveTxBecauseGeneralTimerExpired = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "LeaveTxBecauseGeneralTimerExpired" ) );
			}
		}

		/// <summary>
		/// Gets or sets number of leave transmitted across all instances because the last member query retry counter expired.
		/// </summary>
		/// <value>The leave tx because last mem query ctr expired.</value>
		public UInt32 LeaveTxBecauseLastMemQueryCtrExpired
		{
			get { return leaveTxBecauseLastMemQueryCtrExpired; }
			set
			{
				if ( value == LeaveTxBecauseLastMemQueryCtrExpired )
					return;

				leaveTxBecauseLastMemQueryCtrExpired = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "LeaveTxBecauseLastMemQueryCtrExpired" ) );
			}
		}

		/// <summary>
		/// Gets or sets number of leave transmitted due to the proxy going down.
		/// </summary>
		/// <value>The leave tx because proxy going down.</value>
		public UInt32 LeaveTxBecauseProxyGoingDown
		{
			get { return leaveTxBecauseProxyGoingDown; }
			set
			{
				if ( value == LeaveTxBecauseProxyGoingDown )
					return;

				leaveTxBecauseProxyGoingDown = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "LeaveTxBecauseProxyGoingDown" ) );
			}
		}

		/// <summary>
		/// Gets or sets number of failed message allocation attempts across all instances.
		/// </summary>
		/// <value>The MSG alloc failures.</value>
		public UInt32 MsgAllocFailures
		{
			get { return msgAllocFailures; }
			set
			{
				if ( value == MsgAllocFailures )
					return;

				msgAllocFailures = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "MsgAllocFailures" ) );
			}
		}

		/// <summary>
		/// Gets or sets number of failed message transmission attempts across all instances.
		/// </summary>
		/// <value>The MSG send failures.</value>
		public UInt32 MsgSendFailures
		{
			get { return msgSendFailures; }
			set
			{
				if ( value == MsgSendFailures )
					return;

				msgSendFailures = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "MsgSendFailures" ) );
			}
		}

		/// <summary>
		/// Gets or sets number of reports transmitted across all instances.
		/// </summary>
		/// <value>The report MSGS tx.</value>
		public UInt32 ReportMsgsTx
		{
			get { return reportMsgsTx; }
			set
			{
				if ( value == ReportMsgsTx )
					return;

				reportMsgsTx = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "ReportMsgsTx" ) );
			}
		}

		/// <summary>
		/// Gets or sets number of reports transmitted in response to a general query.
		/// </summary>
		/// <value>The reports in response to general query TX.</value>
		public UInt32 ReportsInResponseToGeneralQueryTx
		{
			get { return reportsInResponseToGeneralQueryTx; }
			set
			{
				if ( value == ReportsInResponseToGeneralQueryTx )
					return;

				reportsInResponseToGeneralQueryTx = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "ReportsInResponseToGeneralQueryTx" ) );
			}
		}

		/// <summary>
		/// Gets or sets number of reports transmitted in response to a group specific query.
		/// </summary>
		/// <value>The reports in response to group specific query TX.</value>
		public UInt32 ReportsInResponseToGroupSpecificQueryTx
		{
			get { return reportsInResponseToGroupSpecificQueryTx; }
			set
			{
				if ( value == ReportsInResponseToGroupSpecificQueryTx )
					return;

				reportsInResponseToGroupSpecificQueryTx = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "ReportsInResponseToGroupSpecificQueryTx" ) );
			}
		}

		/// <summary>
		/// Gets or sets number of failed timer creation attempts across all instances.
		/// </summary>
		/// <value>The timer create failures.</value>
		public UInt32 TimerCreateFailures
		{
			get { return timerCreateFailures; }
			set
			{
				if ( value == TimerCreateFailures )
					return;

				timerCreateFailures = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "TimerCreateFailures" ) );
			}
		}

		/// <summary>
		/// Gets or sets number of unknown igmp messages received .
		/// </summary>
		/// <value>The unknown MSGS.</value>
		public UInt32 UnknownMsgs
		{
			get { return unknownMsgs; }
			set
			{
				if ( value == UnknownMsgs )
					return;

				unknownMsgs = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "UnknownMsgs" ) );
			}
		}

		/// <summary>
		/// Gets or sets number of joins received across all instances that could not be cammed because there was no room in the search table on ont.
		/// </summary>
		/// <value>The join failed no search table room.</value>
		public UInt32 JoinFailedNoSearchTableRoom
		{
			get { return joinFailedNoSearchTableRoom; }
			set
			{
				if ( value == JoinFailedNoSearchTableRoom )
					return;

				joinFailedNoSearchTableRoom = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "JoinFailedNoSearchTableRoom" ) );
			}
		}

		/// <summary>
		/// Gets or sets number of joins received across all instances that were refused because the vlan full range gating was enabled and the vlan did not match a value in the table.
		/// </summary>
		/// <value>The join refused because not ip mc address.</value>
		public UInt32 JoinRefusedBecauseNotIpMcAddress
		{
			get { return joinRefusedBecauseNotIpMcAddress; }
			set
			{
				if ( value == JoinRefusedBecauseNotIpMcAddress )
					return;

				joinRefusedBecauseNotIpMcAddress = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "JoinRefusedBecauseNotIpMcAddress" ) );
			}
		}

		/// <summary>
		/// Gets or sets number of joins received across all instances that were ignored because they were in the always forward range.
		/// </summary>
		/// <value>The join ignored because in always forward range.</value>
		public UInt32 JoinIgnoredBecauseInAlwaysForwardRange
		{
			get { return joinIgnoredBecauseInAlwaysForwardRange; }
			set
			{
				if ( value == JoinIgnoredBecauseInAlwaysForwardRange )
					return;

				joinIgnoredBecauseInAlwaysForwardRange = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "JoinIgnoredBecauseInAlwaysForwardRange" ) );
			}
		}

		/// <summary>
		/// Gets or sets number of bad igmp header checksums .
		/// </summary>
		/// <value>The bad IGMP csum.</value>
		public UInt32 BadIgmpCsum
		{
			get { return badIgmpCsum; }
			set
			{
				if ( value == BadIgmpCsum )
					return;

				badIgmpCsum = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "BadIgmpCsum" ) );
			}
		}

		/// <summary>
		/// Gets or sets number ip header checksums .
		/// </summary>
		/// <value>The bad ip csum.</value>
		public UInt32 BadIpCsum
		{
			get { return badIpCsum; }
			set
			{
				if ( value == BadIpCsum )
					return;

				badIpCsum = value;
				OnPropertyChanged( new PropertyChangedEventArgs( "BadIpCsum" ) );
			}
		}

		UInt16 IMessagePart.MessageID
		{
			// This is the fixed message number for this response type.
			get { return 0xbd; }
		}

		/// <summary>
		/// Determines whether two objects are equal by comparing each field.
		/// </summary>
		/// <param name="other">The object to compare.</param>
		/// <returns>True if the objects are equal, false otherwise.</returns>
		public bool Equals( GetIgmpStatisticsResponse other )
		{
			// A null argument gives false rather than throwing.
			if ( other == null )
				return false;

			// The per-VLAN list is compared with EntriesEqual rather than Equals, so it is matched
			// on its entries. Every other field is compared by value.
			return Flags.Equals( other.Flags ) &&
				IntervalsIgmpDosProtectionEnabled.Equals( other.IntervalsIgmpDosProtectionEnabled ) &&
				DiscardMsgs.Equals( other.DiscardMsgs ) &&
				GeneralQueryMsgsRx.Equals( other.GeneralQueryMsgsRx ) &&
				GeneralQueryMsgsTx.Equals( other.GeneralQueryMsgsTx ) &&
				GroupSpecificQueryMsgsRxKnownGroup.Equals( other.GroupSpecificQueryMsgsRxKnownGroup ) &&
				GroupSpecificQueryMsgsRxUnknownGroup.Equals( other.GroupSpecificQueryMsgsRxUnknownGroup ) &&
				GroupSpecificQueryMsgsTx.Equals( other.GroupSpecificQueryMsgsTx ) &&
				JoinRefusedBecauseProvisionedToReject.Equals( other.JoinRefusedBecauseProvisionedToReject ) &&
				JoinRefusedCouldNotMapPonVidToNetVid.Equals( other.JoinRefusedCouldNotMapPonVidToNetVid ) &&
				JoinRefusedFifoAllocationFailedForcedFifo.Equals( other.JoinRefusedFifoAllocationFailedForcedFifo ) &&
				JoinRefusedFifoAllocationFailedPickedFifo.Equals( other.JoinRefusedFifoAllocationFailedPickedFifo ) &&
				JoinRefusedMaxIgmpBwExceeded.Equals( other.JoinRefusedMaxIgmpBwExceeded ) &&
				JoinRefusedPerVidMaxExceeded.EntriesEqual( other.JoinRefusedPerVidMaxExceeded ) &&
				JoinRefusedTooManyGroups.Equals( other.JoinRefusedTooManyGroups ) &&
				InstancesDosProtectionApplied.Equals( other.InstancesDosProtectionApplied ) &&
				InvalidMsgs.Equals( other.InvalidMsgs ) &&
				JoinDuringLmqSequence.Equals( other.JoinDuringLmqSequence ) &&
				JoinForGroupAlreadyJoined.Equals( other.JoinForGroupAlreadyJoined ) &&
				JoinForGroupNotAlreadyJoined.Equals( other.JoinForGroupNotAlreadyJoined ) &&
				LeavesForKnownGroupRx.Equals( other.LeavesForKnownGroupRx ) &&
				LeavesForUnknownGroupRx.Equals( other.LeavesForUnknownGroupRx ) &&
				LeavesWhileInLmqCycle.Equals( other.LeavesWhileInLmqCycle ) &&
				LeaveTxBecauseGeneralTimerExpired.Equals( other.LeaveTxBecauseGeneralTimerExpired ) &&
				LeaveTxBecauseLastMemQueryCtrExpired.Equals( other.LeaveTxBecauseLastMemQueryCtrExpired ) &&
				LeaveTxBecauseProxyGoingDown.Equals( other.LeaveTxBecauseProxyGoingDown ) &&
				MsgAllocFailures.Equals( other.MsgAllocFailures ) &&
				MsgSendFailures.Equals( other.MsgSendFailures ) &&
				ReportMsgsTx.Equals( other.ReportMsgsTx ) &&
				ReportsInResponseToGeneralQueryTx.Equals( other.ReportsInResponseToGeneralQueryTx ) &&
				ReportsInResponseToGroupSpecificQueryTx.Equals( other.ReportsInResponseToGroupSpecificQueryTx ) &&
				TimerCreateFailures.Equals( other.TimerCreateFailures ) &&
				UnknownMsgs.Equals( other.UnknownMsgs ) &&
				JoinFailedNoSearchTableRoom.Equals( other.JoinFailedNoSearchTableRoom ) &&
				JoinRefusedBecauseNotIpMcAddress.Equals( other.JoinRefusedBecauseNotIpMcAddress ) &&
				JoinIgnoredBecauseInAlwaysForwardRange.Equals( other.JoinIgnoredBecauseInAlwaysForwardRange ) &&
				BadIgmpCsum.Equals( other.BadIgmpCsum ) &&
				BadIpCsum.Equals( other.BadIpCsum );
		}

		/// <summary>
		/// Packs the object to the byte writer
		/// </summary>
		/// <param name="writer">Writer to get the bytes from</param>
		public override void Pack( BinaryWriter writer )
		{
			// The order of these writes is the wire layout. Unpack reads the fields in exactly
			// this order and GetByteLength adds up their sizes in the same order, so adding,
			// removing or reordering a field means changing all three together.
			writer.Write( ( UInt32 )Flags );
			writer.Write( IntervalsIgmpDosProtectionEnabled );
			writer.Write( DiscardMsgs );
			writer.Write( GeneralQueryMsgsRx );
			writer.Write( GeneralQueryMsgsTx );
			writer.Write( GroupSpecificQueryMsgsRxKnownGroup );
			writer.Write( GroupSpecificQueryMsgsRxUnknownGroup );
			writer.Write( GroupSpecificQueryMsgsTx );
			writer.Write( JoinRefusedBecauseProvisionedToReject );
			writer.Write( JoinRefusedCouldNotMapPonVidToNetVid );
			writer.Write( JoinRefusedFifoAllocationFailedForcedFifo );
			writer.Write( JoinRefusedFifoAllocationFailedPickedFifo );
			writer.Write( JoinRefusedMaxIgmpBwExceeded );
			// This writes one four-byte value for each entry, with no length prefix. The receiver
			// has to know the count in advance, and Unpack reads the same fixed count back.
			for ( int index = 0; index < JoinRefusedPerVidMaxExceeded.Count; index++ )
				writer.Write( JoinRefusedPerVidMaxExceeded[ index ] );
			writer.Write( JoinRefusedTooManyGroups );
			writer.Write( InstancesDosProtectionApplied );
			writer.Write( InvalidMsgs );
			writer.Write( JoinDuringLmqSequence );
			writer.Write( JoinForGroupAlreadyJoined );
			writer.Write( JoinForGroupNotAlreadyJoined );
			writer.Write( LeavesForKnownGroupRx );
			writer.Write( LeavesForUnknownGroupRx );
			writer.Write( LeavesWhileInLmqCycle );
			writer.Write( LeaveTxBecauseGeneralTimerExpired );
			writer.Write( LeaveTxBecauseLastMemQueryCtrExpired );
			writer.Write( LeaveTxBecauseProxyGoingDown );
			writer.Write( MsgAllocFailures );
			writer.Write( MsgSendFailures );
			writer.Write( ReportMsgsTx );
			writer.Write( ReportsInResponseToGeneralQueryTx );
			writer.Write( ReportsInResponseToGroupSpecificQueryTx );
			writer.Write( TimerCreateFailures );
			writer.Write( UnknownMsgs );
			writer.Write( JoinFailedNoSearchTableRoom );
			writer.Write( JoinRefusedBecauseNotIpMcAddress );
			writer.Write( JoinIgnoredBecauseInAlwaysForwardRange );
			writer.Write( BadIgmpCsum );
			writer.Write( BadIpCsum );
		}

		/// <summary>
		/// Unpacks the object from the byte reader
		/// </summary>
		/// <param name="reader">Reader to get the bytes from</param>
		public override void Unpack( BinaryReader reader )
		{
			// The fields are set through their properties, so unpacking raises a PropertyChanged
			// event for every value that differs from the current one.
			try
			{
				// Each field has its own try block, so a stream that ends early raises
				// MessageUnpackException naming the first field that could not be read. Fields
				// read before the failure keep their new values, and the rest keep their old ones.
				Flags = ( IgmpStatsFlags )reader.ReadUInt32();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException( "Flags" );
			}
			try
			{
				IntervalsIgmpDosProtectionEnabled = reader.ReadUInt32();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException( "IntervalsIgmpDosProtectionEnabled" );
			}
			try
			{
				DiscardMsgs = reader.ReadUInt32();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException( "DiscardMsgs" );
			}
			try
			{
				GeneralQueryMsgsRx = reader.ReadUInt32();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException( "GeneralQueryMsgsRx" );
			}
			try
			{
				GeneralQueryMsgsTx = reader.ReadUInt32();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException( "GeneralQueryMsgsTx" );
			}
			try
			{
				GroupSpecificQueryMsgsRxKnownGroup = reader.ReadUInt32();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException( "GroupSpecificQueryMsgsRxKnownGroup" );
			}
			try
			{
				GroupSpecificQueryMsgsRxUnknownGroup = reader.ReadUInt32();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException( "GroupSpecificQueryMsgsRxUnknownGroup" );
			}
			try
			{
				GroupSpecificQueryMsgsTx = reader.ReadUInt32();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException( "GroupSpecificQueryMsgsTx" );
			}
			try
			{
				JoinRefusedBecauseProvisionedToReject = reader.ReadUInt32();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException( "JoinRefusedBecauseProvisionedToReject" );
			}
			try
			{
				JoinRefusedCouldNotMapPonVidToNetVid = reader.ReadUInt32();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException( "JoinRefusedCouldNotMapPonVidToNetVid" );
			}
			try
			{
				JoinRefusedFifoAllocationFailedForcedFifo = reader.ReadUInt32();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException( "JoinRefusedFifoAllocationFailedForcedFifo" );
			}
			try
			{
				JoinRefusedFifoAllocationFailedPickedFifo = reader.ReadUInt32();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException( "JoinRefusedFifoAllocationFailedPickedFifo" );
			}
			try
			{
				JoinRefusedMaxIgmpBwExceeded = reader.ReadUInt32();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException( "JoinRefusedMaxIgmpBwExceeded" );
			}
			try
			{
				// The entries are filled in place by index instead of replacing the list, so the
				// existing 8-entry bounds stay as they are. The read count comes from the current
				// list, not from the stream.
				for ( int index = 0; index < JoinRefusedPerVidMaxExceeded.Count; index++ )
					JoinRefusedPerVidMaxExceeded[ index ] = reader.ReadUInt32();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException( "JoinRefusedPerVidMaxExceeded" );
			}
			try
			{
				JoinRefusedTooManyGroups = reader.ReadUInt32();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException( "JoinRefusedTooManyGroups" );
			}
			try
			{
				InstancesDosProtectionApplied = reader.ReadUInt32();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException( "InstancesDosProtectionApplied" );
			}
			try
			{
				InvalidMsgs = reader.ReadUInt32();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException( "InvalidMsgs" );
			}
			try
			{
				JoinDuringLmqSequence = reader.ReadUInt32();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException( "JoinDuringLmqSequence" );
			}
			try
			{
				JoinForGroupAlreadyJoined = reader.ReadUInt32();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException( "JoinForGroupAlreadyJoined" );
			}
			try
			{
				JoinForGroupNotAlreadyJoined = reader.ReadUInt32();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException( "JoinForGroupNotAlreadyJoined" );
			}
			try
			{
				LeavesForKnownGroupRx = reader.ReadUInt32();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException( "LeavesForKnownGroupRx" );
			}
			try
			{
				LeavesForUnknownGroupRx = reader.ReadUInt32();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException( "LeavesForUnknownGroupRx" );
			}
			try
			{
				LeavesWhileInLmqCycle = reader.ReadUInt32();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException( "LeavesWhileInLmqCycle" );
			}
			try
			{
				LeaveTxBecauseGeneralTimerExpired = reader.ReadUInt32();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException( "LeaveTxBecauseGeneralTimerExpired" );
			}
			try
			{
				LeaveTxBecauseLastMemQueryCtrExpired = reader.ReadUInt32();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException( "LeaveTxBecauseLastMemQueryCtrExpired" );
			}
			try
			{
				LeaveTxBecauseProxyGoingDown = reader.ReadUInt32();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException( "LeaveTxBecauseProxyGoingDown" );
			}
			try
			{
				MsgAllocFailures = reader.ReadUInt32();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException( "MsgAllocFailures" );
			}
			try
			{
				MsgSendFailures = reader.ReadUInt32();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException( "MsgSendFailures" );
			}
			try
			{
				ReportMsgsTx = reader.ReadUInt32();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException( "ReportMsgsTx" );
			}
			try
			{
				ReportsInResponseToGeneralQueryTx = reader.ReadUInt32();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException( "ReportsInResponseToGeneralQueryTx" );
			}
			try
			{
				ReportsInResponseToGroupSpecificQueryTx = reader.ReadUInt32();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException( "ReportsInResponseToGroupSpecificQueryTx" );
			}
			try
			{
				TimerCreateFailures = reader.ReadUInt32();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException( "TimerCreateFailures" );
			}
			try
			{
				UnknownMsgs = reader.ReadUInt32();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException( "UnknownMsgs" );
			}
			try
			{
				JoinFailedNoSearchTableRoom = reader.ReadUInt32();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException( "JoinFailedNoSearchTableRoom" );
			}
			try
			{
				JoinRefusedBecauseNotIpMcAddress = reader.ReadUInt32();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException( "JoinRefusedBecauseNotIpMcAddress" );
			}
			try
			{
				JoinIgnoredBecauseInAlwaysForwardRange = reader.ReadUInt32();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException( "JoinIgnoredBecauseInAlwaysForwardRange" );
			}
			try
			{
				BadIgmpCsum = reader.ReadUInt32();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException( "BadIgmpCsum" );
			}
			try
			{
				BadIpCsum = reader.ReadUInt32();
			}
			catch ( Exception )
			{
				throw new MessageUnpackException( "BadIpCsum" );
			}
		}

		/// <summary>
		/// Gets the byte length of the object.
		/// </summary>
		/// <returns>Message byte length</returns>
		public virtual int GetByteLength()
		{
			// The total is fixed at 184 bytes: 37 four-byte fields give 148, plus 32 for the eight
			// four-byte per-VLAN entries. It does not read the list's Count, so it holds only
			// while that list keeps exactly eight entries.
			int byteLength = 0;
			// Flags
			byteLength += 4;

			// IntervalsIgmpDosProtectionEnabled
			byteLength += 4;

			// DiscardMsgs
			byteLength += 4;

			// GeneralQueryMsgsRx
			byteLength += 4;

			// GeneralQueryMsgsTx
			byteLength += 4;

			// GroupSpecificQueryMsgsRxKnownGroup
			byteLength += 4;

			// GroupSpecificQueryMsgsRxUnknownGroup
			byteLength += 4;

			// GroupSpecificQueryMsgsTx
			byteLength += 4;

			// JoinRefusedBecauseProvisionedToReject
			byteLength += 4;

			// JoinRefusedCouldNotMapPonVidToNetVid
			byteLength += 4;

			// JoinRefusedFifoAllocationFailedForcedFifo
			byteLength += 4;

			// JoinRefusedFifoAllocationFailedPickedFifo
			byteLength += 4;

			// JoinRefusedMaxIgmpBwExceeded
			byteLength += 4;

			// JoinRefusedPerVidMaxExceeded
			byteLength += 32;

			// JoinRefusedTooManyGroups
			byteLength += 4;

			// InstancesDosProtectionApplied
			byteLength += 4;

			// InvalidMsgs
			byteLength += 4;

			// JoinDuringLmqSequence
			byteLength += 4;

			// JoinForGroupAlreadyJoined
			byteLength += 4;

			// JoinForGroupNotAlreadyJoined
			byteLength += 4;

			// LeavesForKnownGroupRx
			byteLength += 4;

			// LeavesForUnknownGroupRx
			byteLength += 4;

			// LeavesWhileInLmqCycle
			byteLength += 4;

			// LeaveTxBecauseGeneralTimerExpired
			byteLength += 4;

			// LeaveTxBecauseLastMemQueryCtrExpired
			byteLength += 4;

			// LeaveTxBecauseProxyGoingDown
			byteLength += 4;

			// MsgAllocFailures
			byteLength += 4;

			// MsgSendFailures
			byteLength += 4;

			// ReportMsgsTx
			byteLength += 4;

			// ReportsInResponseToGeneralQueryTx
			byteLength += 4;

			// ReportsInResponseToGroupSpecificQueryTx
			byteLength += 4;

			// TimerCreateFailures
			byteLength += 4;

			// UnknownMsgs
			byteLength += 4;

			// JoinFailedNoSearchTableRoom
			byteLength += 4;

			// JoinRefusedBecauseNotIpMcAddress
			byteLength += 4;

			// JoinIgnoredBecauseInAlwaysForwardRange
			byteLength += 4;

			// BadIgmpCsum
			byteLength += 4;

			// BadIpCsum
			byteLength += 4;

			// This value should equal the number of bytes that Pack writes. Callers that size
			// buffers from it would be off if the two differed.
			return ( byteLength );
		}

		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns>A clone of this instance</returns>
		public GetIgmpStatisticsResponse Clone()
		{
			// The copy is built through the property setters. Because each setter raises events on
			// the new instance, and nobody can be subscribed yet, no listener is notified.
			GetIgmpStatisticsResponse clone = new GetIgmpStatisticsResponse();
			clone.Flags = Flags;
			clone.IntervalsIgmpDosProtectionEnabled = IntervalsIgmpDosProtectionEnabled;
			clone.DiscardMsgs = DiscardMsgs;
			clone.GeneralQueryMsgsRx = GeneralQueryMsgsRx;
			clone.GeneralQueryMsgsTx = GeneralQueryMsgsTx;
			clone.GroupSpecificQueryMsgsRxKnownGroup = GroupSpecificQueryMsgsRxKnownGroup;
			clone.GroupSpecificQueryMsgsRxUnknownGroup = GroupSpecificQueryMsgsRxUnknownGroup;
			clone.GroupSpecificQueryMsgsTx = GroupSpecificQueryMsgsTx;
			clone.JoinRefusedBecauseProvisionedToReject = JoinRefusedBecauseProvisionedToReject;
			clone.JoinRefusedCouldNotMapPonVidToNetVid = JoinRefusedCouldNotMapPonVidToNetVid;
			clone.JoinRefusedFifoAllocationFailedForcedFifo = JoinRefusedFifoAllocationFailedForcedFifo;
			clone.JoinRefusedFifoAllocationFailedPickedFifo = JoinRefusedFifoAllocationFailedPickedFifo;
			clone.JoinRefusedMaxIgmpBwExceeded = JoinRefusedMaxIgmpBwExceeded;
			// The list is cloned rather than shared, so changing an entry in the copy does not
			// affect this instance. The cloned list keeps the 8/8 bounds that the setter requires.
			clone.JoinRefusedPerVidMaxExceeded = JoinRefusedPerVidMaxExceeded.Clone();
			clone.JoinRefusedTooManyGroups = JoinRefusedTooManyGroups;
			clone.InstancesDosProtectionApplied = InstancesDosProtectionApplied;
			clone.InvalidMsgs = InvalidMsgs;
			clone.JoinDuringLmqSequence = JoinDuringLmqSequence;
			clone.JoinForGroupAlreadyJoined = JoinForGroupAlreadyJoined;
			clone.JoinForGroupNotAlreadyJoined = JoinForGroupNotAlreadyJoined;
			clone.LeavesForKnownGroupRx = LeavesForKnownGroupRx;
			clone.LeavesForUnknownGroupRx = LeavesForUnknownGroupRx;
			clone.LeavesWhileInLmqCycle = LeavesWhileInLmqCycle;
			clone.LeaveTxBecauseGeneralTimerExpired = LeaveTxBecauseGeneralTimerExpired;
			clone.LeaveTxBecauseLastMemQueryCtrExpired = LeaveTxBecauseLastMemQueryCtrExpired;
			clone.LeaveTxBecauseProxyGoingDown = LeaveTxBecauseProxyGoingDown;
			clone.MsgAllocFailures = MsgAllocFailures;
			clone.MsgSendFailures = MsgSendFailures;
			clone.ReportMsgsTx = ReportMsgsTx;
			clone.ReportsInResponseToGeneralQueryTx = ReportsInResponseToGeneralQueryTx;
			clone.ReportsInResponseToGroupSpecificQueryTx = ReportsInResponseToGroupSpecificQueryTx;
			clone.TimerCreateFailures = TimerCreateFailures;
			clone.UnknownMsgs = UnknownMsgs;
			clone.JoinFailedNoSearchTableRoom = JoinFailedNoSearchTableRoom;
			clone.JoinRefusedBecauseNotIpMcAddress = JoinRefusedBecauseNotIpMcAddress;
			clone.JoinIgnoredBecauseInAlwaysForwardRange = JoinIgnoredBecauseInAlwaysForwardRange;
			clone.BadIgmpCsum = BadIgmpCsum;
			clone.BadIpCsum = BadIpCsum;
			return clone;
		}

		/// <summary>
		/// The interface's object-typed Clone forwards to the strongly typed copy, so both return
		/// the same deep copy of the list.
		/// </summary>
		object ICloneable.Clone()
		{
			return Clone();
		}
	}
}
