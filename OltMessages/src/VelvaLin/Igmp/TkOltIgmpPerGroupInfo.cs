/*
 * TkOltIgmpPerGroupInfo manages per-group IGMP info for one user-specified domain, and one class
 * serves the request, confirm and indication messages.
 */
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Igmp
{
    /// <summary>
    /// All three classifiers share this layout, so a field change alters all three message kinds.
    /// </summary>
    [TkMessageClassifier(((ushort)ConversationTypes.HmGetCfgReq0), ((MessageTypes)MessageTypes.RequestMessage | MessageTypes.ConfigMessage))]
    [TkMessageClassifier(((ushort)ConversationTypes.HmGetCfgCfm0), ((MessageTypes)MessageTypes.ConfirmMessage))]
    [TkMessageClassifier(((ushort)ConversationTypes.HmGetCfgInd0), ((MessageTypes)MessageTypes.IndicationMessage))]
    [Comment("Manage OLT IGMP info per-group")]
    public class TkOltIgmpPerGroupInfo : TkMessage
    {
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("User-specified domain ID")]
        public ushort domainId;

        /// <summary>
        /// The only field here flagged LittleEndian; the domain ID before it carries no such flag.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.LittleEndian|PackAttributes.Mutable|PackAttributes.VariableSize))]
        [Comment("Per-group entries")]
        public readonly TkCountListU16<TkOltIgmpPerGroupEntry> entries;
    }
}
