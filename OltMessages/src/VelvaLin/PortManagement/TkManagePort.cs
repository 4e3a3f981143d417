/*
 * Declares Port Management message classes that the packer maps to message IDs through their
 * TkMessageClassifier attributes. Each message class pairs one ID with OLT_SET_VALUE and another
 * with ONU_RESP_OP_B, or has a single TK_OP_ONLY ID. TkMessagePacker.GetMessageIDForType picks the
 * ID whose assoc type matches when packing, and Unpack goes the other way from a header's ID.
 * Fields marked IdField name the port a message applies to, PackInAll | UnpackInAll fields are
 * flagged both ways, and UnpackInOltResponseOnly fields carry no pack flag. The TkAutoConstruct
 * classes are entries nested in the lists of the larger messages.
 */
using System.Collections.Generic;

using MeldeRo;
using AutoPacker;

namespace VelvaLin.PortManagement
{
    /// <summary>
    /// Manage OLT or ONU port parameters.
    /// 
    /// Group: Port Management
    /// ID: 0x15/0x16
    /// </summary>
    [TkMessageClassifier(
        messageID: 0x16,
        assocType: MessageTypes.OLT_SET_VALUE)]
    [TkMessageClassifier(
        messageID: 0x15,
        assocType: MessageTypes.ONU_RESP_OP_B)]
    [Comment("Manage OLT/ONU port parameters")]
    public class TkManagePort : TkMessage
    {
        /// <summary>
        /// Marked IdField, as is the port field of each message class here. Worked example of the
        /// classifiers above: packing a TkManagePort as OLT_SET_VALUE gives ID 0x16, as
        /// ONU_RESP_OP_B gives 0x15, and any other assoc type makes Pack throw
        /// TkMessagePackException.
        /// </summary>
        [Comment("OLT/ONU port to manage")]
        [MessageField(PackAttributes.IdField)]
        public TkPortLabel port;

        [Comment("Port speed")]
        [MessageField(PackAttributes.PackInAll | PackAttributes.UnpackInAll)]
        public TkPortSpeed speed;

        [Comment("Is the port full-duplex?")]
        [MessageField(PackAttributes.PackInAll | PackAttributes.UnpackInAll)]
        public bool duplex;

        [Comment("Is flow control enabled?")]
        [MessageField(PackAttributes.PackInAll | PackAttributes.UnpackInAll)]
        public bool flowControl;

        [Comment("Is auto-negotiation enabled?")]
        [MessageField(PackAttributes.PackInAll | PackAttributes.UnpackInAll)]
        public bool autonegotiate;

        [Comment("Does the port discard frames with length errors?")]
        [MessageField(PackAttributes.PackInAll | PackAttributes.UnpackInAll)]
        public bool lengthErrorDiscard;

        /// <summary>
        /// Carries UnpackInOltResponseOnly and no PackInAll flag, as does linked below, so unlike
        /// speed or duplex it is not among the fields flagged for packing.
        /// </summary>
        [Comment("Is the port enabled?")]
        [MessageField(PackAttributes.UnpackInOltResponseOnly)]
        public bool enabled;

        [Comment("Is the link up?")]
        [MessageField(PackAttributes.UnpackInOltResponseOnly)]
        public bool linked;

        [Comment("MDI mode")]
        [MessageField(PackAttributes.PackInAll | PackAttributes.UnpackInAll)]
        public TkMdiMode mdiMode;

        [Comment("Upstream FEC mode")]
        [MessageField(PackAttributes.PackInAll | PackAttributes.UnpackInAll)]
        public TkFecMode fecUp;

        [Comment("Downstream FEC mode")]
        [MessageField(PackAttributes.PackInAll | PackAttributes.UnpackInAll)]
        public TkFecMode fecDown;

        [Comment("Raman Mitigation mode")]
        [MessageField(PackAttributes.PackInAll | PackAttributes.UnpackInAll)]
        public TkRamanMitigationMode ramanMitigation;
    }


    /// <summary>
    /// Disable OLT/ONU port.
    /// 
    /// Group: Port Management
    /// ID: 0x17
    /// </summary>
    [TkMessageClassifier(
        messageID: 0x17,
        assocType: MessageTypes.TK_OP_ONLY)]
    [Comment("Disable OLT/ONU port")]
    public class TkDisablePort : TkMessage
    {
        /// <summary>
        /// This class has only the TK_OP_ONLY classifier (0x17), so PackRequest with OLT_SET_VALUE
        /// finds no match and fails with "TkDisablePort does not support OLT_SET_VALUE!"; the port
        /// label is its only field.
        /// </summary>
        [Comment("OLT/ONU port to disable")]
        [MessageField(PackAttributes.IdField)]
        public TkPortLabel portToDisable;
    }


    /// <summary>
    /// Enable OLT/ONU port.
    /// 
    /// Group: Port Management
    /// ID: 0x18
    /// </summary>
    [TkMessageClassifier(
        messageID: 0x18,
        assocType: MessageTypes.TK_OP_ONLY)]
    [Comment("Enable OLT/ONU port")]
    public class TkEnablePort : TkMessage
    {
        /// <summary>
        /// Mirrors the disable message with ID 0x18; again only TK_OP_ONLY can be used to pack it.
        /// </summary>
        [Comment("OLT/ONU port to enable")]
        [MessageField(PackAttributes.IdField)]
        public TkPortLabel portToEnable;
    }


    /// <summary>
    /// Manage OLT flow control parameters.
    /// 
    /// Group: Port Management
    /// ID: 0x0E/0x0F
    /// </summary>
    [TkMessageClassifier(
        messageID: 0x0F,
        assocType: MessageTypes.OLT_SET_VALUE)]
    [TkMessageClassifier(
        messageID: 0x0E,
        assocType: MessageTypes.ONU_RESP_OP_B)]
    [Comment("Manage OLT flow control parameters")]
    public class TkOltFlowControlParams : TkMessage
    {
        /// <summary>
        /// Classifier IDs here are 0x0F for OLT_SET_VALUE and 0x0E for ONU_RESP_OP_B; the three
        /// ushort values below follow the port label.
        /// </summary>
        [Comment("OLT NNI port to manage")]
        [MessageField(PackAttributes.IdField)]
        public TkPortLabel port;

        [Comment("Queue size")]
        [MessageField(PackAttributes.PackInAll | PackAttributes.UnpackInAll)]
        public ushort queueSize;

        [Comment("High-water mark")]
        [MessageField(PackAttributes.PackInAll | PackAttributes.UnpackInAll)]
        public ushort highWm;

        /// <summary>
        /// Named lowLm as it stands; like queueSize and highWm it is a 16-bit unsigned value, so 0
        /// to 65535.
        /// </summary>
        [Comment("Low-water mark")]
        [MessageField(PackAttributes.PackInAll | PackAttributes.UnpackInAll)]
        public ushort lowLm;
    }

    /// <summary>
    /// Manage ONU port auto-negotiation capabilities.
    /// 
    /// Group: Port Management
    /// ID: 0x80/0x81
    /// </summary>
    [TkMessageClassifier(
        messageID: 0x80,
        assocType: MessageTypes.ONU_RESP_OP_B)]
    [TkMessageClassifier(
        messageID: 0x81,
        assocType: MessageTypes.OLT_SET_VALUE)]
    [Comment("Manage ONU port auto-negotiation capabilities")]
    public class TkOnuPortAutoNegoCaps : TkMessage
    {
        /// <summary>
        /// Here the lower ID, 0x80, goes with ONU_RESP_OP_B and 0x81 with OLT_SET_VALUE. The lookup
        /// matches on assoc type and the two types differ, so the order of the attributes does not
        /// change the result.
        /// </summary>
        [Comment("ONU port to manage")]
        [MessageField(PackAttributes.IdField)]
        public TkPortLabel onuPort;

        [Comment("Bitmap of current capabilities")]
        [MessageField(PackAttributes.PackInAll | PackAttributes.UnpackInAll)]
        public TkOnuAutoNegoCaps currentCaps;

        /// <summary>
        /// Like enabled and linked in TkManagePort, flagged only with UnpackInOltResponseOnly.
        /// </summary>
        [Comment("Bitmap of physical capabilities")]
        [MessageField(PackAttributes.UnpackInOltResponseOnly)]
        public TkOnuAutoNegoCaps physicalCaps;
    }


    /// <summary>
    /// Priority level + FIFO queue index
    /// </summary>
    [Comment("Priority level + FIFO queue index")]
    public class TkOnuPriAndQueue : TkAutoConstruct
    {
        /// <summary>
        /// Uses Always instead of the PackInAll | UnpackInAll pair seen on message fields; all of
        /// the nested entry classes here do the same.
        /// </summary>
        [Comment("Priority value in the frame")]
        [MessageField(PackAttributes.Always)]
        public byte pri;

        [Comment("Destination queue number for priority")]
        [MessageField(PackAttributes.Always)]
        public byte queue;
    }


    /// <summary>
    /// Priority mapping info
    /// </summary>
    [Comment("Priority mapping info")]
    public class TkOnuPortPriMapping : TkAutoConstruct
    {
        [Comment("Input priority type")]
        [MessageField(PackAttributes.Always)]
        public TkOnuPriType inputPri;

        /// <summary>
        /// Capped at 48 entries by TkMaxLength. Because the field is readonly, the list object
        /// cannot be replaced after construction, so callers fill and edit it in place.
        /// </summary>
        [Comment("Map of priority values to queue numbers")]
        [TkMaxLength(48)]
        [MessageField(PackAttributes.Always)]
        public readonly TkCountListU8<TkOnuPriAndQueue> map;
    }


    /// <summary>
    /// Manage ONU port auto-negotiation capabilities.
    /// 
    /// Group: Port Management
    /// ID: 0xC5/0xC6
    /// </summary>
    [TkMessageClassifier(
        messageID: 0xC5,
        assocType: MessageTypes.ONU_RESP_OP_B)]
    [TkMessageClassifier(
        messageID: 0xC6,
        assocType: MessageTypes.OLT_SET_VALUE)]
    [Comment("Manage ONU port auto-negotiation capabilities")]
    public class TkOnuPortEnqueuingMap : TkMessage
    {
        [Comment("ONU port to manage")]
        [MessageField(PackAttributes.IdField)]
        public TkPortLabel onuPort;

        [Comment("Default priority for port")]
        [MessageField(PackAttributes.PackInAll | PackAttributes.UnpackInAll)]
        public byte defaultPri;

        [Comment("Reserved field -- set to zero")]
        [MessageField(PackAttributes.PackInAll | PackAttributes.UnpackInAll)]
        public byte reserved;

        /// <summary>
        /// A list of TkOnuPortPriMapping entries, each holding its own list of up to 48
        /// TkOnuPriAndQueue pairs; readonly, so it is filled in place.
        /// </summary>
        [Comment("Priority mapping tables")]
        [MessageField(PackAttributes.PackInAll | PackAttributes.UnpackInAll)]
        public readonly TkCountListU8<TkOnuPortPriMapping> tables;
    }


    /// <summary>
    /// Minimum and maxmimum priority levels
    /// </summary>
    [Comment("Minimum and maxmimum priority levels")]
    public class TkOnuMinMaxPri : TkAutoConstruct
    {
        /// <summary>
        /// Together with maxPri this forms one bound pair; TkOnuPortCosTable holds exactly eight of
        /// them.
        /// </summary>
        [Comment("Minimum priority")]
        [MessageField(PackAttributes.Always)]
        public byte minPri;

        [Comment("Maximum priority")]
        [MessageField(PackAttributes.Always)]
        public byte maxPri;
    }


    /// <summary>
    /// CoS translation table
    /// </summary>
    [Comment("CoS translation table")]
    public class TkOnuPortCosTable : TkAutoConstruct
    {
        [Comment("Input priority type")]
        [MessageField(PackAttributes.Always)]
        public TkOnuPriType inputPri;

        /// <summary>
        /// TkFixedLength(8) makes this a fixed list of eight pairs rather than a counted one,
        /// unlike the TkCountListU8 fields.
        /// </summary>
        [Comment("Priority bounds for CoS values")]
        [TkFixedLength(8)]
        [MessageField(PackAttributes.Always)]
        public readonly TkFixedList<TkOnuMinMaxPri> cos;
    }


    /// <summary>
    /// Manage ONU port 802.1p CoS Translation.
    /// 
    /// Group: Port Management
    /// ID: 0xC7/0xC8
    /// </summary>
    [TkMessageClassifier(
        messageID: 0xC7,
        assocType: MessageTypes.ONU_RESP_OP_B)]
    [TkMessageClassifier(
        messageID: 0xC8,
        assocType: MessageTypes.OLT_SET_VALUE)]
    [Comment("Manage ONU port 802.1p CoS Translation")]
    public class TkOnuPortCosTranslation : TkMessage
    {
        /// <summary>
        /// IDs here are 0xC7 for ONU_RESP_OP_B and 0xC8 for OLT_SET_VALUE.
        /// </summary>
        [Comment("ONU port to manage")]
        [MessageField(PackAttributes.IdField)]
        public TkPortLabel onuPort;

        [Comment("Reserved field -- do not set")]
        [MessageField(PackAttributes.PackInAll | PackAttributes.UnpackInAll)]
        public byte reserved;

        /// <summary>
        /// Each entry is a TkOnuPortCosTable with an input priority type and eight min/max pairs.
        /// </summary>
        [Comment("Priority mapping tables")]
        [MessageField(PackAttributes.PackInAll | PackAttributes.UnpackInAll)]
        public readonly TkCountListU8<TkOnuPortCosTable> tables;
    }


}
