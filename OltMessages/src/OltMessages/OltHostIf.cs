/*
 * Message classes for the OLT host interface, packed and unpacked by AutoPacker. The MessageField
 * attribute on each public field gives the width it takes on the wire. Classes that implement
 * IGetMessage and ISetMessage serve both directions, so the caller must call SetToGetMessage or
 * SetToSetMessage to choose the message type and id before sending. The GET-only class fixes its
 * type in the constructor. Each field marked TGIT_COUNT is declared directly before an array
 * field.
 */
using System.Collections.Generic;

using AutoPacker;
using Utilities;

namespace OltMessages
{
    /// <remarks>
    /// This message will set the Bridging Mode to ( Transparent / VLAN Aware ) along with limit
    /// how many mac address that can be learned up till 2048 ( tgit ).
    /// </remarks>
    public class HostIfOltBridgingMode : AutoPackMessage, IGetMessage, ISetMessage
    {
        /// <summary>
        /// Six octets, as in the other messages that carry a link MAC. It starts as
        /// MacAddress.Default until the caller sets it.
        /// </summary>
        [MessageField(PackAttributes.SIX_OCTETS)]
        public MacAddress link = MacAddress.Default;

        [MessageField(PackAttributes.ONE_OCTET)]
        public BridgeModes bridgingMode;

        /// <summary>
        /// Each of the three queue labels packs into two octets and starts as a new LabelOltQueue.
        /// </summary>
        [MessageField(PackAttributes.TWO_OCTETS)]
        public LabelOltQueue downstreamQueue = new LabelOltQueue();

        [MessageField(PackAttributes.TWO_OCTETS)]
        public LabelOltQueue upstreamQueue = new LabelOltQueue();

        [MessageField(PackAttributes.TWO_OCTETS)]
        public LabelOltQueue floodingQueue = new LabelOltQueue();

        [MessageField(PackAttributes.TWO_OCTETS)]
        public ushort macEntries;

        /// <summary>
        /// Both methods keep the same field layout and change only the message type and the Get or
        /// Set id.
        /// </summary>
        public void SetToGetMessage()
        {
            SetType(MessageTypes.MSG_TYPE_GET, MessageIds.GetOltBridgingMode);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.MSG_TYPE_SET, MessageIds.SetOltBridgingMode);
        }
    }

    /// <remarks>
    /// This message will set the Bridging Configuration parameters.
    /// </remarks>
    public class HostIfOnuBridgingConfiguration : AutoPackMessage, IGetMessage, ISetMessage
    {
        /// <summary>
        /// This address goes out as six octets.
        /// </summary>
        [MessageField(PackAttributes.SIX_OCTETS)]
        public MacAddress onu = MacAddress.Default;

        /// <summary>
        /// Two octets, followed by two one-octet option enums.
        /// </summary>
        [MessageField(PackAttributes.TWO_OCTETS)]
        public ushort learnLimit;

        [MessageField(PackAttributes.ONE_OCTET)]
        public OnuBridgingUnknownMac floodOpt;

        [MessageField(PackAttributes.ONE_OCTET)]
        public OnuLocalSwitching switchingOpt;

        /// <summary>
        /// The last field, and the only one here that also has MessageContinueOnlyIfDataLeft(1) in
        /// addition to its one-octet width.
        /// </summary>
        [MessageContinueOnlyIfDataLeft(1)]
        [MessageField(PackAttributes.ONE_OCTET)]
        public OnuBurstTolerance downstreamBurstOpt;

        public void SetToGetMessage()
        {
            SetType(MessageTypes.MSG_TYPE_GET, MessageIds.GetOnuBridgingConfiguration);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.MSG_TYPE_SET, MessageIds.SetOnuBridgingConfiguration);
        }
    }

    /// <remarks>
    /// This message will set the OLT Bridging Configuration parameters.
    /// </remarks>
    public class HostIfOltBridgingConfiguration : AutoPackMessage, IGetMessage, ISetMessage
    {
            /// <summary>
            /// A four-octet age limit opens the message. The one-octet options after it have their
            /// own defaults.
            /// </summary>
            [MessageField( PackAttributes.FOUR_OCTETS )]
        public uint learnedEntryAgeLimit;

        /// <summary>
        /// A new instance sends Overwrite and Flood for these two options unless the caller changes
        /// them.
        /// </summary>
        [MessageField(PackAttributes.ONE_OCTET)]
        public MacLearningOverwrite macLearningOverwrite = MacLearningOverwrite.Overwrite;

        [MessageField(PackAttributes.ONE_OCTET)]
        public DiscardUnknownMac discardUnknownMac = DiscardUnknownMac.Flood;

        [MessageField(PackAttributes.ONE_OCTET)]
        public DownstreamsFrameResetAge downstreamFramesResetAge;

        [MessageField(PackAttributes.ONE_OCTET)]
        public byte numberOfBridgedVlans;

        [MessageField(PackAttributes.ONE_OCTET)]
        public AllowSimpleBridging allowSimpleBridging;

        [MessageField(PackAttributes.ONE_OCTET)]
        public BridgingOptions options;

        public void SetToGetMessage()
        {
            SetType(MessageTypes.MSG_TYPE_GET, MessageIds.GetBridgingConfiguration);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.MSG_TYPE_SET, MessageIds.SetBridgingConfiguration);
        }
    }

    /// <remarks>
    /// This message will get the logical links belonging to a VLAN tag.
    /// </remarks>
    public class HostIfGetLogicalLinksForVlanTag : AutoPackMessage
    {
        /// <summary>
        /// The network VID.
        /// </summary>
        [MessageField(PackAttributes.TWO_OCTETS)]
        public VlanTag netVlan = new VlanTag();

        /// <summary>
        /// Number of links
        /// </summary>
        [MessageField(PackAttributes.TGIT_COUNT | PackAttributes.TWO_OCTETS)]
        public ushort linkCount;

        /// <summary>
        /// List of Onu macs belonging to this network VID
        /// </summary>
        [MessageField(PackAttributes.SIX_OCTETS)]
        public MacAddress[] links = new MacAddress[0];

        /// <summary>
        /// This message is GET-only, so its type and id are fixed when it is built.
        /// </summary>
        public HostIfGetLogicalLinksForVlanTag()
        {
            SetType(MessageTypes.MSG_TYPE_GET, MessageIds.GetLogicalLinksforVLANTag);
        }
    }

    /// <remarks>
    /// This message will set the Map between 802.1p CoS and IPv4 ToS
    /// </remarks>
    public class HostIfPriorityCopyMapping : AutoPackMessage, IGetMessage, ISetMessage
    {
        /// <summary>
        /// Ten reserved bytes lead the message. A new byte[10] is zero-filled, so they are sent as
        /// zeros unless someone sets them.
        /// </summary>
        [MessageField(PackAttributes.TEN_OCTETS)]
        public byte[] reserved = new byte[10];

        /// <summary>
        /// A new mapping defaults mode A to IpTos and mode B to Cos.
        /// </summary>
        [MessageField(PackAttributes.ONE_OCTET)]
        public PriorityModeA priModeA = PriorityModeA.IpTos;

        [MessageField(PackAttributes.ONE_OCTET)]
        public PriorityModeB priModeB = PriorityModeB.Cos;

        [MessageField(PackAttributes.ONE_OCTET)]
        public AbPrecedence abPrec;

        [MessageField(PackAttributes.ONE_OCTET)]
        public Priority defaultCos;

        /// <summary>
        /// A one-octet count field declared just before aTable, which starts with 8 one-octet
        /// Priority entries. bCount and bTable below have the same layout.
        /// </summary>
        [MessageField(PackAttributes.TGIT_COUNT | PackAttributes.ONE_OCTET)]
        public byte aCount;

        [MessageField(PackAttributes.ONE_OCTET)]
        public Priority[] aTable = new Priority[ 8 ];

        [MessageField(PackAttributes.TGIT_COUNT | PackAttributes.ONE_OCTET)]
        public byte bCount;

        [MessageField(PackAttributes.ONE_OCTET)]
        public Priority[] bTable = new Priority[ 8 ];

        public void SetToGetMessage()
        {
            SetType(MessageTypes.MSG_TYPE_GET, MessageIds.GetPriorityCopyMapping);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.MSG_TYPE_SET, MessageIds.SetPriorityCopyMapping);
        }
    }
}
