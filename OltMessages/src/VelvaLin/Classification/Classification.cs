using System;
using System.Collections.Generic;

using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
    #region Autonomous messages

    /// <summary>
    /// Autonomous classification for captured frame data
    /// </summary>
    [TkMessageClassifier(0x8015, MessageTypes.Autonomous)]
    [Comment("A frame that was captured by the OLT and sent to the host")]
    public class TkAutoCapturedFrame : TkAutonomousMessage
    {
        /// <summary>
        /// Source port for captured frame
        /// </summary>
        [MessageField(PackAttributes.Address)]
        [Comment("The source of the frame")]
        public TkTaggedLabelBase source;

        /// <summary>
        /// Captured frame -- Stitched in with following payload section
        /// </summary>
        [MessageField(PackAttributes.Data)]
        [Comment("The frame that was captured")]
        public TkContinuousList<byte> frame;
    }

    /// <summary>
    /// Autonomous classification for captured frame data sent from the OLT to the
    /// host.  This message includes a destination ID.
    /// </summary>
    [TkMessageClassifier(0x8024, MessageTypes.Autonomous)]
    [Comment("A frame that was captured by the OLT and sent to the host (including destination info)")]
    public class TkAutoCapturedFrameWithDest : TkAutonomousMessage
    {
        /// <summary>
        /// Source port for captured frame
        /// </summary>
        [MessageField(PackAttributes.Address)]
        [Comment("The source of the frame")]
        public TkTaggedLabelBase source;

        /// <summary>
        /// Destination ID related to this frame
        /// </summary>
        [MessageField(PackAttributes.Address)]
        [Comment("The destination ID related to the frame")]
        public ushort destID;

        /// <summary>
        /// Captured frame -- Stitched in with following payload section
        /// </summary>
        [MessageField(PackAttributes.Data)]
        [Comment("The frame that was captured")]
        public TkContinuousList<byte> frame;
    }
    #endregion

    #region OLT Bridging
    /// <summary>
    /// OLT bridging type message
    /// </summary>
    [TkMessageClassifier(0x0184, MessageTypes.Get)]
    [TkMessageClassifier(0x0185, MessageTypes.Set)]
    [Comment("Control the bridging mode of an OLT link")]
    public class TkOltBridgingMode : TkMessage
    {
        /// <summary>
        /// Target link to read or set bridging type
        /// </summary>
        [MessageField(PackAttributes.Address | PackAttributes.MacAddress | PackAttributes.Utilities)]
        [Comment("Target OLT link")]
        public TkMacAddr link;

        /// <summary>
        /// OLT bridging type
        /// </summary>
        [MessageField(PackAttributes.Payload | PackAttributes.Uint32 | PackAttributes.Utilities)]
        [Comment("Bridging mode for the link")]
        public TkOltBridgingType bridgingType;

        /// <summary>
        /// This is packed as 16 bits, so limits above 65535 cannot be expressed. The neighbouring
        /// bridging type and queue labels are packed as 32-bit fields.
        /// </summary>
        [MessageField(PackAttributes.Payload | PackAttributes.Uint16 | PackAttributes.Utilities)]
        [Comment("MAC table entry limit")]
        public ushort macTableEntryLimit;

        /// <summary>
        /// Downstream queue
        /// </summary>
        [MessageField(PackAttributes.Payload | PackAttributes.Uint32 | PackAttributes.Utilities)]
        [Comment("Downstream unicast queue label")]
        public TkOltQueueLabel downstreamQueue;

        /// <summary>
        /// Upstream queue
        /// </summary>
        [MessageField(PackAttributes.Payload | PackAttributes.Uint32 | PackAttributes.Utilities)]
        [Comment("Upstream unicast queue label")]
        public TkOltQueueLabel upstreamQueue;

        /// <summary>
        /// Multicast queue
        /// </summary>
        [MessageField(PackAttributes.Payload | PackAttributes.Uint32 | PackAttributes.Utilities)]
        [Comment("Multicast queue label")]
        public TkOltQueueLabel mcastQueue;
    }

    /// <summary>
    /// OLT Global Bridging Configuration message
    /// </summary>
    [TkMessageClassifier(0x004f, MessageTypes.Get)]
    [TkMessageClassifier(0x0050, MessageTypes.Set)]
    [Comment("Manage OLT global bridging configuration parameters")]
    public class TkOltGlobalBridgingConfig : TkMessage
    {
        /// <summary>
        /// Age out time
        /// </summary>
        [MessageField(PackAttributes.Payload | PackAttributes.Utilities)]
        [Comment("How long before addresses age in ms")]
        public uint ageTimeMs;

        /// <summary>
        /// Downstream frames reset bridge table aging timers
        /// </summary>
        [MessageField(PackAttributes.Payload | PackAttributes.Boolean | PackAttributes.Utilities)]
        [Comment("Downstream frames reset the ageing timer")]
        public bool downFramesResetAgeTime;

        /// <summary>
        /// Number of shared/shared VLANs per ONU
        /// </summary>
        [MessageField(PackAttributes.Payload | PackAttributes.Utilities | PackAttributes.Uint8)]
        [Comment("Number of shared/shared VLANs")]
        public byte numSharedVlans;

        /// <summary>
        /// Allow simple bridging
        /// </summary>
        [MessageField(PackAttributes.Payload | PackAttributes.Boolean | PackAttributes.Utilities)]
        [Comment("Allow simple bridging")]
        public bool allowSimpleBridge;

        /// <summary>
        /// Overwrite MAC learning entries
        /// </summary>
        [MessageField(PackAttributes.Payload | PackAttributes.Boolean | PackAttributes.Utilities)]
        [Comment("Mac learning overwrite")]
        public bool macOverwrite;

        /// <summary>
        /// Drop downstream frames from unlearned device(s)
        /// </summary>
        [MessageField(PackAttributes.Payload | PackAttributes.Boolean | PackAttributes.Utilities)]
        [Comment("Discard unlearned MAC")]
        public bool discardUnlearned;

        /// <summary>
        /// Additional bridge configuration parameters
        /// </summary>
        [MessageField(PackAttributes.Payload | PackAttributes.Uint32 | PackAttributes.Utilities)]
        [Comment("Configuration parameters")]
        public TkOltBridgingConfigParams flags;
    }

    /// <summary>
    /// OLT priority copy mapping
    /// </summary>
    [TkMessageClassifier(0x0059, MessageTypes.Get)]
    [TkMessageClassifier(0x005a, MessageTypes.Set)]
    [Comment("OLT priority copy mapping")]
    public class TkOltPriCopyMap : TkMessage
    {
        /// <summary>
        /// Reserved (set to zero)
        /// </summary>
        [MessageField(PackAttributes.Utilities | PackAttributes.Data | PackAttributes.FixedArrayByte), TkFixedLength(10)]
        [Comment("Reserved set to zero"), DisplayInfo(DisplayModeInfo.AsHex)]
        public readonly TkFixedList<byte> setToZero;

        /// <summary>
        /// mode for copying to A
        /// </summary>
        [MessageField(PackAttributes.Payload | PackAttributes.Utilities | PackAttributes.Uint8)]
        [Comment("Set to TOS")]
        public TkPriCopySelect modeA;

        /// <summary>
        /// Mode for copying to B
        /// </summary>
        [MessageField(PackAttributes.Payload | PackAttributes.Utilities | PackAttributes.Uint8)]
        [Comment("Set to COS")]
        public TkPriCopySelect modeB;

        /// <summary>
        /// Precedence field
        /// </summary>
        [MessageField(PackAttributes.Payload | PackAttributes.Utilities | PackAttributes.Uint8)]
        [Comment("Precedence for copy")]
        public TkPriCopyPrec prec;

        /// <summary>
        /// Default COS value
        /// </summary>
        [MessageField(PackAttributes.Payload | PackAttributes.Utilities | PackAttributes.Uint8)]
        [Comment("Default COS")]
        public byte defaultCos;

        /// <summary>
        /// priority A map
        /// </summary>
        [MessageField(PackAttributes.Payload | PackAttributes.Utilities)]
        [Comment("Map for A"), TkMaxLength(8)]
        public readonly TkCountListU8<byte> mapA;

        /// <summary>
        /// priority B map
        /// </summary>
        [MessageField(PackAttributes.Payload | PackAttributes.Utilities)]
        [Comment("Map for B"), TkMaxLength(8)]
        public readonly TkCountListU8<byte> mapB;
    }

    /// <summary>
    /// Mac Table Static Entry Message
    /// </summary>
    [TkMessageClassifier(0x0025, MessageTypes.Add)]
    [TkMessageClassifier(0x0026, MessageTypes.Remove)]
    [Comment("Manage static bridging entry to a link")]
    public class TkOltStaticBridgingEntry : TkMessage
    {
        /// <summary>
        /// Target link
        /// </summary>
        [MessageField(PackAttributes.MacAddress | PackAttributes.Address | PackAttributes.Utilities)]
        [Comment("Link to add bridging entry to")]
        public TkMacAddr link;

        /// <summary>
        /// Static entry MAC Address
        /// </summary>
        [MessageField(PackAttributes.MacAddress | PackAttributes.Payload | PackAttributes.Utilities)]
        [Comment("Static bridigng to add/delete")]
        public TkMacAddr targetMac;
    }

    /// <summary>
    /// Mac Table Get Static Entries Message
    /// </summary>
    [TkMessageClassifier(0x0027, MessageTypes.Get)]
    [Comment("Get OLT static bridging entries for link")]
    public class TkOltGetStaticEntries : TkMessage
    {
        /// <summary>
        /// Target link
        /// </summary>
        [MessageField(PackAttributes.MacAddress | PackAttributes.Address | PackAttributes.Utilities)]
        [Comment("Link to get entries for")]
        public TkMacAddr link;

        /// <summary>
        /// Static MAC Addresses
        /// </summary>
        [MessageField(PackAttributes.Payload | PackAttributes.Utilities)]
        [Comment("Static bridging entries for link")]
        public readonly TkCountListU16<TkMacAddr> staticMacs;
    }

    /// <summary>
    /// Mac Table Get Dynamic Entries Message
    /// </summary>
    [TkMessageClassifier(0x0028, MessageTypes.Get)]
    [Comment("Get OLT dynamic bridging entries for link")]
    public class TkOltGetDynamicEntries : TkMessage
    {
        /// <summary>
        /// Target link
        /// </summary>
        [MessageField(PackAttributes.MacAddress | PackAttributes.Address | PackAttributes.Utilities)]
        [Comment("Link to get entries for")]
        public TkMacAddr link;

        /// <summary>
        /// Dynamic MAC Addresses
        /// </summary>
        [MessageField(PackAttributes.Payload | PackAttributes.Utilities)]
        [Comment("Dynamic bridging entries for link")]
        public readonly TkCountListU16<TkMacAddr> dynamicMacs;
    }

    /// <summary>
    /// Mac Table Clear Dynamic Entries Message
    /// </summary>
    [TkMessageClassifier(0x0029, MessageTypes.Post)]
    [Comment("Clear all dynamic bridging entries from OLT")]
    public class TkOltClearDynamicEntries : TkMessage
    {
    }

    /// <summary>
    /// Mac Table Clear Static Entries For Link Message
    /// </summary>
    [TkMessageClassifier(0x013e, MessageTypes.Post)]
    [Comment("Clear all static entries for link")]
    public class TkOltClearStaticEntriesForLink : TkMessage
    {
        /// <summary>
        /// Target link
        /// </summary>
        [MessageField(PackAttributes.MacAddress | PackAttributes.Address | PackAttributes.Utilities)]
        [Comment("Link to clear entries for")]
        public TkMacAddr link;
    }

    /// <summary>
    /// Mac Table Clear Dynamic Entries For Link Message
    /// </summary>
    [TkMessageClassifier(0x013f, MessageTypes.Post)]
    [Comment("Clear all dynamic entries for link")]
    public class TkOltClearDynamicEntriesForLink : TkMessage
    {
        /// <summary>
        /// Target link
        /// </summary>
        [MessageField(PackAttributes.MacAddress | PackAttributes.Address | PackAttributes.Utilities)]
        [Comment("Link to clear entries for")]
        public TkMacAddr link;
    }

    /// <summary>
    /// This pair is the payload of TkOltAddVlanTag and the element type of the list returned by
    /// TkOltVlansForLink, so changing it changes both layouts. Deletion takes only the network tag,
    /// so the translated tag plays no part in matching on delete.
    /// </summary>
    [Comment("A network+translated VLAN tag")]
    public class TkOltVlanTagAndTrans : TkAutoConstruct
    {
        /// <summary>
        /// VLAN tag
        /// </summary>
        [MessageField(PackAttributes.Payload | PackAttributes.VlanTag | PackAttributes.Utilities)]
        [Comment("Network VLAN tag")]
        public TkVlanTag networkVlan;

        /// <summary>
        /// Translated VLAN tag
        /// </summary>
        [MessageField(PackAttributes.Payload | PackAttributes.VlanTag | PackAttributes.Utilities)]
        [Comment("Translated VLAN tag")]
        public TkVlanTag translatedVlan;
    }

    /// <summary>
    /// OLT VLAN Tag add message
    /// </summary>
    [TkMessageClassifier(0x002b, MessageTypes.Post)]
    [Comment("Add VLAN tag for link")]
    public class TkOltAddVlanTag : TkMessage
    {
        /// <summary>
        /// Target link
        /// </summary>
        [MessageField(PackAttributes.Address | PackAttributes.MacAddress | PackAttributes.Utilities)]
        [Comment("Link to set VLAN tag for")]
        public TkMacAddr link;

        /// <summary>
        /// VLAN tag
        /// </summary>
        [MessageField(PackAttributes.Payload | PackAttributes.Utilities)]
        [Comment("Tag to add")]
        public TkOltVlanTagAndTrans toAdd;
    }

    /// <summary>
    /// OLT VLAN Tag delete message
    /// </summary>
    [TkMessageClassifier(0x002c, MessageTypes.Post)]
    [Comment("Delete VLAN tag for link")]
    public class TkOltDeleteVlanTag : TkMessage
    {
        /// <summary>
        /// Target link
        /// </summary>
        [MessageField(PackAttributes.Address | PackAttributes.MacAddress | PackAttributes.Utilities)]
        [Comment("Link to set VLAN tag for")]
        public TkMacAddr link;

        /// <summary>
        /// VLAN tag
        /// </summary>
        [MessageField(PackAttributes.Payload | PackAttributes.Utilities)]
        [Comment("Tag to delete")]
        public TkVlanTag networkVlan;
    }

    /// <summary>
    /// OLT links for VLAN message
    /// </summary>
    [TkMessageClassifier(0x0051, MessageTypes.Get)]
    [Comment("Get links associated with VLAN")]
    public class TkOltLinksForVlan : TkMessage
    {
        /// <summary>
        /// Target VLAN tag
        /// </summary>
        [MessageField(PackAttributes.Address | PackAttributes.VlanTag | PackAttributes.Utilities)]
        [Comment("Tag to get links for")]
        public TkVlanTag networkVlan;

        /// <summary>
        /// MAC list
        /// </summary>
        [MessageField(PackAttributes.Payload | PackAttributes.Utilities)]
        [Comment("Links associated with tag")]
        public readonly TkCountListU16<TkMacAddr> links;
    }

    /// <summary>
    /// OLT VLAN tags for link message
    /// </summary>
    [TkMessageClassifier(0x002a, MessageTypes.Get)]
    [Comment("Get VLAN tags associated with link")]
    public class TkOltVlansForLink : TkMessage
    {
        /// <summary>
        /// Target link
        /// </summary>
        [MessageField(PackAttributes.Address | PackAttributes.MacAddress | PackAttributes.Utilities)]
        [Comment("Link to get VLANs for")]
        public TkMacAddr link;

        /// <summary>
        /// Tag list
        /// </summary>
        [MessageField(PackAttributes.Payload | PackAttributes.Utilities)]
        [Comment("Tags associated with link")]
        public readonly TkCountListU16<TkOltVlanTagAndTrans> tags;
    }
    #endregion
}
