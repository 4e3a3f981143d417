using AutoPacker;
using MeldeRo;

namespace VelvaLin.OltLowLevel
{
    /// <summary>
    /// A message for sending an Ethernet frame to the link level of a given link
    /// </summary>
    [TkMessageClassifier((ushort)108, MessageTypes.Raw)]
    [Comment("Send Ethernet frame to link")]
    public class TkOltTransmitFrameToLink : TkMessage
    {
        /// <summary>
        /// An all-ones address selects the broadcast link rather than a single registered link.
        /// </summary>
        [MessageField(PackAttributes.Required | PackAttributes.PrintReadOnly), Comment("Target link use 0xFFFFFFFFFFFF for broadcast link")]
        public TkMacAddr link;

        /// <summary>
        /// Carries the raw frame bytes to the end of the message, with no count prefix.
        /// </summary>
        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite), Comment("Frame contents"), DisplayInfo(DisplayModeInfo.AsHex)]
        public readonly TkContinuousList<byte> toSend;
    } // TkOltTransmitFrameToLink

    /// <summary>
    /// A message for sending an Ethernet frame to the given NNI or EPON port
    /// </summary>
    [TkMessageClassifier(222, MessageTypes.Raw)]
    [Comment("Transmit an Ethernet frame over the given NNI or EPON port")]
    public class TkOltTransmitFrame : TkMessage
    {
        /// <summary>
        /// Required, so the frame cannot be sent without naming the OLT port.
        /// </summary>
        [MessageField(PackAttributes.Required | PackAttributes.PrintReadOnly), Comment("OLT port to transmit on")]
        public TkPortLabel port;

        /// <summary>
        /// Takes up the rest of the message after the port, so nothing may be added after it.
        /// </summary>
        [MessageField(PackAttributes.Print | PackAttributes.EditReadWrite), Comment("Frame contents"), DisplayInfo(DisplayModeInfo.AsHex)]
        public readonly TkContinuousList<byte> frame;
    } // TkOltTransmitFrame
}
