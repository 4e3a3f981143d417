/*
 * Records and a message for reading ONU multicast groups. Each TkOnuMulticastGroupConfig links a
 * group label to a domain by ID, a port bitmap and a join state. TkOnuMulticastGroups carries an
 * ONU address with a count-prefixed list of these records. Its classifiers cover request, confirm
 * and indication, but no set or clear.
 */
using System;
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Igmp
{
    /// <summary>
    /// All fields are Required, so every group entry has the same fields.
    /// </summary>
    [Comment("One ONU multicast group identifier")]
    public class TkOnuMulticastGroupConfig : TkAutoConstruct
    {        
        /// <summary>
        /// Must match the domainID of an ONU multicast domain record.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("ONU multicast domain ID")]        
        public byte domainID;

        /// <summary>
        /// A 32-bit bitmap, one bit per port.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Bitmap of ports associated with this group")]
        public UInt32 portBmp;
        
        /// <summary>
        /// Sits between portBmp and joinState, so it holds their relative position.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Reserved -- set to 0")]
        public byte reserved;
        
        /// <summary>
        /// Tells how the group was joined or its current state.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Join mode/state for the group")]
        public TkMulticastGroupJoinState joinState;
                
        /// <summary>
        /// The label must begin with a destination address.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("ONU multicast group label -- the first field must be a destination address")]
        public TkMulticastGroupLabel groupLabel;
    }

    /// <summary>
    /// One class serves as request, confirm and indication.
    /// </summary>
    [TkMessageClassifier(((ushort)ConversationTypes.HmGetCfgReq6), ((MessageTypes)MessageTypes.RequestMessage | MessageTypes.ConfigMessage))]
    [TkMessageClassifier(((ushort)ConversationTypes.HmGetCfgCfm6), ((MessageTypes)MessageTypes.ConfirmMessage))]
    [TkMessageClassifier(((ushort)ConversationTypes.HmGetCfgInd6), ((MessageTypes)MessageTypes.IndicationMessage))]
    [Comment("Manage ONU multicast groups")]
    public class TkOnuMulticastGroups : TkMessage
    {
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Target ONU")]        
        public TkMacAddr onu;
        
        /// <summary>
        /// An 8-bit count, so one message holds at most 255 groups.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.VariableSize))]
        [Comment("ONU multicast groups")]
        public TkCountListU8<TkOnuMulticastGroupConfig> groups;
    }
}
