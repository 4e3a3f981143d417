/*
 * Defines packed message types that report IGMP bandwidth in use. TkOltIgmpDomainBandwidthInUse
 * holds a list of TkOltFifoBandwidthPerDomain records, and each record gives a domain ID with
 * 32-bit values per NNI port and per EPON port. TkOltIpmcBandwidthInUse holds one path endpoint ID
 * and a list of per-FIFO values. TkMessageClassifier ties each message class to a conversation
 * type and message kind, and the nested record has none.
 */
using System;
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Igmp
{
    [Comment("IGMP bandwidth in use per-domain")]
    public class TkOltFifoBandwidthPerDomain : TkAutoConstruct
    {
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("The domain ID in question")]
        public ushort domainId;

        /// <summary>
        /// TkMaxLength(2) caps each of these two lists at two entries. The readonly field keeps the
        /// list object fixed, so callers fill it in place rather than replacing it.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("IGMP bandwidth in use (per NNI port)")]
        [TkMaxLength(2)]
        public readonly TkCountListU8<UInt32> perNniPort;

        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("IGMP bandwidth in use (per EPON port)")]
        [TkMaxLength(2)]
        public readonly TkCountListU8<UInt32> perEponPort;
    }
    
    [TkMessageClassifier(((ushort)ConversationTypes.HmGetCfgReq9), ((MessageTypes)MessageTypes.RequestMessage | MessageTypes.ConfigMessage))]
    [Comment("Get IGMP bandwidth in use per domain")]
    public class TkOltIgmpDomainBandwidthInUse : TkMessage
    {
        /// <summary>
        /// This list is flagged variable size, while every field inside each nested record is
        /// flagged required.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.VariableSize))]
        [Comment("IGMP bandwidth in use (per domain)")]
        public readonly TkCountListU16<TkOltFifoBandwidthPerDomain> perDomain;
    }

    [TkMessageClassifier(((ushort)ConversationTypes.HmGetCfgReq2), ((MessageTypes)MessageTypes.RequestMessage | MessageTypes.ConfigMessage))]
    [Comment("Get IPMC bandwidth in use on a path endpoint")]
    public class TkOltIpmcBandwidthInUse : TkMessage
    {
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("IPMC path endpoint ID")]
        public ushort pathEndpointID;
        
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.VariableSize))]
        [Comment("IGMP bandwidth in use (per IGMP FIFO)")]
        public readonly TkCountListU16<UInt32> perFifo;
    }    
}
