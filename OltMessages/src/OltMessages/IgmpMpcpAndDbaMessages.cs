using System;
using System.Windows.Forms;
using Utilities;
using System.Reflection;
using OltCommunicationLib;
using OltMessages;
using AutoPacker;

using HxLabel=System.UInt16;
using HxBitCount = System.Byte;
using HxMacShiftNumber = System.Byte;
using HxVlanId = System.UInt16;
using HxVlanIdOrZero = System.UInt16;

namespace OltMessages
{
    /// <summary>
    /// Manages IGMP group entries with one class for get, add and delete. Delete entries go in
    /// delGroups and get or add entries in getOrSetGroups, so the SetTo methods zero the count of
    /// the array that the chosen type does not use.
    /// </summary>
    public class ManageIgmpGroups : AutoPackMessage, IGetMessage, IAddMessage, IDeleteMessage, ICanSetCountAndArrayLength
    {
        [MessageField(PackAttributes.UNSIGNED16 | PackAttributes.FIXED)]
        public ushort delCount = 0;
        /// <summary>
        /// The SETANDGETONLY flag is on this count and its array, so they belong to set and get
        /// traffic, while delCount and delGroups carry delete entries.
        /// </summary>
        [MessageField(PackAttributes.UNSIGNED16 | PackAttributes.FIXED|PackAttributes.SETANDGETONLY|PackAttributes.CUSTOM)]
        public ushort getOrSetCount = 0;
        [MessageField(PackAttributes.MSG_LENGTH_SPECIAL_HANDLE_3_OR_8)]
        public HxIgmpGroupEntryDelete[] delGroups = new HxIgmpGroupEntryDelete[0];
        [MessageField(PackAttributes.MSG_LENGTH_SPECIAL_HANDLE_3_OR_8 | PackAttributes.SETANDGETONLY)]
        public HxIgmpGroupEntryGetOrSetWithTaggedLabel[] getOrSetGroups = new HxIgmpGroupEntryGetOrSetWithTaggedLabel[0];

        public ManageIgmpGroups()
        {
            // Both counts start at zero, so a new message carries no entries until a count is set
            // and the matching array has been sized.
            SetLength("getOrSetCount", 0);
            SetLength("delCount", 0);
        }

        /// <summary>
        /// The leave way goes through the same byte parameter that add uses for the join way, and
        /// fifo is always zero for a delete.
        /// </summary>
        public void SetupIpv4GroupDelete(TaggedPortLabel p, int idx, HxVlanId vlan, IpAddress groupAddr, HxLeaveWays leaveWay)
        {
            SetupIpv4Group(p, idx, vlan, groupAddr, (byte)leaveWay, 0);
        }

        /// <summary>
        /// A get entry is filled with join way zero and fifo zero.
        /// </summary>
        public void SetupIpv4GroupGet(TaggedPortLabel p, int idx, HxVlanId vlan, IpAddress groupAddr)
        {
            SetupIpv4Group(p, idx, vlan, groupAddr, 0, 0);
        }

        public void SetupIpv4GroupAdd(TaggedPortLabel p, int idx, HxVlanId vlan, IpAddress groupAddr, HxJoinWays joinWay, ushort fifo)
        {
            SetupIpv4Group(p, idx, vlan, groupAddr, (byte)joinWay, fifo);
        }

        /// <summary>
        /// Writes entry idx of the array that the current message type uses. The array must first
        /// be sized through SetGetOrSetCount or SetDeleteCount, because an idx at or past its
        /// length throws, and any other message type throws as well.
        /// </summary>
        protected void SetupIpv4Group(TaggedPortLabel p, int idx, HxVlanId vlan, IpAddress groupAddr, byte joinOrLeave, ushort fifo)
        {
            // Get and add fill the same array in the same way. Only the message type that is sent
            // tells them apart.
            if (myType == MessageTypes.GET_C8_GET)
            {
                getOrSetGroups[idx].portLabel = p;
                getOrSetGroups[idx].groupLbl = new HxMulticastLabelVlanIpV4(vlan, groupAddr);
                getOrSetGroups[idx].joinWay = (HxJoinWays)joinOrLeave;
                getOrSetGroups[idx].fifo = fifo;
                
            }
            else if (myType == MessageTypes.ADD_A9_ADD)
            {
                getOrSetGroups[idx].portLabel = p;
                getOrSetGroups[idx].groupLbl = new HxMulticastLabelVlanIpV4(vlan, groupAddr);
                getOrSetGroups[idx].joinWay = (HxJoinWays)joinOrLeave;
                getOrSetGroups[idx].fifo = fifo;
            }
            else if (myType == MessageTypes.DELETE_A10_DELETE )
            {
                delGroups[idx].portLabel = p;
                delGroups[idx].groupLbl = new HxMulticastLabelVlanIpV4(vlan, groupAddr);
                // The byte is cast back to HxLeaveWays here, so the caller's value is kept
                // unchanged.
                delGroups[idx].leaveWay = (HxLeaveWays)joinOrLeave;
                delGroups[idx].fifo = fifo;
            }
            else throw new Exception("Unexpected message type " + myType);
        }

        /// <summary>
        /// Sets getOrSetCount and sizes getOrSetGroups to match, through the shared length helper.
        /// </summary>
        public void SetGetOrSetCount(int newValue)
        {
            SetLength("getOrSetCount", newValue);
        }
        public void SetDeleteCount(int newValue)
        {
            SetLength("delCount", newValue);
        }

        /// <summary>
        /// This does not zero delCount, unlike the add and delete setters, so any delete entries
        /// already set stay in place.
        /// </summary>
        public void SetToGetMessage()
        {
            SetType(MessageTypes.GET_C8_GET, MessageIds.GetIgmpGroups);
        }
        public void SetLength(FieldInfo fiToSet, int newLength)
        {
            ICanGetSetLengthHelper.SetLength(this, fiToSet, newLength);
        }
        public void SetLength(string countFieldName, int newLength)
        {
            ICanGetSetLengthHelper.SetLength(this, countFieldName, newLength);
        }

        public void SetToAddMessage()
        {
            // Zeroes the delete count so that no leftover delete entries go with the add.
            SetLength("delCount", 0);
            SetType(MessageTypes.ADD_A9_ADD, MessageIds.AddIgmpGroups);
        }

        public void SetToDeleteMessage()
        {
            // Zeroes the get or set count so that only delete entries go with the delete.
            SetLength("getOrSetCount", 0);
            SetType(MessageTypes.DELETE_A10_DELETE, MessageIds.DeleteIgmpGroups);
        }
    }

    /// <summary>
    /// Requests IGMP status for each group. The count is a get-only field that gives the number of
    /// group entries.
    /// </summary>
    public class GetIgmpGroupStatusPerGroup : AutoPackMessage, IGetMessage, ICanSetCountAndArrayLength
    {
        [MessageField(PackAttributes.UNSIGNED16 | PackAttributes.FIXED | PackAttributes.GETONLY)]
        public ushort count = 0;
        [MessageField(PackAttributes.MSG_LENGTH_SPECIAL_HANDLE)]
        public IgmpVlanIpFifo[] groups = new IgmpVlanIpFifo[0];

        public GetIgmpGroupStatusPerGroup()
        {
            // Sizes the request for five groups by default. Call SetLength to change the number.
            SetLength("count", 5);
        }

        public void SetToGetMessage()
        {
            SetType(MessageTypes.GET_C8_GET, MessageIds.GetIgmpGroupStatusPerGroup);
        }
        public void SetLength(FieldInfo fiToSet, int newLength)
        {
            ICanGetSetLengthHelper.SetLength(this, fiToSet, newLength);
        }
        public void SetLength(string countFieldName, int newLength)
        {
            ICanGetSetLengthHelper.SetLength(this, countFieldName, newLength);
        }
    }

    /// <summary>
    /// Reads FIFO allocation statistics as a count followed by 32-bit values. No type is set in the
    /// constructor, so SetToGetMessage must be called before the message is sent.
    /// </summary>
    public class IgmpFifoAllocationMessage : AutoPackMessage, IGetMessage
    {
        [MessageField(PackAttributes.UNSIGNED16 | PackAttributes.GETONLY | PackAttributes.FIXED)]
        public ushort count = 0;
        public void SetToGetMessage()
        {
            SetType(MessageTypes.GET_C8_GET, MessageIds.GetIgmpFifoAllocations);
        }
        [MessageField(PackAttributes.UINT32 | PackAttributes.GETONLY)]
        public uint[] stats = new uint[0];
    }

    /// <summary>
    /// Reads CAC status as a count followed by 32-bit values. The type is set to get on
    /// construction.
    /// </summary>
    public class IgmpCacStatusMessage : AutoPackMessage, IGetMessage
    {
        [MessageField(PackAttributes.UNSIGNED16 | PackAttributes.GETONLY | PackAttributes.FIXED)]
        public ushort count = 0;
        public IgmpCacStatusMessage()
        {
            SetToGetMessage();
        }
        public void SetToGetMessage()
        {
            SetType(MessageTypes.GET_C8_GET, MessageIds.GetIgmpCacStatus);
        }

        [MessageField(PackAttributes.UINT32 | PackAttributes.GETONLY)]
        public uint[] stats = new uint[0];
    }

    /// <summary>
    /// Reads the IGMP proxy counters. Flags is sent with the request and is marked as the length
    /// for the field that follows it.
    /// </summary>
    public class IgmpStatisticsMessage : AutoPackMessage, IGetMessage
    {
        /// <summary>
        /// Flags must be true or the message will return an error.
        /// </summary>
        [MessageField(PackAttributes.UNSIGNED16 | PackAttributes.MSG_FIELD_USED_AS_LENGTH_FOR_NEXT | PackAttributes.SETANDGETONLY)]
        public IgmpStatsFlags Flags = 0;

        /// <summary>
        /// The provisional time over which IGMP flooding detection operates (milliseconds)
        /// </summary>
        [MessageField(PackAttributes.UINT32 | PackAttributes.GETONLY)]
        public uint intervalsIgmpDosProtectionEnabledMs;

        /// <summary>
        /// The number of IGMP messages discarded by the IGMP module
        /// </summary>
        [MessageField(PackAttributes.UINT32 | PackAttributes.GETONLY)]
        public uint discardMsgs;

        /// <summary>
        /// The number of IGMP General Queries messages received by the IGMP proxy module
        /// </summary>
        [MessageField(PackAttributes.UINT32 | PackAttributes.GETONLY)]
        public uint generalQueryMsgsRx;

        /// <summary>
        /// The number of IGMP General Queries sent by the IGMP proxy module
        /// </summary>
        [MessageField(PackAttributes.UINT32 | PackAttributes.GETONLY)]
        public uint generalQueryMsgsTx;

        /// <summary>
        /// The number of IGMP Group Specific Queries received by the IGMP proxy module that were sent to a known group address
        /// </summary>
        [MessageField(PackAttributes.UINT32 | PackAttributes.GETONLY)]
        public uint groupSpecificQueryMsgsRxKnownGroup;

        /// <summary>
        /// The number of IGMP Group Specific Queries received by the IGMP proxy module that were sent to an unknown group address
        /// </summary>
        [MessageField(PackAttributes.UINT32 | PackAttributes.GETONLY)]
        public uint groupSpecificQueryMsgsRxUnknownGroup;

        /// <summary>
        /// The number of IGMP Group Specific Queries messages sent by the IGMP proxy module
        /// </summary>
        [MessageField(PackAttributes.UINT32 | PackAttributes.GETONLY)]
        public uint groupSpecificQueryMsgsTx;

        /// <summary>
        /// A provisionally added join from an IGMP ONT is rejected by the IGMP proxy module
        /// </summary>
        [MessageField(PackAttributes.UINT32 | PackAttributes.GETONLY)]
        public uint igmpJoinRefusedBecauseProvisionedToReject;
        
        /// <summary>
        /// A provisionally added join from an IGMP ONT is rejected by the IGMP proxy module because the IGMP proxy module could not map the IGMP ONT's UNI VID to the mapped NNI VID
        /// </summary>
        [MessageField(PackAttributes.UINT32 | PackAttributes.GETONLY)]
        public uint igmpJoinRefusedCouldNotMapPonVidToNetVid;

        /// <summary>
        /// A provisionally added join from an IGMP ONT is rejected by the IGMP proxy module because the requested FIFO could not be allocated even after trying slower FIFOs
        /// </summary>
        [MessageField(PackAttributes.UINT32 | PackAttributes.GETONLY)]
        public uint igmpJoinRefusedFifoAllocationFailedForcedFifo;

        /// <summary>
        /// A provisionally added join from an IGMP ONT is rejected by the IGMP proxy module due to FIFO allocation failure even after trying slower FIFOs, if enabled
        /// </summary>
        [MessageField(PackAttributes.UINT32 | PackAttributes.GETONLY)]
        public uint igmpJoinRefusedFifoAllocationFailedPickedFifo;

        /// <summary>
        /// A join from an IGMP ONT was rejected by the IGMP proxy module because the maximum IGMP bandwidth was exceeded
        /// </summary>
        [MessageField(PackAttributes.UINT32 | PackAttributes.GETONLY)]
        public uint igmpJoinRefusedMaxIgmpBwExceeded;

        /// <summary>
        /// A provisionally added join from an IGMP ONT is rejected by the IGMP proxy module because this ONT already has the maximum number of IGMP groups joined
        /// </summary>
        [MessageField(PackAttributes.UINT32 | PackAttributes.GETONLY)]
        public uint igmpJoinRefusedTooManyGroups;

        /// <summary>
        /// The number of times an IGMP ONT had flooding protection applied to it
        /// </summary>
        [MessageField(PackAttributes.UINT32 | PackAttributes.GETONLY)]
        public uint instancesDosProtectionApplied;

        /// <summary>
        /// The number of invalid IGMP messages received by the IGMP proxy module
        /// </summary>
        [MessageField(PackAttributes.UINT32 | PackAttributes.GETONLY)]
        public uint invalidMsgs;

        /// <summary>
        /// The number of IGMP Join Requests received by the IGMP proxy module during an LMQ cycle
        /// </summary>
        [MessageField(PackAttributes.UINT32 | PackAttributes.GETONLY)]
        public uint joinDuringLmqSequence;

        /// <summary>
        /// The number of IGMP Join Requests received by the IGMP proxy module for a group already joined by the ONT, this essentially allows the duration for the group to be extended by the user
        /// </summary>
        [MessageField(PackAttributes.UINT32 | PackAttributes.GETONLY)]
        public uint joinForGroupAlreadyJoined;

        /// <summary>
        /// The number of IGMP Join Requests received by the IGMP proxy module for a group not already joined by the ONT
        /// </summary>
        [MessageField(PackAttributes.UINT32 | PackAttributes.GETONLY)]
        public uint joinForGroupNotAlreadyJoined;

        /// <summary>
        /// The number of IGMP leaves received by the IGMP proxy module for a group that was already joined by the ONT
        /// </summary>
        [MessageField(PackAttributes.UINT32 | PackAttributes.GETONLY)]
        public uint leavesForKnownGroupRx;

        /// <summary>
        /// The number of IGMP leaves received by the IGMP proxy module for a group that was not already joined by the ONT
        /// </summary>
        [MessageField(PackAttributes.UINT32 | PackAttributes.GETONLY)]
        public uint leavesForUnknownGroupRx;

        /// <summary>
        /// The number of IGMP Leave Requests received by the IGMP proxy module while in an LMQ cycle
        /// </summary>
        [MessageField(PackAttributes.UINT32 | PackAttributes.GETONLY)]
        public uint leavesWhileInLmqCycle;

        /// <summary>
        /// The number of group removals that were transmitted because the General Query Counter timer in the IGMP proxy module expired
        /// </summary>
        [MessageField(PackAttributes.UINT32 | PackAttributes.GETONLY)]
        public uint leaveTxBecauseGeneralTimerExpired;

        /// <summary>
        /// The number of group removals that were transmitted because the Last Member Query Counter timer in the IGMP proxy module expired
        /// </summary>
        [MessageField(PackAttributes.UINT32 | PackAttributes.GETONLY)]
        public uint leaveTxBecauseLastMemQueryCtrExpired;

        /// <summary>
        /// The number of group removals that were transmitted because the module was going down.
        /// </summary>
        [MessageField(PackAttributes.UINT32 | PackAttributes.GETONLY)]
        public uint leaveTxBecauseProxyGoingDown;

        /// <summary>
        /// The number of IGMP messages discarded by the IGMP module due to alloc failures
        /// </summary>
        [MessageField(PackAttributes.UINT32 | PackAttributes.GETONLY)]
        public uint msgAllocFailures;

        /// <summary>
        /// The number of IGMP messages discarded by the IGMP module due to send failures
        /// </summary>
        [MessageField(PackAttributes.UINT32 | PackAttributes.GETONLY)]
        public uint msgSendFailures;

        /// <summary>
        /// The number of IGMP Reports messages  sent by the IGMP proxy module
        /// </summary>
        [MessageField(PackAttributes.UINT32 | PackAttributes.GETONLY)]
        public uint reportMsgsTx;

        /// <summary>
        /// The number of IGMP Reports sent by the IGMP proxy module in response to an IGMP General Query
        /// </summary>
        [MessageField(PackAttributes.UINT32 | PackAttributes.GETONLY)]
        public uint reportsInResponseToGeneralQueryTx;

        /// <summary>
        /// The number of IGMP Reports sent by the IGMP proxy module in response to an IGMP Group Specific Query
        /// </summary>
        [MessageField(PackAttributes.UINT32 | PackAttributes.GETONLY)]
        public uint reportsInResponseToGroupSpecificQueryTx;

        /// <summary>
        /// The number of IGMP messages discarded by the IGMP module due to timer alloc failures
        /// </summary>
        [MessageField(PackAttributes.UINT32 | PackAttributes.GETONLY)]
        public uint timerCreateFailures;

        /// <summary>
        /// The number of IGMP messages discarded by the IGMP module due to unknown messages
        /// </summary>
        [MessageField(PackAttributes.UINT32 | PackAttributes.GETONLY)]
        public uint unknownMsgs;

        /// <summary>
        /// An IGMP JOIN request was refused due to no space in the search table. This is an internal resource problem, TK was holding onto all search table resources.
        /// </summary>
        [MessageField(PackAttributes.UINT32 | PackAttributes.GETONLY)]
        public uint igmpJoinFailedNoSearchTableRoom;

        /// <summary>
        /// An IGMP JOIN request was refused because the IGMP group V4 MAC address is not in the reserved IANA range
        /// </summary>
        [MessageField(PackAttributes.UINT32 | PackAttributes.GETONLY)]
        [MessageContinueOnlyIfDataLeft(8)]
        public uint igmpJoinRefusedBecauseNotIpMcAddress;

        /// <summary>
        /// An IGMP JOIN request for a group in the "Always Forward" range was ignored to preserve the igmpJoinRefusedBecauseNotIpMcAddress counters semantics.
        /// </summary>
        [MessageField(PackAttributes.UINT32 | PackAttributes.GETONLY)]
        public uint igmpJoinIgnoredBecauseInAlwaysForwardRange;

        /// <summary>
        /// An IGMP JOIN request failed to be added since the number of active joins on a per vid basis were reached.
        /// </summary>
        [MessageField(PackAttributes.UINT32 | PackAttributes.GETONLY)]
        public uint[] igmpJoinRefusedPerVidMaxExceeded = new uint[8];

        /// <summary>
        /// A uint view of Flags for callers that work with a raw number. The value is cast, not
        /// checked.
        /// </summary>
        public uint flags { get { return (uint)Flags; } set { Flags = (IgmpStatsFlags)value; } }

        public IgmpStatisticsMessage()
        {
            SetToGetMessage();
        }

        public void SetToGetMessage()
        {
            SetType(MessageTypes.GET_C8_GET, MessageIds.GetIgmpStatistics);
        }
    }

    /// <summary>
    /// Reads MPCP counters for one direction and one target link. The target defaults to a logical
    /// link label built from MacAddress.Default.
    /// </summary>
    public class MpcpStatisticsMessage : AutoPackMessage, IGetMessage
    {
        [MessageField(PackAttributes.MSG_LENGTH_SPECIAL_HANDLE)]
        public Directions direction;

        [MessageField(PackAttributes.UINT32 | PackAttributes.SETANDGETONLY)]
        public UInt32 Frames;
        [MessageField(PackAttributes.UINT32 | PackAttributes.SETANDGETONLY)]
        public UInt32 DiscoveryWindows;
        [MessageField(PackAttributes.UINT32 | PackAttributes.SETANDGETONLY)]
        public UInt32 DiscoveryTimeout;
        [MessageField(PackAttributes.UINT32 | PackAttributes.SETANDGETONLY)]
        public UInt32 RegisterRequests;
        [MessageField(PackAttributes.UINT32 | PackAttributes.SETANDGETONLY)]
        public UInt32 RegisterAcks;
        [MessageField(PackAttributes.UINT32 | PackAttributes.SETANDGETONLY)]
        public UInt32 RegisterReports;
        [MessageField(PackAttributes.UINT32 | PackAttributes.SETANDGETONLY)]
        public UInt32 Gates;
        [MessageField(PackAttributes.UINT32 | PackAttributes.SETANDGETONLY)]
        public UInt32 Registers;
        [MessageField(PackAttributes.MSG_LENGTH_SPECIAL_HANDLE)]
        public OltCommunicationLib.TaggedLabel target = new OltTaggedLogicalLinkLabel(MacAddress.Default);
        
        public MpcpStatisticsMessage()
        {
            SetToGetMessage();
        }

        /// <summary>
        /// RegisterAcks and RegisterReports do not appear in this text.
        /// </summary>
        public override string ToString()
        {
            return "Frames: " + Frames +
                "\nDiscoveryWindows: " + DiscoveryWindows +
                "\nDiscovery Timeouts: " + DiscoveryTimeout +
                "\nRegister requests: " + RegisterRequests +
                "\nGates: " + Gates +
                "\nRegisters: " + Registers;
        }

        public void SetToGetMessage()
        {
            SetType(MessageTypes.GET_C8_GET, MessageIds.GetMpcpStatistics);
        }
    }

    /// <summary>
    /// Gets or sets the bridging mode and the MAC entry count for one logical link.
    /// </summary>
    public class BridgingModeMessage : AutoPackMessage, ISetMessage, IGetMessage, ILinkLabel
    {
        [MessageField(PackAttributes.SETANDGETONLY | PackAttributes.UNSIGNED16)]
        public BridgeModes bridgingMode;

        [MessageField(PackAttributes.SETANDGETONLY | PackAttributes.UNSIGNED16)]
        public ushort macEntries;

        [MessageField(PackAttributes.MSG_LENGTH_SPECIAL_HANDLE)]
        public OltCommunicationLib.LogicalLinkLabel linkLabel = OltCommunicationLib.LogicalLinkLabel.Default;

        public BridgingModeMessage(MacAddress linkLabel)
        {
            this.linkLabel = new OltCommunicationLib.LogicalLinkLabel(linkLabel);
        }
        
        public BridgingModeMessage()
        {
            
        }
        public void SetToGetMessage()
        {
            SetType(MessageTypes.GET_C8_GET, MessageIds.GetOltBridgingMode);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SET_A8_SET, MessageIds.SetOltBridgingMode);
        }

        /// <summary>
        /// Setting this replaces the whole link label with a new one built from the given MAC.
        /// </summary>
        public MacAddress LinkLabel
        {
            get
            {
                return linkLabel.linkMac;
            }
            set
            {
                linkLabel = new OltCommunicationLib.LogicalLinkLabel(value);
            }
        }
    }

    /// <summary>
    /// Only levels 0 to 2 get values in GetDefaults. Levels 3 to 7 are left at zero.
    /// </summary>
    public class ManageDbaPollingRateHighResolution : AutoPackMessage, IGetMessage, ISetMessage
    {
        public static ManageDbaPollingRateHighResolution GetDefaults
        {
            get
            {
                // The default levels are 15, 30 and 59. No type is set, so SetToGetMessage or
                // SetToSetMessage must be called first.
                return new ManageDbaPollingRateHighResolution() { level0 = 15, level1 = 30, level2 = 59 };
            }
        }

        [MessageField(PackAttributes.SETANDGETONLY | PackAttributes.UNSIGNED16)]
        public ushort level0;
        [MessageField(PackAttributes.SETANDGETONLY | PackAttributes.UNSIGNED16)]
        public ushort level1;
        [MessageField(PackAttributes.SETANDGETONLY | PackAttributes.UNSIGNED16)]
        public ushort level2;
        [MessageField(PackAttributes.SETANDGETONLY | PackAttributes.UNSIGNED16)]
        public ushort level3;
        [MessageField(PackAttributes.SETANDGETONLY | PackAttributes.UNSIGNED16)]
        public ushort level4;
        [MessageField(PackAttributes.SETANDGETONLY | PackAttributes.UNSIGNED16)]
        public ushort level5;
        [MessageField(PackAttributes.SETANDGETONLY | PackAttributes.UNSIGNED16)]
        public ushort level6;
        [MessageField(PackAttributes.SETANDGETONLY | PackAttributes.UNSIGNED16)]
        public ushort level7;

        public ManageDbaPollingRateHighResolution()
        {

        }
        public void SetToGetMessage()
        {
            SetType(MessageTypes.GET_C8_GET, MessageIds.GetDbaPollingRateHighResolution);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SET_A8_SET, MessageIds.SetDbaPollingRateHighResolution);
        }
    }

    /// <summary>
    /// Gets or sets the rising and falling thresholds for one statistic on one entity and
    /// direction. The entity is null until a caller assigns it.
    /// </summary>
    public class ManageStatisticAlarmThresholds : AutoPackMessage, IGetMessage, ISetMessage, INoAutoTest
    {
        [MessageField(PackAttributes.MSG_LENGTH_SPECIAL_HANDLE)]
        public OltCommunicationLib.TaggedLabel entity;

        [MessageField(PackAttributes.UNSIGNED16 | PackAttributes.FIXED | PackAttributes.SETANDGETONLY)]
        public Directions direction;

        [MessageField(PackAttributes.UNSIGNED16 | PackAttributes.FIXED | PackAttributes.SETANDGETONLY)]
        public StatisticsIds statID;

        [MessageField(PackAttributes.UINT32 | PackAttributes.SETANDGETONLY)]
        public uint risingThreshold;

        [MessageField(PackAttributes.UINT32 | PackAttributes.SETANDGETONLY)]
        public uint fallingThreshold;

        public ManageStatisticAlarmThresholds()
        {
            SetToGetMessage();
        }

        public void SetToGetMessage()
        {
            SetType(MessageTypes.GET_C8_GET, MessageIds.GetStatisticThreshold);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SET_A8_SET, MessageIds.SetStatisticThreshold);
        }
    }

    /// <summary>
    /// The direction field is sent after the seven weights and defaults to downstream.
    /// </summary>
    public class ManageShaperDropDownWeights : AutoPackMessage, IGetMessage, ISetMessage, INoLabel
    {
        [MessageField(PackAttributes.SETANDGETONLY | PackAttributes.UNSIGNED16)]
        public ushort DropDownLevel1;

        [MessageField(PackAttributes.SETANDGETONLY | PackAttributes.UNSIGNED16)]
        public ushort DropDownLevel2;

        [MessageField(PackAttributes.SETANDGETONLY | PackAttributes.UNSIGNED16)]
        public ushort DropDownLevel3;

        [MessageField(PackAttributes.SETANDGETONLY | PackAttributes.UNSIGNED16)]
        public ushort DropDownLevel4;

        [MessageField(PackAttributes.SETANDGETONLY | PackAttributes.UNSIGNED16)]
        public ushort DropDownLevel5;

        [MessageField(PackAttributes.SETANDGETONLY | PackAttributes.UNSIGNED16)]
        public ushort DropDownLevel6;

        [MessageField(PackAttributes.SETANDGETONLY | PackAttributes.UNSIGNED16)]
        public ushort DropDownLevel7;

        [MessageField(PackAttributes.SETANDGETONLY | PackAttributes.UNSIGNED16)]
        public Directions d = Directions.Downstream;

        public ManageShaperDropDownWeights()
        {
            SetToGetMessage();
        }

        public void SetToGetMessage()
        {
            SetType(MessageTypes.GET_C8_GET, MessageIds.GetShaperDropDownWeights);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SET_A8_SET, MessageIds.SetShaperDropDownWeights);
        }
    }

    public class ManageDbaPollingRates : AutoPackMessage, IGetMessage, ISetMessage, INoLabel
    {
        [MessageField(PackAttributes.SETANDGETONLY | PackAttributes.UNSIGNED16)]
        public ushort PollingRateAtLevel0;

        [MessageField(PackAttributes.SETANDGETONLY | PackAttributes.UNSIGNED16)]
        public ushort PollingRateAtLevel1;

        [MessageField(PackAttributes.SETANDGETONLY | PackAttributes.UNSIGNED16)]
        public ushort PollingRateAtLevel2;

        [MessageField(PackAttributes.SETANDGETONLY | PackAttributes.UNSIGNED16)]
        public ushort PollingRateAtLevel3;

        [MessageField(PackAttributes.SETANDGETONLY | PackAttributes.UNSIGNED16)]
        public ushort PollingRateAtLevel4;

        [MessageField(PackAttributes.SETANDGETONLY | PackAttributes.UNSIGNED16)]
        public ushort PollingRateAtLevel5;

        [MessageField(PackAttributes.SETANDGETONLY | PackAttributes.UNSIGNED16)]
        public ushort PollingRateAtLevel6;

        [MessageField(PackAttributes.SETANDGETONLY | PackAttributes.UNSIGNED16)]
        public ushort PollingRateAtLevel7;

        public ManageDbaPollingRates()
        {
            SetToGetMessage();
        }

        public void SetToGetMessage()
        {
            SetType(MessageTypes.GET_C8_GET, MessageIds.GetDBAPollingRates);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SET_A8_SET, MessageIds.SetDBAPollingRates);
        }
    }

    /// <summary>
    /// The timeout is in milliseconds. No type is set on construction.
    /// </summary>
    public class ManageOltMpcpDeregistrationTimeout : AutoPackMessage, IGetMessage, ISetMessage
    {
        [MessageField(PackAttributes.UINT32 | PackAttributes.SETANDGETONLY)]
        public uint timeToWaitBeforeDeregMs;

        public void SetToGetMessage()
        {
            this.SetType(MessageTypes.GET_C8_GET, MessageIds.HxCmdGetMpcpDeregistrationTimeout);
        }

        public void SetToSetMessage()
        {
            this.SetType(MessageTypes.SET_A8_SET, MessageIds.HxCmdSetMpcpDeregistrationTimeout);
        }
    }
}
