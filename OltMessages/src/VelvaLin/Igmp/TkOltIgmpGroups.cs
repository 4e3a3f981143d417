/*
 * Declares the records and messages for adding, reading and deleting OLT IGMP groups.
 * TkIgmpOneGroupAddGet and TkIgmpOneGroupLeave each name a multicast group label and up to two
 * joined queue labels. The first also adds a join state, and the second adds a flag for generating
 * a leave frame. TkOltIgmpGroups carries add/get records under get request and confirm
 * classifiers, and TkOltIgmpGroupsDelete carries leave records as a clear message.
 * TkOltIgmpAllGroups pairs a domain ID with add/get records.
 */
using System;
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Igmp
{        
    /// <summary>
    /// Has two required fields: a one-byte EPON port ID and a 16-bit FIFO index.
    /// </summary>
    [Comment("Base structure for single IGMP group info")]
    public class TkIgmpOneEponPortBase : TkAutoConstruct
    {
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("EPON port ID")]
        public byte eponPortId;

        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("IFMP FIFO queue index")]
        public ushort igmpFifo;
    }

    [Comment("Single IGMP group info for add/get operations")]
    public class TkIgmpOneGroupAddGet : TkAutoConstruct
    {
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Mutlicast group label")]
        public TkMulticastGroupLabel mcastLabel;

        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Join mode/state for the IGMP group")]
        public TkMulticastGroupJoinState joinState;

        /// <summary>
        /// Holds at most two queue labels. The readonly field pins the list object, so entries are
        /// added to it rather than the list being replaced.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Path/queues that have been joined")]
        [TkMaxLength(2)]
        public readonly TkCountListU8<TkOltQueueLabel> queues;
    }
    
    [Comment("Single IGMP group info for leave operation")]
    public class TkIgmpOneGroupLeave : TkAutoConstruct
    {
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Mutlicast group label")]
        public TkMulticastGroupLabel mcastLabel;

        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Do we want to generate a leave frame?")]
        public bool generateLeave;
        
        /// <summary>
        /// Has the same two-entry queue cap as the add/get record.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [TkMaxLength(2)]
        [Comment("Path/queues that have been joined")]
        public readonly TkCountListU8<TkOltQueueLabel> queues;
    }

    [Comment("OLT IGMP groups by group add/get")]
    [TkMessageClassifier(((ushort)ConversationTypes.HmGetCfgCfm8), ((MessageTypes)MessageTypes.ConfirmMessage))]
    [TkMessageClassifier(((ushort)ConversationTypes.HmGetCfgReq8), ((MessageTypes)MessageTypes.RequestMessage | MessageTypes.ConfigMessage))]
    public class TkOltIgmpGroups : TkMessage
    {
        /// <summary>
        /// Unlike the group lists in the delete and all-groups messages, this one also carries
        /// PreflightUInt16.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.PreflightUInt16|PackAttributes.VariableSize))]
        [Comment("The IGMP groups in question")]
        public readonly TkContinuousList<TkIgmpOneGroupAddGet> groups;
    }
    
    /// <summary>
    /// Sent only as a clear message; no get or confirm classifier is registered for it.
    /// </summary>
    [Comment("OLT IGMP groups by group delete/leave")]
    [TkMessageClassifier(((ushort)ConversationTypes.HmSetCfgClr9), ((MessageTypes)MessageTypes.ClearMessage))]
    public class TkOltIgmpGroupsDelete : TkMessage
    {
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.VariableSize))]
        [Comment("The IGMP groups in question")]
        public readonly TkContinuousList<TkIgmpOneGroupLeave> groups;
    }

    [Comment("Retrieve all OLT IGMP groups")]
    [TkMessageClassifier(((ushort)ConversationTypes.HmGetCfgReqD), ((MessageTypes)MessageTypes.RequestMessage | MessageTypes.ConfigMessage))]
    public class TkOltIgmpAllGroups : TkMessage
    {
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("The domain ID to check")]
        public ushort domainId;
        
        /// <summary>
        /// Declared after the required domain ID, and reuses the add/get record layout.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.VariableSize))]
        [Comment("The IGMP groups in question")]
        public readonly TkContinuousList<TkIgmpOneGroupAddGet> groups;
    }    
}
