/*
 * Manages IGMP info over ranges of multicast groups for one domain. Each
 * TkOltIgmpPerGroupRangeEntry bounds a range by start and end labels and gives it a bandwidth and
 * a source NNI port bitmap. TkOltIgmpPerGroupRangeInfo carries a list of such entries under
 * request, confirm and indication classifiers.
 */
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Igmp
{
    [Comment("A single group entry for the per-group range IGMP info message")]
    public class TkOltIgmpPerGroupRangeEntry : TkAutoConstruct
    {        
        /// <summary>
        /// Both range bounds are required labels; nothing in this class checks that the start comes
        /// before the end.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Start of range multicast group label")]
        public TkMulticastGroupLabel startRange;

        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("End of range multicast group label")]
        public TkMulticastGroupLabel endRange;

        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Multicast group bandwidth")]
        public uint bandwidth;
                
        /// <summary>
        /// This is a 32-bit field, like bandwidth, and both are required in every entry.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Source NNI port bitmap")]
        public uint nniPortBitmap;
        
    }

    [TkMessageClassifier(((ushort)ConversationTypes.HmGetCfgReq1), ((MessageTypes)MessageTypes.RequestMessage | MessageTypes.ConfigMessage))]
    [TkMessageClassifier(((ushort)ConversationTypes.HmGetCfgCfm1), ((MessageTypes)MessageTypes.ConfirmMessage))]
    [TkMessageClassifier(((ushort)ConversationTypes.HmGetCfgInd1), ((MessageTypes)MessageTypes.IndicationMessage))]
    [Comment("Manage OLT IGMP info per-group range")]
    public class TkOltIgmpPerGroupRangeInfo : TkMessage
    {
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("User-specified domain ID")]
        public ushort domainId;

        /// <summary>
        /// Flagged LittleEndian and variable size, matching the entry list of the per-group
        /// message.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.LittleEndian|PackAttributes.Mutable|PackAttributes.VariableSize))]
        [Comment("Per-group entries")]
        public readonly TkCountListU16<TkOltIgmpPerGroupRangeEntry> entries;
    }    
}
