/*
 * Defines byte-backed enums for OLT bridging configuration: the network type, a flags set of
 * bridging parameters, and the bridging type of a logical link. Each member carries a Comment
 * attribute with its display text.
 */
using System;
using AutoPacker;

namespace VelvaLin.Classification
{
    [Comment("Possible bridging config network types")]
    public enum TkOltBridgingNetworkType : byte
    {
        [Comment("Single Network (both NNI to same switch)")]
        SingleNetwork = 0,
        [Comment("Double Network (each NNI to different L2 net)")]
        DoubleNetwork = 1
    }

    /// <summary>
    /// Flags lets AllowTaggedOnSimpleBridge be combined with other bits by bitwise OR. Test it with
    /// a mask, since None is zero and HasFlag(None) is true for any value.
    /// </summary>
    [Flags]
    [Comment("Flags for OLT bridging parameters")]
    public enum TkOltBridgingConfigParams : byte
    {
        [Comment("No flags set")]
        None = 0x00,
        [Comment("Allow VLAN-tagged frames in simple bridge mode")]
        AllowTaggedOnSimpleBridge = 0x01
    }

    /// <summary>
    /// Values are explicit and contiguous from 0 to 15, so a new type takes the next free number
    /// and must stay within byte range.
    /// </summary>
    [Comment("Possible bridging types for an OLT logical link")]
    public enum TkOltBridgingType : byte
    {
        [Comment("Simple Bridged")]
        SimpleBridged = 0,
        [Comment("Dedicated Single VLAN")]
        DedSingleVlan = 1,
        [Comment("Dedicated Double VLAN")]
        DedDoubleVlan = 2,
        [Comment("Shared VLAN")]
        SharedVlan = 3,
        [Comment("Transparent VLAN")]
        TransparentVlan = 4,
        [Comment("Translated VLAN")]
        TranslatedVlan = 5,
        [Comment("Link Cross-Connect")]
        LinkCrossConnect = 6,
        [Comment("Priority VLAN")]
        PriVlan = 7,
        [Comment("Priority Copy Single VLAN")]
        PriCopySingleVlan = 8,
        [Comment("Priority Copy Double VLAN")]
        PriCopyDoubleVlan = 9,
        [Comment("Priority Copy Shared VLAN")]
        PriCopySharedVlan = 10,
        [Comment("Priority Shared VLAN")]
        PrioritySharedVlan = 11,
        [Comment("Priority Simple Bridged")]
        PriSimpleBridged = 12,
        [Comment("Transparent Priority Shared VLAN")]
        TransparentPriSharedVlan = 13,
        [Comment("Transparent Priority Shared VLAN With Broadcast")]
        TransparentSharedVlanWithBroadcast = 14,
        [Comment("Double tagged Shared VLAN")]
        DoubleTaggedSharedVlan = 15,
    }
}
