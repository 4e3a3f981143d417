using System;
using System.Collections.Generic;
using AutoPacker;
using VelvaLin;
using MeldeRo;

namespace VelvaLin.Orphan
{
    /// <summary>
    /// Helper class for TkOltPortLacpConfig
    /// </summary>
    [Comment("Single pass-through override (per VID)")]
    public class TkPassThroughOverride : TkAutoConstruct
    {
        /// <summary>
        /// VLAN ID to override
        /// </summary>
        [MessageField(PackAttributes.Packable | PackAttributes.AlwaysPacked)]
        [Comment("VLAN ID to override")]
        public ushort vid;
        /// <summary>
        /// Action to override with
        /// </summary>
        [Comment("Action to override with")]
        [MessageField(PackAttributes.Packable | PackAttributes.AlwaysPacked)]
        public TkPassThroughAction action;
    }

    /// <summary>
    /// LACP passthrough parameters (default pass-through and overrides per VID)
    /// </summary>
    [Comment("Pass-through message parameters")]
    public class TkPassThroughParams : TkAutoConstruct
    {
        /// <summary>
        /// Default behavior for all VLANs
        /// </summary>
        [MessageField(PackAttributes.Packable | PackAttributes.AlwaysPacked)]
        [Comment("Default behavior for all VLANs")]
        public TkPassThroughAction defaultTagged;
        /// <summary>
        /// Default behavior for non-tagged frames
        /// </summary>
        [MessageField(PackAttributes.Packable | PackAttributes.AlwaysPacked)]
        [Comment("Default behavior for non-tagged frames")]
        public TkPassThroughAction defaultNonTagged;
        /// <summary>
        /// List of overrides
        /// </summary>
        [Comment("Override VLAN entries")]
        [MessageField(PackAttributes.Packable | PackAttributes.AlwaysPacked)]
        public readonly TkCountListU16<TkPassThroughOverride> overrides;
    }

    /// <summary>
    /// Configures LACP pass-through for an OLT port
    /// </summary>
    [Comment("OLT port LACP pass-through configuration")]
    [TkMessageClassifier(242, MessageTypes.Get)]
    [TkMessageClassifier(243, MessageTypes.Set)]
    public class TkOltPortLacpConfig : TkMessage
    {
        /// <summary>
        /// Target OLT port
        /// </summary>
        [Comment("Target OLT port")]
        [MessageField(PackAttributes.Compressed | PackAttributes.Index | PackAttributes.AlwaysPacked | PackAttributes.Key)]
        public TkPortLabel target;
        /// <summary>
        /// LACP pass-through configuration parameters
        /// </summary>
        [Comment("LACP configuration parameters")]
        [MessageField(PackAttributes.Settable | PackAttributes.Gettable | PackAttributes.Packable | PackAttributes.Required | PackAttributes.AlwaysPacked)]
        public TkPassThroughParams param;
    }

    /// <summary>
    /// Helper class for TkOltPortLacpStats
    /// </summary>
    [Comment("Pass-through statistics (per VLAN)")]
    public class TkPassThroughStatsVlan : TkAutoConstruct
    {
        /// <summary>
        /// VLAN tag
        /// </summary>
        [Comment("VLAN tag")]
        [MessageField(PackAttributes.AlwaysPacked | PackAttributes.Packable)]
        public TkVlanTag vlan;
        /// <summary>
        /// Number of frames that were "passed through" to be processed by software
        /// </summary>
        [Comment("Number of frames dropped/forwarded by software")]
        [MessageField(PackAttributes.AlwaysPacked | PackAttributes.Packable)]
        public uint count;
    }

    /// <summary>
    /// Helper class for TkOltPortLacpStats
    /// </summary>
    [Comment("Pass-through statistics info")]
    public class TkPassThroughStatsParams : TkAutoConstruct
    {
        /// <summary>
        /// Untagged frames received
        /// </summary>
        [Comment("Untagged frames received")]
        [MessageField(PackAttributes.AlwaysPacked | PackAttributes.Packable)]
        public uint rxUntagged;
        /// <summary>
        /// Frames that got through hardware lookup but failed in software
        /// </summary>
        [Comment("Frames that got forwarded by hardware but failed at software")]
        [MessageField(PackAttributes.AlwaysPacked | PackAttributes.Packable)]
        public uint hardwareLookupFail;
        /// <summary>
        /// Dropped frames
        /// </summary>
        [Comment("Dropped frames")]
        [MessageField(PackAttributes.AlwaysPacked | PackAttributes.Packable)]
        public uint framesDropped;
        /// <summary>
        /// Frames that got dropped at software lookup
        /// </summary>
        [Comment("Frames that were dropped by software lookup")]
        [MessageField(PackAttributes.AlwaysPacked | PackAttributes.Packable)]
        public uint softwareLookupFail;
        /// <summary>
        /// "Passed through" frames for each VLAN
        /// </summary>
        [Comment("Per-VLAN stats")]
        [MessageField(PackAttributes.AlwaysPacked | PackAttributes.Packable)]
        public readonly TkContinuousList<TkPassThroughStatsVlan> vlans;
    }

    /// <summary>
    /// LACP pass-through statistics (for OLT ports only)
    /// </summary>
    [Comment("OLT port LACP pass-through statistics")]
    [TkMessageClassifier(248, MessageTypes.Get)]
    public class TkOltPortLacpStats : TkMessage
    {
        /// <summary>
        /// Target OLT port
        /// </summary>
        [Comment("Target OLT port")]
        [MessageField(PackAttributes.Compressed | PackAttributes.Index | PackAttributes.AlwaysPacked | PackAttributes.Key)]
        public TkPortLabel target;
        /// <summary>
        /// Auto reset on read
        /// </summary>
        [MessageField(PackAttributes.AutoResetOnRead)]
        [Comment("Set to reset stats after read")]
        public bool resetOnRead;
        /// <summary>
        /// The actual stats info
        /// </summary>
        [Comment("LACP statistics body")]
        [MessageField(PackAttributes.Gettable)]
        public TkPassThroughStatsParams param;
    }

    /// <summary>
    /// Controls where ONU ARP messages that go to 255.255.255.255 will be replicated
    /// </summary>
    [Comment("ONU port ARP replication destination")]
    [TkMessageClassifier(238, MessageTypes.Get)]
    [TkMessageClassifier(239, MessageTypes.Set)]
    public class TkOnuArpReplicationDestination : TkMessage
    {
        /// <summary>
        /// Target ONU port
        /// </summary>
        [Comment("Target ONU port")]
        [MessageField(PackAttributes.Compressed | PackAttributes.Index | PackAttributes.AlwaysPacked | PackAttributes.Key)]
        public TkPortLabel onuPort;
        /// <summary>
        /// Bitmap of ports to replicate ARPs to 255.255.255.255 destinations
        /// </summary>
        [Comment("Destination bitmap (user ports on port 0, links on port 1-N")]
        [MessageField(PackAttributes.Settable | PackAttributes.Gettable | PackAttributes.Required | PackAttributes.Packable | PackAttributes.AlwaysPacked)]
        public ushort destBmp;
    }
}
