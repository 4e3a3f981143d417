/*
 * Declares OLT management message types as classes that hold only attribute-annotated fields and
 * no methods. Each MessageField attribute describes one part of the payload. Each
 * TkMessageClassifier attribute binds a class to a numeric code, and a second code marked
 * Acknowledgement or Response gives the reply form where one exists. TkOltInfo is reused by both
 * the autonomous ready notice and the information query, so a change to its fields changes both
 * messages. Entry classes derive from TkAutoConstruct and appear inside counted or continuous
 * lists.
 */
namespace VelvaLin.OltManagement
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using AutoPacker;
    using MeldeRo;
    using Utilities;

    #region TkAutoOltReady

    /// <summary>
    /// Autonomous notice code 0x8000, sent without a request. Its only field is the shared
    /// TkOltInfo body, packed as LogicalWithCount16 rather than the plain Stack used by
    /// TkOltInformation.
    /// </summary>
    [Comment("Sent by the OLT when it is ready")]
    [TkMessageClassifier(0x8000, MessageTypes.AutonomousMessage | MessageTypes.CPU16)]
    public class TkAutoOltReady : TkAutonomousMessage
    {
        [MessageField(PackAttributes.LogicalWithCount16)]
        public TkOltInfo info;
    }

    #endregion // TkAutoOltReady

    #region TkOltInfo

    /// <summary>
    /// Shared by TkAutoOltReady and TkOltInformation, so adding, removing or reordering a field
    /// here changes both messages. Every field up to chipVersion is read unconditionally, and only
    /// the two trailing port counts tolerate a short payload.
    /// </summary>
    [Comment("Structure which actually holds the OLT information")]
    public class TkOltInfo : TkAutoConstruct
    {
        [MessageField(PackAttributes.OnuManagement)]
        [Comment("The MAC address assigned to the OLT EPON port")]
        public TkMacAddr oltEponMac;

        /// <summary>
        /// Must stay in place even though it is unused, because removing it would shift vendorOui
        /// and every field after it.
        /// </summary>
        [MessageField(PackAttributes.OnuManagement)]
        [Comment("Not used in >=R2.0")]
        public ushort reserved;
        
        [MessageField(PackAttributes.OnuManagement)]
        [Comment("The IEEE OUI of the manufacturer of the OLT (as retrieved from OLT personality)")]
        public TkOui vendorOui;
        
        [Comment("The product code of the OLT (as retrieved from OLT personality)")]
        [MessageField(PackAttributes.OnuManagement)]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        public ushort productCode;
        
        [Comment("The product version of the OLT (as retrieved from OLT personality)")]
        [MessageField(PackAttributes.OnuManagement)]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        public ushort productVersion;
        
        [Comment("The firmware version that the OLT is running")]
        [MessageField(PackAttributes.OnuManagement)]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        public ushort firmwareVersion;
        
        /// <summary>
        /// Exactly 64 bytes, set by TkFixedLength. The field is readonly, so the list object is
        /// fixed when the class is built and only its contents are filled in.
        /// </summary>
        [Comment("Vendor defined personality region")]
        [MessageField(PackAttributes.OnuManagement)]
        [DisplayInfo(DisplayModeInfo.AsHex)][TkFixedLength(64)]
        public readonly TkFixedList<byte> vendorInfo;

        [Comment("OLT chip JEDEC ID")]
        [MessageField(PackAttributes.OnuManagement)]
        public ushort jedecId;

        [Comment("Ixnedex chip product ID")]
        [MessageField(PackAttributes.OnuManagement)]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        public ushort chipId;

        [Comment("Ixnedex chip product revision")]
        [MessageField(PackAttributes.OnuManagement)]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        public uint chipVersion;

        /// <summary>
        /// Unpacked only when at least one byte remains.
        /// Otherwise it keeps the default of 1, so an older OLT that omits it reads as one port.
        /// </summary>
        [Comment("Number of EPON ports on the OLT")]
        [DefaultValue("1")]
        [MessageContinueOnlyIfDataLeft(sizeof(byte))]
        [MessageField(PackAttributes.OnuManagement)]
        public byte numEponPorts;

        /// <summary>
        /// Follows the same rule as numEponPorts and is checked after it. A payload with one spare
        /// byte fills numEponPorts and leaves this field at 1, and a payload with no spare byte
        /// leaves both at 1.
        /// </summary>
        [Comment("Number of NNI ports on the OLT")]
        [DefaultValue("1")]
        [MessageContinueOnlyIfDataLeft(sizeof(byte))]
        [MessageField(PackAttributes.OnuManagement)]
        public byte numNniPorts;
    }

    #endregion // TkOltInfo

    #region TkOltInformation

    /// <summary>
    /// Query code 0x0007, which returns the same TkOltInfo body as the 0x8000 ready notice, here
    /// packed as Stack.
    /// </summary>
    [TkMessageClassifier(0x0007)]
    [Comment("Gathers information about an OLT")]
    public class TkOltInformation : TkMessage
    {
        [Comment("OLT information structure")]
        [MessageField(PackAttributes.Stack)]
        public TkOltInfo info;
    }

    #endregion // TkOltInformation

    #region TkOltEnable

    /// <summary>
    /// Action code 0x0008 with no payload, so the code alone makes up the request. It pairs with
    /// TkOltDisable at 0x0009.
    /// </summary>
    [TkMessageClassifier(0x0008, MessageTypes.Action)]
    [Comment("Enable an OLT")]
    public class TkOltEnable : TkMessage
    {

    }

    #endregion // TkOltEnable

    #region TkOltGetEnabled

    /// <summary>
    /// Query code 0x0113, whose only payload is the enabled flag. Unlike TkOltEnable and
    /// TkOltDisable, it carries no Action marker.
    /// </summary>
    [TkMessageClassifier(0x0113)]
    [Comment("Gets whether or not an OLT is enabled")]
    public class TkOltGetEnabled : TkMessage
    {
        [Comment("OLT enabled status")]
        [MessageField(PackAttributes.Stack)]
        public bool enabled;
    }

    #endregion // TkOltGetEnabled

    #region TkOltDisable

    [Comment("Disable an OLT")]
    [TkMessageClassifier(0x0009, MessageTypes.Action)]
    public class TkOltDisable : TkMessage
    {

    }

    #endregion // TkOltDisable

    #region TkOltNvsState

    /// <summary>
    /// Request 0x012D and acknowledgement 0x012E. Holding two flags lets a change to NVS be pending
    /// after the next boot while current still shows the state in force. afterNextBoot is packed as
    /// StackWithCount16 and current as plain Stack.
    /// </summary>
    [TkMessageClassifier(0x012D)]
    [Comment("Sets whether or not NVS is enabled for the OLT")]
    [TkMessageClassifier(0x012E, MessageTypes.Acknowledgement)]
    public class TkOltNvsState : TkMessage
    {
        [Comment("OLT NVS enabled status after next boot")]
        [MessageField(PackAttributes.StackWithCount16)]
        public bool afterNextBoot;

        [Comment("Current OLT NVS enabled status")]
        [MessageField(PackAttributes.Stack)]
        public bool current;
    }

    #endregion // TkOltNvsState

    #region TkOltRestoreDefaults

    /// <summary>
    /// Action code 0x000A with no payload. It erases NVS, whereas TkOltNvsState only switches NVS
    /// use on or off.
    /// </summary>
    [TkMessageClassifier(0x000A, MessageTypes.Action)]
    [Comment("Restore OLT default configuration by erasing NVS")]
    public class TkOltRestoreDefaults : TkMessage
    {

    }

    #endregion // TkOltRestoreDefaults

    #region TkOltAutoMsgControl

    /// <summary>
    /// Request 0x000C and acknowledgement 0x000D carry two fixed flags, one for alarms and one for
    /// discoveries. TkOltAutoMsgGeneration handles the same concern per message ID.
    /// </summary>
    [Comment("Control what autonomous messages OLT sends")]
    [TkMessageClassifier(0x000C)]
    [TkMessageClassifier(0x000D, MessageTypes.Acknowledgement)]
    public class TkOltAutoMsgControl : TkMessage
    {
        [Comment("OLT automatically notifies host of alarms")]
        [MessageField(PackAttributes.StackWithCount16)]
        public bool autoReportAlarms;

        [Comment("OLT automatically notifies host of link discoveries")]
        [MessageField(PackAttributes.StackWithCount16)]
        public bool autoReportDiscoveries;
    }

    #endregion // TkOltAutoMsgControl

    #region TkOltAutoMsgGeneration

    /// <summary>
    /// Codes 0x0213 and 0x0214. Unlike TkOltAutoMsgControl, the payload is a list with a 16-bit
    /// count, so one exchange can switch many message IDs.
    /// </summary>
    [TkMessageClassifier(0x0213)]
    [TkMessageClassifier(0x0214, MessageTypes.Acknowledgement)]
    [Comment("Control what autonomous messages OLT sends")]
    public class TkOltAutoMsgGeneration : TkMessage
    {
        [Comment("Per-message generation options")]
        [MessageField(PackAttributes.StackWithCount16)]
        public readonly TkCountListU16<TkAutoMsgGenerationEntry> entries;
    }

    /// <summary>
    /// One list entry pairs a single message ID with its generate flag.
    /// </summary>
    [Comment("Options for whether or not the OLT should generate a single autonomous message")]
    public class TkAutoMsgGenerationEntry : TkAutoConstruct
    {
        [Comment("The message ID of the autonomous message")]
        [MessageField(PackAttributes.OnuManagement)]
        public ushort messageID;

        [Comment("Whether or not to generate the message")]
        [MessageField(PackAttributes.OnuManagement)]
        public bool generate;
    }

    #endregion // TkOltAutoMsgGeneration

    #region TkOltMpcpRegGateTiming

    /// <summary>
    /// Codes 0x0186 and 0x0187. port picks the EPON port, and gateMode, lastDelayUs and gates
    /// describe that port's registration gate sequence.
    /// </summary>
    [Comment("Manage OLT MPCP registration gate timing")]
    [TkMessageClassifier(0x0186)]
    [TkMessageClassifier(0x0187, MessageTypes.Acknowledgement)]
    public class TkOltMpcpRegGateTiming : TkMessage
    {
        [Comment("OLT EPON port to control")]
        [MessageField(PackAttributes.Logical)]
        public TkPortLabel port;

        [Comment("Gate mode to use")]
        [MessageField(PackAttributes.StackWithCount16)]
        public TkMpcpRegGateMode gateMode;

        [Comment("Time to give the ONU to respond with Reg ACK after last gate")]
        [MessageField(PackAttributes.StackWithCount16)]
        public uint lastDelayUs;

        /// <summary>
        /// Each entry is one gate in the order it is sent, holding its flags and the delay before
        /// it. lastDelayUs applies after the final entry.
        /// </summary>
        [Comment("Gate sequence description")]
        [MessageField(PackAttributes.StackWithCount16)]
        public readonly TkCountListU16<TkMpcpGateInfo> gates;
    }

    [Comment("MPCP gate mode info")]
    public class TkMpcpGateInfo : TkAutoConstruct
    {
        [Comment("Flags to attach to gate")]
        [MessageField(PackAttributes.OnuManagement)]
        public TkMpcpRegGateFlag flags;

        [Comment("Delay before sending this gate in the sequence")]
        [MessageField(PackAttributes.OnuManagement)]
        public uint usDelayBefore;
    }

    #endregion // TkOltMpcpRegGateTiming

    #region TkOltLoadInfo

    /// <summary>
    /// Query code 0x00A8, which returns a version and CRC pair for each of five loads: boot,
    /// personality, two application loads and diagnostic. Each pair is a 16-bit version followed by
    /// a 32-bit CRC.
    /// </summary>
    [Comment("Gathers information about the firmware loads on the OLT")]
    [TkMessageClassifier(0x00A8)]
    public class TkOltLoadInfo : TkMessage
    {

        [Comment("Version number of the boot load")]
        [MessageField(PackAttributes.Stack)]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        public ushort bootVer;

        [Comment("CRC of the boot load")]
        [MessageField(PackAttributes.Stack)]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        public uint bootCrc;

        [Comment("Version number of the personality load")]
        [MessageField(PackAttributes.Stack)]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        public ushort persVer;

        [Comment("CRC of the personality load")]
        [MessageField(PackAttributes.Stack)]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        public uint persCrc;

        [Comment("Version number of the first app load")]
        [MessageField(PackAttributes.Stack)]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        public ushort app0Ver;

        [Comment("CRC of the first app load")]
        [MessageField(PackAttributes.Stack)]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        public uint app0Crc;

        [Comment("Version number of the second app load")]
        [MessageField(PackAttributes.Stack)]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        public ushort app1Ver;

        [Comment("CRC of the second app load")]
        [MessageField(PackAttributes.Stack)]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        public uint app1Crc;

        [Comment("Version number of the diagnostic load")]
        [MessageField(PackAttributes.Stack)]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        public ushort diagVer;

        [Comment("CRC of the diagnostic load")]
        [MessageField(PackAttributes.Stack)]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        public uint diagCrc;
    }
    #endregion // TkOltLoadInfo

    #region TkOltOneQueueConfig

    /// <summary>
    /// A size and count pair, with size measured in 1280-byte blocks. For example, queueCount 3
    /// with queueSize 4 means three queues of 5120 bytes each, 15360 bytes in all.
    /// </summary>
    [Comment("OLT queue config (per queue size)")]
    public class TkOltQueueSizeCount : TkAutoConstruct
    {
        [Comment("Number of queues at the given size")]
        [MessageField(PackAttributes.StackWithCount16)]
        public ushort queueCount;

        [Comment("Size of the queue in 1280 byte blocks")]
        [MessageField(PackAttributes.StackWithCount16)]
        public ushort queueSize;
    }

    /// <summary>
    /// Per-port list of size and count pairs, capped at 256 entries by TkMaxLength. The list is
    /// readonly, so entries are added to the existing list rather than the list being replaced.
    /// </summary>
    [Comment("OLT queue config (per port)")]
    public class TkOltOneQueueConfig : TkAutoConstruct
    {
        [Comment("List of queue sizes/counts for this port")]
        [MessageField(PackAttributes.StackWithCount16)]
        [TkMaxLength(256)]
        public readonly TkCountListU16<TkOltQueueSizeCount> queueSizes;
    }

    #endregion // TkOltOneQueueConfig

    #region TkOltDeleteMulticastLink

    /// <summary>
    /// Action code 0x0106, which names the link only by its MAC. It pairs with TkOltMulticastLink
    /// (0x0104 and 0x0105), which allocates the link.
    /// </summary>
    [Comment("Delete multicast link")]
    [TkMessageClassifier(0x0106, MessageTypes.Action)]
    public class TkOltDeleteMulticastLink : TkMessage
    {
        [Comment("Target OLT link")]
        [MessageField(PackAttributes.Logical)]
        public TkMacAddr link;
    }

    #endregion // TkOltDeleteMulticastLink

    #region TkOltMulticastLink

    /// <summary>
    /// Request 0x0104 is answered by a Response at 0x0105 rather than an acknowledgement.
    /// reqQueueSizes is a list of queue sizes with a 16-bit count.
    /// </summary>
    [TkMessageClassifier(0x0104)]
    [TkMessageClassifier(0x0105, MessageTypes.Response)]
    [Comment("Control the allocation of multicast links")]
    public class TkOltMulticastLink : TkMessage
    {
        [Comment("Target OLT link")]
        [MessageField(PackAttributes.Logical)]
        public TkMacAddr link;

        [Comment("Required queue sizes for link")]
        [MessageField(PackAttributes.StackWithCount16)]
        public readonly TkCountListU16<ushort> reqQueueSizes;
    }

    #endregion // TkOltMultiCastLinks

    #region TkOltGetMulticastLinks

    /// <summary>
    /// Query code 0x0107. links is a TkContinuousList, unlike the counted lists used elsewhere in
    /// this file.
    /// </summary>
    [TkMessageClassifier(0x0107)]
    [Comment("Gets the list of current multicast links")]
    public class TkOltGetMulticastLinks : TkMessage
    {
        [Comment("Multicast links")]
        [MessageField(PackAttributes.Stack)]
        public readonly TkContinuousList<TkMacAddr> links;
    }

    #endregion // TkOltGetMulticastLinks

    #region TkOltOamExtensionSetInfo

    /// <summary>
    /// Holds only type and length. TkOltOamExtensionSets uses this form for its request-flagged
    /// list and the full TkOamExtensionSetInfo for its response list.
    /// </summary>
    [Comment("Information per OAM extension set (trimmed, as sent on a get request)")]
    public class TkOamExtensionSetInfoTrimmed : TkAutoConstruct
    {
        [Comment("Type of the OAM extension set")]
        [MessageField(PackAttributes.OnuManagement)]
        public TkOamExtensionSetType type;

        [Comment("Length of data following this")]
        [MessageField(PackAttributes.OnuManagement)]
        public byte length;
    }

    /// <summary>
    /// Full form of the entry: the same type and length come first, then version, OUI and state.
    /// Keep those first two fields in step with TkOamExtensionSetInfoTrimmed.
    /// </summary>
    [Comment("Information per OAM extension set")]
    public class TkOamExtensionSetInfo : TkAutoConstruct
    {
        [Comment("Type of the OAM extension set")]
        [MessageField(PackAttributes.OnuManagement)]
        public TkOamExtensionSetType type;

        [Comment("Length of data following this")]
        [MessageField(PackAttributes.OnuManagement)]
        public byte length;

        [Comment("Version of the OAM extension set")]
        [MessageField(PackAttributes.OnuManagement)]
        public byte version;

        [Comment("Vendor OUI to use")]
        [MessageField(PackAttributes.OnuManagement)]
        public TkOui oui;

        [Comment("The current statet of the extension set")]
        [MessageField(PackAttributes.OnuManagement)]
        public TkOamExtensionSetState state;
    }

    #endregion // OamExtensionSetInfo

    #region TkOltOamExtensionSets

    /// <summary>
    /// Codes 0x01B3 and 0x01B4. target may be a whole OLT or a single link. requestOamSets is
    /// flagged Req and Noactions while oamSets is flagged Rsp, so each direction carries its own
    /// list, and both are capped at 16 entries.
    /// </summary>
    [TkMessageClassifier(0x01B3)]
    [TkMessageClassifier(0x01B4, MessageTypes.Acknowledgement)]
    [Comment("Control extension sets supported by the OLT (globally or per-link)")]
    public class TkOltOamExtensionSets : TkMessage
    {
        [Comment("Target OLT or OLT link")]
        [MessageField(PackAttributes.Logical)]
        public TkTaggedLabelBase target;

        [Comment("Extension sets supported by this OLT")]
        [MessageField(PackAttributes.Req | PackAttributes.Noactions)]
        [TkMaxLength(16)]
        public readonly TkContinuousList<TkOamExtensionSetInfoTrimmed> requestOamSets;

        [Comment("Extension sets supported by this OLT")]
        [MessageField(PackAttributes.Rsp)]
        [TkMaxLength(16)]
        public readonly TkContinuousList<TkOamExtensionSetInfo> oamSets;
    }

    #endregion // OltGetExtensionSets

    #region TkOltOamExtensionSetPrecedence

    [Comment("Precedence per OAM extension set")]
    public class TkOamExtensionSetPrecedenceRecord : TkAutoConstruct
    {
        [Comment("Type of the OAM extension set")]
        [MessageField(PackAttributes.OnuManagement)]
        public TkOamExtensionSetType type;

        [Comment("The precedence for this OAM extension set (0 = off/1 = highest/255 = lowest)")]
        [MessageField(PackAttributes.OnuManagement)]
        public byte precedence;
    }

    /// <summary>
    /// Codes 0x021A and 0x021B. The records list uses TkCountListU8, an 8-bit count, so at most 255
    /// records fit in one message.
    /// </summary>
    [TkMessageClassifier(0x021A)]
    [TkMessageClassifier(0x021B, MessageTypes.Acknowledgement)]
    [Comment("Control extension set priorities on the OLT")]
    public class TkOltOamExtensionSetPrecedence : TkMessage
    {
        [Comment("Target OLT")]
        [MessageField(PackAttributes.Logical)]
        public TkTaggedLabelBase target;

        [Comment("Precedence records")]
        [MessageField(PackAttributes.StackWithCount16)]
        public readonly TkCountListU8<TkOamExtensionSetPrecedenceRecord> precedenceRecords;
    }

    #endregion // TkOltOamExtensionSetPrecedence

    #region TkOltFieldSelectors

    /// <summary>
    /// Class-level tag for OAM extension set subclasses. It has the same shape as
    /// TkLegacyOnuInfoTlvClassifierAttribute: the value form binds a subclass to one classifier
    /// value, and the parameterless form is the one placed on TkLegacyOnuInfoTlvUnknown.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Class)]
    public class TkOamExtensionSetClassifierAttribute : ObjectClassifierAttribute
    {
        public TkOamExtensionSetClassifierAttribute(object classifier) : base(classifier) { }
        public TkOamExtensionSetClassifierAttribute() : base() { }
    }

    /// <summary>
    /// One selector describes a bit field. dwordOffset picks a 32-bit word, lsb gives the first bit
    /// and bitWidth the number of bits. For example, lsb 8 with bitWidth 12 covers bits 8 through
    /// 19 of the word at dwordOffset.
    /// </summary>
    [Comment("Single OLT field selector")]
    public class TkOltFieldSelector : TkAutoConstruct
    {
        [Comment("Reference count")]
        [MessageField(PackAttributes.OnuManagement)]
        public ushort refCount;

        [Comment("Layer select")]
        [MessageField(PackAttributes.OnuManagement)]
        public byte layerSelect;

        [Comment("DWORD offset into field")]
        [MessageField(PackAttributes.OnuManagement)]
        public byte dwordOffset;

        [Comment("Least significant bit offset")]
        [MessageField(PackAttributes.OnuManagement)]
        public byte lsb;

        [Comment("Bit width of field")]
        [MessageField(PackAttributes.OnuManagement)]
        public byte bitWidth;
    }

    /// <summary>
    /// Codes 0x01CB and 0x01CC. fields is a TkCountListU8, so one message holds at most 255
    /// selectors.
    /// </summary>
    [Comment("Changes the field selectors on the LUE of an OLT")]
    [TkMessageClassifier(0x01CB)]
    [TkMessageClassifier(0x01CC, MessageTypes.Acknowledgement)]
    public class TkOltFieldSelectors : TkMessage
    {
        [Comment("LUE Field selectors")]
        [MessageField(PackAttributes.StackWithCount16)]
        public readonly TkCountListU8<TkOltFieldSelector> fields;
    }

    #endregion // TkOltFieldSelectors
}
