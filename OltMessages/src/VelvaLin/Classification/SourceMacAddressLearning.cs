/*
 * Declares the messages that manage MAC address entries per destination and report rule block
 * usage. Most are keyed by a destination, domain, MAC or port field flagged as a get, set, delete
 * or clear key. Their remaining fields are flagged as values that are sent or returned. Several
 * classes share one shape and differ only in ID and message type, and one class is registered
 * twice so its fields serve both add and delete. TkAutoDuplicateLearnedMac is the one autonomous
 * message here and derives from TkAutonomousMessage instead of TkMessage.
 */
using System;
using System.Collections.Generic;
using MeldeRo;
using AutoPacker;

namespace VelvaLin.Classification
{
    /// <summary>
    /// Two classifier attributes register one class for both the add message and the delete
    /// message, so the same two fields are used for each.
    /// </summary>
    [TkMessageClassifier(0x01d3, MessageTypes.AddMessage)]
    [TkMessageClassifier(0x01d4, MessageTypes.DeleteMessage)]
    [Comment("Add/delete static entries per destination")]
    public class TkDestinationStaticEntries : TkMessage
    {
        /// <summary>
        /// Flagged as a key for set and delete, so the destination goes out with both registered
        /// message types.
        /// </summary>
        [MessageField(PackAttributes.RxGetKey | PackAttributes.TxSetKey | PackAttributes.TxDeleteKey)]
        [Comment("Target destination ID")]
        public UInt16 destID;
        /// <summary>
        /// The MAC is flagged as a set value and an add value, with no delete flag.
        /// </summary>
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxSetValue | PackAttributes.TxAddValue)]
        [Comment("Learned MAC address")]
        public TkMacAddr mac;
    }
    /// <summary>
    /// Reads every static MAC for one destination: the destination is the get key and the list
    /// comes back as the value.
    /// </summary>
    [TkMessageClassifier(0x01d5, MessageTypes.GetMessage)]
    [Comment("Get static entries per destination")]
    public class TkDestinationGetStaticEntries : TkMessage
    {
        [MessageField(PackAttributes.RxGetKey | PackAttributes.TxGetKey)]
        [Comment("Target destination ID")]
        public UInt16 destID;
        /// <summary>
        /// The list is built empty with the message and filled when a reply is unpacked.
        /// </summary>
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxGetValue)]
        [Comment("Learned MAC addresses")]
        public readonly TkCountListU16<TkMacAddr> macs = new TkCountListU16<TkMacAddr>();
    }
    /// <summary>
    /// Has the same layout as TkDestinationGetStaticEntries; only the ID and the kind of entries
    /// differ.
    /// </summary>
    [TkMessageClassifier(0x01d6, MessageTypes.GetMessage)]
    [Comment("Get dynamic entries per destination")]
    public class TkDestinationGetDynamicEntries : TkMessage
    {
        [MessageField(PackAttributes.RxGetKey | PackAttributes.TxGetKey)]
        [Comment("Target destination ID")]
        public UInt16 destID;
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxGetValue)]
        [Comment("Learned MAC addresses")]
        public readonly TkCountListU16<TkMacAddr> macs = new TkCountListU16<TkMacAddr>();
    }
    /// <summary>
    /// Clear messages carry only the destination key, so they act on every static entry of that
    /// destination rather than a chosen subset.
    /// </summary>
    [TkMessageClassifier(0x01d7, MessageTypes.ClearMessage)]
    [Comment("Clear all static entries for a destination")]
    public class TkDestinationClearStaticEntries : TkMessage
    {
        [MessageField(PackAttributes.RxGetKey | PackAttributes.TxClearKey)]
        [Comment("Target destination ID")]
        public UInt16 destID;
    }
    /// <summary>
    /// Counterpart of the class above for dynamic entries, with the same single key field.
    /// </summary>
    [TkMessageClassifier(0x01d8, MessageTypes.ClearMessage)]
    [Comment("Clear all dynamic entries for a destination")]
    public class TkDestinationClearDynamicEntries : TkMessage
    {
        [MessageField(PackAttributes.RxGetKey | PackAttributes.TxClearKey)]
        [Comment("Target destination ID")]
        public UInt16 destID;
    }
    /// <summary>
    /// Declared as a delete message, it packs delete keys and values, so only the listed MACs
    /// are sent with it.
    /// </summary>
    [TkMessageClassifier(0x0211, MessageTypes.DeleteMessage)]
    [Comment("Clear all dynamic entries for a destination")]
    public class TkDestinationDeleteDynamicEntries : TkMessage
    {
        /// <summary>
        /// As the delete key, the destination is packed into the delete message together with the
        /// MAC list below.
        /// </summary>
        [MessageField(PackAttributes.RxGetKey | PackAttributes.TxDeleteKey)]
        [Comment("Target destination ID")]
        public UInt16 destID;
        /// <summary>
        /// Flagged as a delete value, so the listed MACs are the ones named in the request.
        /// </summary>
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxDeleteValue)]
        [Comment("Learned MAC addresses")]
        public readonly TkCountListU16<TkMacAddr> macs = new TkCountListU16<TkMacAddr>();
    }

    /// <summary>
    /// Works as a reverse lookup: the MAC is the key, and the reply carries the domain and
    /// destination IDs.
    /// </summary>
    [TkMessageClassifier(0x0212, MessageTypes.GetMessage)]
    [Comment("Gathers destination info for a given learned MAC address")]
    public class TkDestinationInfoForMac : TkMessage
    {
        [MessageField(PackAttributes.RxGetKey | PackAttributes.TxGetKey)]
        [Comment("Target learned MAC address")]
        public TkMacAddr mac;
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxGetValue)]
        [Comment("Corresponding domain ID")]
        public UInt16 domainID;
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxGetValue)]
        [Comment("Corresponding destination ID")]
        public UInt16 destID;
    }

    /// <summary>
    /// ID 0x8022 is at or above FirstMultiPartAutonomousMessageID, so MessageHeader.UnpackRx reads
    /// a return code for it, plus a sequence number when that code is multi-part.
    /// </summary>
    [TkMessageClassifier(0x8022, MessageTypes.Autonomous)]
    [Comment("Sent whenever the OLT learns a single MAC address on two different links")]
    public class TkAutoDuplicateLearnedMac : TkAutonomousMessage
    {
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxSetValue)]
        [Comment("Domain ID")]
        public UInt16 domainID;
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxSetValue)]
        [Comment("Old destination ID")]
        public UInt16 oldDestID;
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxSetValue)]
        [Comment("New destination ID")]
        public UInt16 newDestID;
        /// <summary>
        /// The MAC is the key even though it is declared after the three ID values.
        /// </summary>
        [MessageField(PackAttributes.RxGetKey | PackAttributes.TxSetKey)]
        [Comment("Learned MAC address")]
        public TkMacAddr mac;
    }

    /// <summary>
    /// Returns six byte counters for one domain, each limited by its type to 0 to 255.
    /// </summary>
    [TkMessageClassifier(0x0236, MessageTypes.GetMessage)]
    [Comment("Gathers how many LUE blocks are taken by domain rules")]
    public class TkDomainRuleBlockUsage : TkMessage
    {
        [MessageField(PackAttributes.RxGetKey | PackAttributes.TxGetKey)]
        [Comment("Target domain ID")]
        public UInt16 domainID;
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxGetValue)]
        [Comment("Downstream entries allocated (downstream stage C rule block)")]
        public byte downstreamEntriesAllocated;
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxGetValue)]
        [Comment("Downstream entries free (downstream stage C rule block)")]
        public byte downstreamEntriesFree;
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxGetValue)]
        [Comment("Flooding/IPMC entries allocated (downstream stage F rule block)")]
        public byte floodingEntriesAllocated;
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxGetValue)]
        [Comment("Flooding/IPMC entries free (downstream stage F rule block)")]
        public byte floodingEntriesFree;
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxGetValue)]
        [Comment("Upstream entries allocated")]
        public byte upstreamEntriesAllocated;
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxGetValue)]
        [Comment("Upstream entries free")]
        public byte upstreamEntriesFree;
    }

    /// <summary>
    /// Element type of TkDestinationRuleBlockUsage.upstreamLinks; it has no classifier, so it is
    /// packed only inside that list.
    /// </summary>
    [Comment("LUE block usage per destination link")]
    public class TkDestinationRuleBlockUsageLink : TkAutoConstruct
    {
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxInclude)]
        [Comment("Upstream entries allocated")]
        public byte upstreamEntriesAllocated;
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxInclude)]
        [Comment("Upstream entries free")]
        public byte upstreamEntriesFree;
    }

    /// <summary>
    /// Fixed downstream counters come first, followed by a variable list with one upstream entry
    /// per link.
    /// </summary>
    [TkMessageClassifier(0x0237, MessageTypes.GetMessage)]
    [Comment("Gathers how many LUE blocks are taken by destination rules")]
    public class TkDestinationRuleBlockUsage : TkMessage
    {
        [MessageField(PackAttributes.RxGetKey | PackAttributes.TxGetKey)]
        [Comment("Target destination ID")]
        public UInt16 destID;
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxGetValue)]
        [Comment("Downstream entries allocated")]
        public byte downstreamEntriesAllocated;
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxGetValue)]
        [Comment("Downstream entries free")]
        public byte downstreamEntriesFree;
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxGetValue)]
        [Comment("ONU-to-ONU entries allocated (downstream stage F rule block)")]
        public byte onuToOnuEntriesAllocated;
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxGetValue)]
        [Comment("ONU-to-ONU entries free (downstream stage F rule block)")]
        public byte onuToOnuEntriesFree;
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxGetValue)]
        [Comment("LUE block usage per link (upstream)")]
        public readonly TkCountListU8<TkDestinationRuleBlockUsageLink> upstreamLinks = new TkCountListU8<TkDestinationRuleBlockUsageLink>();
    }

    [TkMessageClassifier(0x0238, MessageTypes.GetMessage)]
    [Comment("Gathers how many LUE blocks are taken by OLT port rules")]
    public class TkOltPortRuleBlockUsage : TkMessage
    {
        /// <summary>
        /// Keyed by a TkTaggedLabelBase rather than by a numeric ID.
        /// </summary>
        [MessageField(PackAttributes.RxGetKey | PackAttributes.TxGetKey)]
        [Comment("Target OLT port label")]
        public TkTaggedLabelBase target;
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxGetValue)]
        [Comment("LUE entries allocated")]
        public byte entriesAllocated;
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxGetValue)]
        [Comment("LUE entries free")]
        public byte entriesFree;
    }

    /// <summary>
    /// Has the same get-key-plus-MAC-list shape as the static and dynamic entry gets, under its own
    /// ID.
    /// </summary>
    [TkMessageClassifier(0x0247, MessageTypes.GetMessage)]
    [Comment("Gets the list of MAC source addresses that a destination has seen upstread but are learned by another destination.")]
    public class TkDestMacMovedList : TkMessage
    {
        [MessageField(PackAttributes.RxGetKey | PackAttributes.TxGetKey)]
        [Comment("Target destination ID")]
        public UInt16 destID;
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxGetValue)]
        [Comment("List of MAC address entries")]
        public readonly TkCountListU16<TkMacAddr> entries = new TkCountListU16<TkMacAddr>();
    }
}
