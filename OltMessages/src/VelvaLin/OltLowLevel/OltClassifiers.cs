/*
 * Declares low-level OLT messages: reading and writing a register, getting and setting GPIO state
 * by purpose or by legacy pin index, transmitting a vendor OAM PDU, and two autonomous
 * notifications from the OLT. Request classes pair one key field with value fields. The autonomous
 * classes flag their fields for receiving only, so they are parsed from incoming data and have
 * nothing flagged to send.
 */
using System;
using MeldeRo;
using AutoPacker;

namespace VelvaLin.OltLowLevel
{
    /// <summary>
    /// The register number is the key, and the value is what a get returns or a set writes; both
    /// display in hex.
    /// </summary>
    [TkMessageClassifier(0x0046, MessageTypes.GetMessage)]
    [TkMessageClassifier(0x0047, MessageTypes.SetMessage | MessageTypes.Response)]
    [Comment("OLT register read/write")]
    public class TkOltReg : TkMessage
    {
        [MessageField(PackAttributes.RxGetKey | PackAttributes.TxSetKey)]
        [Comment("Register number")]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        public UInt32 reg;
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxSetValue)]
        [Comment("Register value")]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        public UInt32 val;
    }

    /// <summary>
    /// ID 0x8006 lies between FirstAutonomousMessageID and FirstMultiPartAutonomousMessageID, so
    /// MessageHeader.UnpackRx reads no return code for this message.
    /// </summary>
    [TkMessageClassifier(0x8006, MessageTypes.Autonomous)]
    [Comment("Sent by the OLT when it receives an OAM frame with non-Ixnedex OUI")]
    public class TkAutoVendorOamPdu : TkAutonomousMessage
    {
        [MessageField(PackAttributes.RxInclude)]
        [Comment("Logical link associated with the frame")]
        public TkMacAddr link;
        [MessageField(PackAttributes.RxInclude)]
        [Comment("Reserved -- ignore")]
        public UInt32 reserved;
        /// <summary>
        /// Declared last, after the fixed-size link and reserved fields.
        /// </summary>
        [MessageField(PackAttributes.RxInclude)]
        [Comment("Vendor OAM PDU frame (variable length)")]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        public readonly TkContinuousList<byte> frame = new TkContinuousList<byte>();
    }

    /// <summary>
    /// ID 0x8004 is in the same autonomous range as 0x8006, so its header also carries no return
    /// code.
    /// </summary>
    [TkMessageClassifier(0x8004, MessageTypes.Autonomous)]
    [Comment("Sent by the OLT when a GOUI port changes state")]
    public class TkAutoGpioChangeAlert : TkAutonomousMessage
    {
        /// <summary>
        /// A byte can hold up to 255, and nothing in this class keeps the value within the stated 0
        /// to 31.
        /// </summary>
        [MessageField(PackAttributes.RxInclude)]
        [Comment("GPIO port number (0 to 31)")]
        public byte port;
        [MessageField(PackAttributes.RxInclude)]
        [Comment("GPIO port state")]
        public Boolean state;
    }

    /// <summary>
    /// The classifiers are listed with set first, but 0x0120 is the get ID and 0x0121 the
    /// set-or-response ID.
    /// </summary>
    [TkMessageClassifier(0x0121, MessageTypes.SetMessage | MessageTypes.Response)]
    [TkMessageClassifier(0x0120, MessageTypes.GetMessage)]
    [Comment("OLT GPIO state")]
    public class TkOltGpioState : TkMessage
    {
        [MessageField(PackAttributes.RxGetKey | PackAttributes.TxSetKey)]
        [Comment("Gpio Purpose")]
        public TkOltGpioPurpose purpose;
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxSetValue)]
        [Comment("GPIO state")]
        public Boolean state;
    }

    /// <summary>
    /// Uses the same get and set pairing as TkOltGpioState, but is keyed by a raw pin index instead
    /// of a purpose value and carries a direction as well as a value.
    /// </summary>
    [TkMessageClassifier(0x0048, MessageTypes.GetMessage)]
    [TkMessageClassifier(0x0049, MessageTypes.SetMessage | MessageTypes.Response)]
    [Comment("OLT GPIO Legacy")]
    public class TkOltGpioLegacy : TkMessage
    {
        [MessageField(PackAttributes.RxGetKey | PackAttributes.TxSetKey)]
        [Comment("Gpio Purpose")]
        public byte pinIdx;
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxSetValue)]
        [Comment("GPIO direction")]
        public TkOltLegacyGpioDir dir;
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxSetValue)]
        [Comment("GPIO value")]
        public bool val;
    }

    /// <summary>
    /// Registered only as a send message, so no reply type is declared for it.
    /// </summary>
    [TkMessageClassifier(0x004A, MessageTypes.SendMessage)]
    [Comment("Send vendor OAM pdu")]
    public class TkOltTransmitVendorOamPdu : TkMessage
    {
        /// <summary>
        /// The target link is the key, and the frame bytes in toSend are flagged as set and send
        /// values.
        /// </summary>
        [MessageField(PackAttributes.RxGetKey | PackAttributes.TxSetKey)]
        [Comment("Target link")]
        public TkMacAddr link;
        /// <summary>
        /// This list is created by the TkMessage constructor, as every MessageField field is.
        /// </summary>
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxSetValue | PackAttributes.TxSendValue)]
        [Comment("Frame contents")]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        public readonly TkContinuousList<byte> toSend;
    }
}
