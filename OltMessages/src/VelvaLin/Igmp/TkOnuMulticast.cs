/*
 * Message layouts for ONU multicast domains and extended IP multicast snooping.
 * TkOnuMulticastDomains nests three levels: up to sixteen domain records, each with its own
 * count-prefixed list of per-port records. Settings split by direction: the domain record holds
 * the downstream link, VIDs and forwarding qualifiers, and each port record holds upstream VIDs,
 * link and queues. TkOnuDeleteMulticastDomains names domains only by the domainID byte from those
 * records. Classifier attributes bind each message class to conversation types and message-type
 * flags, so one class can serve as a request, confirm or set.
 */
using System;
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Igmp
{               
    /// <summary>
    /// Every field is Required, so each entry in a domain's port list has the same fixed set of
    /// fields.
    /// </summary>
    [Comment("Per-port configuration for an ONU multicast domain")]
    public class TkOnuMulticastDomainPort : TkAutoConstruct
    {
        /// <summary>
        /// A single byte, so port numbers run 0 to 255. Neither range nor duplicates within one
        /// list are checked here.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("User port number")]
        public byte portNum;

        /// <summary>
        /// A byte, so the limit per port is at most 255 groups.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Maximum number of multicast groups on this port")]
        public byte maxGroups;
        
        /// <summary>
        /// A rate of 0 sets no limit.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Upstream IPMC control frame rate limit (0 for none)")]
        public byte frameRate;
        
        /// <summary>
        /// Keeps its position between frameRate and eponVid. Removing it would move every later
        /// field in the record.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Reserved -- set to 0")]
        public byte reserved;

        /// <summary>
        /// Either VID set to 0 sends the frame untagged in that direction.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Upstream EPON VID (0 = no tag)")]
        public UInt16 eponVid;

        /// <summary>
        /// Set independently of eponVid, so one side can carry a tag while the other is 0.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Upstream UNI VID (0 = no tag)")]
        public UInt16 uniVid;

        /// <summary>
        /// This is the upstream counterpart of the domain record's downLinkIndex. It selects the
        /// link used for this port's IGMP/MLD traffic.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Upstream link for IGMP/MLD")]
        public byte upLinkIndex;

        /// <summary>
        /// A relative queue index, not an absolute queue number.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Relative queue for downstream classification")]
        public byte downQueue;

        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Relative queue for upstream classification (unimplemented)")]
        public byte upQueue;
    }
    
    /// <summary>
    /// One domain: its ID, downstream link and tagging, forwarding qualifiers and the ports that
    /// belong to it.
    /// </summary>
    [Comment("Configuration for a single ONU multicast domain")]
    public class TkOnuMulticastDomainConfig : TkAutoConstruct
    {
        /// <summary>
        /// Key that delete requests and multicast group records
        /// (TkOnuMulticastGroupConfig.domainID) use to refer to this domain.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("ONU multicast domain ID")]
        public byte domainID;
        
        /// <summary>
        /// The value 0xFF selects the broadcast link rather than a particular link index.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Link index associated with this domain.  OxFF indicates the broadcast link.")]
        public byte downLinkIndex;

        /// <summary>
        /// A flags type for the whole domain, separate from the per-port settings.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Multicast domain options")]
        public TkOnuMulticastDomainOptions options;

        /// <summary>
        /// Qualifier bitmap that selects which fields identify a group when forwarding in this
        /// domain.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Multicast group forwarding qualifier bitmap")]
        public TkOnuMulticastFwdQualifiers forwardingBmp;
        
        /// <summary>
        /// Two bytes wide, unlike the one-byte reserved field in the port record.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Reserved -- set to 0")]
        public ushort reserved;

        /// <summary>
        /// Downstream tag for the whole domain. Each port record carries its own upstream eponVid
        /// and uniVid.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Downstream EPON VID (0 = no tag)")]
        public UInt16 eponVid;
        
        /// <summary>
        /// Like eponVid, a value of 0 sends frames untagged on the UNI side.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Downstream UNI VID (0 = no tag)")]
        public UInt16 uniVid;

        /// <summary>
        /// Each domain carries its own per-UNI port list with an 8-bit count.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Per-UNI port configuration")]
        public TkCountListU8<TkOnuMulticastDomainPort> ports;
    }
    
    /// <summary>
    /// One class serves as get request, confirm and set. A request can carry only the ONU address,
    /// because domains is variable size.
    /// </summary>
    [TkMessageClassifier(((ushort)ConversationTypes.HmOnuGetCfgReq2), ((MessageTypes)MessageTypes.RequestMessage | MessageTypes.ConfigMessage))]
    [TkMessageClassifier(((ushort)ConversationTypes.HmGetCfgCfm2), ((MessageTypes)MessageTypes.ConfirmMessage))]
    [TkMessageClassifier(((ushort)ConversationTypes.HmSetCfgInd2), ((MessageTypes)MessageTypes.SetMessage))]
    [Comment("Manage ONU Multicast Domains")]
    public class TkOnuMulticastDomains : TkMessage
    {
        /// <summary>
        /// Required in every direction, so the domain list always follows an ONU address.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Target ONU")]
        public TkMacAddr onu;
        
        /// <summary>
        /// Up to sixteen domains are allowed per message.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.VariableSize))]
        [TkMaxLength(16)]
        [Comment("ONU multicast domains")]
        public TkCountListU8<TkOnuMulticastDomainConfig> domains;
    }
    
    /// <summary>
    /// Classified only as a clear message, so it removes domains and carries no configuration.
    /// </summary>
    [TkMessageClassifier(((ushort)ConversationTypes.HmSetCfgClr3), ((MessageTypes)MessageTypes.ClearMessage))]
    [Comment("Delete ONU Multicast Domains")]
    public class TkOnuDeleteMulticastDomains : TkMessage
    {
        /// <summary>
        /// Required, so deletions always target a single ONU.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Target ONU")]
        public TkMacAddr onu;
        
        /// <summary>
        /// Domains are deleted by ID only; entries use the domainID of the config records.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.VariableSize))]
        [Comment("ONU multicast domain IDs")]
        public TkCountListU8<byte> domainIDs;
    }
    
    /// <summary>
    /// Snooping parameters for a get request or set. Unlike TkOnuIgmpSnooping, this message has no
    /// per-port list and adds fast leave, an IGMP/MLD mode and an options type.
    /// </summary>
    [TkMessageClassifier(((ushort)ConversationTypes.HmOnuGetCfgReq4), ((MessageTypes)MessageTypes.RequestMessage | MessageTypes.ConfigMessage))]
    [TkMessageClassifier(((ushort)ConversationTypes.HmSetCfgInd4), ((MessageTypes)MessageTypes.SetMessage))]
    [Comment("Manage extended ONU IP multicast snooping parameters")]
    public class TkOnuMulticastExtendedSnoopingParams : TkMessage
    {
        /// <summary>
        /// The only Required field; everything after it may be left out.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Target ONU")]
        public TkMacAddr onu;
        
        /// <summary>
        /// Fields after the ONU address are optional on the wire.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.VariableSize))]
        [Comment("Robustness count")]
        public byte robustnessCount;
        
        /// <summary>
        /// A byte, like robustnessCount, so its value runs 0 to 255.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.VariableSize))]
        [Comment("Last member query count")]
        public byte lastMemberQueryCount;
        
        /// <summary>
        /// A single flag that turns fast leave on or off for the whole ONU.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.VariableSize))]
        [Comment("Fast leave enabled")]
        public bool fastLeaveEnabled;
        
        /// <summary>
        /// Chooses between IGMP and MLD behavior for snooping, using the TkOnuIgmpMldMode type.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.VariableSize))]
        [Comment("IGMP/MLD mode")]
        public TkOnuIgmpMldMode igmpMldMode;
        
        /// <summary>
        /// Declared last, so it is the final field a message can carry.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.VariableSize))]
        [Comment("Multicast snooping options")]
        public TkOnuIpmcSnoopingOptions options;
    }
}
