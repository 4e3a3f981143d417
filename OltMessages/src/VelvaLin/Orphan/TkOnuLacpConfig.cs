/*
 * Declares a message with two fields, a target label and a 16-bit link bitmap. Attributes tag it
 * with two message IDs: one for get and set, and one for multi-part autonomous get. Both fields
 * are marked for transmission requests, success responses and the autonomous contexts.
 */
using AutoPacker;
using MeldeRo;
using VelvaLin;

namespace VelvaLin.Orphan
{
    /// <summary>
    /// The two classifier attributes register one class under separate IDs with different
    /// message-type flags.
    /// </summary>
    [TkMessageClassifier((ushort)TkMessageIds.ONU_LINK_LACP, MessageTypes.Get | MessageTypes.Set)]
    [Comment("ONU LACP pass-through configuration")]
    [TkMessageClassifier((ushort)TkMessageIds.AUTO_MULTI_ONU_LINK_LACP, MessageTypes.MultiAuto | MessageTypes.Get)]
    public class TkOnuLacpConfig : TkMessage
    {
        [MessageFieldAttribute(
            MessageFieldDescriptions.ONU_LLID,
            MessageContext.TransmissionRequest | MessageContext.ResponseSuccess |
            MessageContext.AutonomousSuccess |
            MessageContext.MultiAutonomousMiddle | MessageContext.MultiAutonomousFinal)]
        [Comment("Target ONU port or ONU link")]
        public TkTaggedLabelBase target;

        [MessageFieldAttribute(
            MessageFieldDescriptions.LINK_BITMAP,
            MessageContext.TransmissionRequest | MessageContext.ResponseSuccess |
            MessageContext.AutonomousSuccess |
            MessageContext.MultiAutonomousMiddle | MessageContext.MultiAutonomousFinal)]
        [Comment("Bitmap of links to forward LACP frames to")]
        public ushort bitmap;

    }
}
