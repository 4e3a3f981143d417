/*
 * Describes the IGMP frame copy setting for one proxy domain. For each kind of IGMP frame
 * generated or received, a TkOltIgmpFwdConPerDir gives separate downstream and upstream
 * TkOltIgmpFrmOpt options. The same TkOltIgmpFrameCopy class serves both the get request and the
 * set indication, so any field change alters both messages. A reserved byte follows the seven
 * frame-kind fields.
 */
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Igmp
{
    /// <summary>
    /// Pairs the options for one frame kind, and both directions are required fields.
    /// </summary>
    [Comment("IGMP forwarding (capturing) options (for both directions)")]
    public class TkOltIgmpFwdConPerDir : TkAutoConstruct
    {
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Downstream options")]
        public TkOltIgmpFrmOpt down;

        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Upstream options")]
        public TkOltIgmpFrmOpt up;       
    }

    /// <summary>
    /// Two classifiers register this one class: HmGetCfgReq10 as a config request and HmSetCfgInd10
    /// as a set message.
    /// </summary>
    [Comment("IGMP frame copy -- See host interface document for detailed information")]
    [TkMessageClassifier(((ushort)ConversationTypes.HmGetCfgReq10), ((MessageTypes)MessageTypes.RequestMessage | MessageTypes.ConfigMessage))]
    [TkMessageClassifier(((ushort)ConversationTypes.HmSetCfgInd10), ((MessageTypes)MessageTypes.SetMessage))]
    public class TkOltIgmpFrameCopy : TkMessage
    {
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("IGMP proxy domain ID")]
        public ushort domainId;

        /// <summary>
        /// The seven frame-kind fields add LittleEndian and VariableSize to their packing flags,
        /// which the required domainId above does not carry.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.LittleEndian|PackAttributes.Mutable|PackAttributes.VariableSize))]
        [Comment("Report frames generated")]
        public TkOltIgmpFwdConPerDir genReport;

        [MessageField((PackAttributes)(PackAttributes.LittleEndian|PackAttributes.Mutable|PackAttributes.VariableSize))]
        [Comment("Leave frames generated")]
        public TkOltIgmpFwdConPerDir genLeave;        
                
        [MessageField((PackAttributes)(PackAttributes.LittleEndian|PackAttributes.Mutable|PackAttributes.VariableSize))]
        [Comment("Query frames generated")]
        public TkOltIgmpFwdConPerDir genQuery;        

        [MessageField((PackAttributes)(PackAttributes.LittleEndian|PackAttributes.Mutable|PackAttributes.VariableSize))]
        [Comment("Report frames received")]
        public TkOltIgmpFwdConPerDir recvReport;
        
        [MessageField((PackAttributes)(PackAttributes.LittleEndian|PackAttributes.Mutable|PackAttributes.VariableSize))]
        [Comment("Leave frames received")]
        public TkOltIgmpFwdConPerDir recvLeave;        
                        
        [MessageField((PackAttributes)(PackAttributes.LittleEndian|PackAttributes.Mutable|PackAttributes.VariableSize))]
        [Comment("Query frames received")]
        public TkOltIgmpFwdConPerDir recvQuery;

        [MessageField((PackAttributes)(PackAttributes.LittleEndian|PackAttributes.Mutable|PackAttributes.VariableSize))]
        [Comment("Other frames received")]
        public TkOltIgmpFwdConPerDir recvOther;        
        
        /// <summary>
        /// A new instance already holds 0 here by the C# default for byte, which meets the set-to-0
        /// note as long as nothing assigns the field.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.LittleEndian|PackAttributes.Mutable|PackAttributes.VariableSize))]
        [Comment("Reserved -- set to 0")]
        public byte reserved;                
    }
}
