/*
 * Declares the ONU-side IGMP messages, each addressed to one ONU by MAC address or to one ONU
 * port. TkOnuIgmpSnooping reads or sets snooping settings: robustness and last-member-query
 * counts, up to eight per-port records of group limit and classification queue, and two trailing
 * option fields. TkOnuIgmpGroups lists groups as an IPv4 address, a port bitmap and a VLAN ID.
 * TkOnuIgmpVlanProv reads or sets per-VLAN network and EPON VIDs with group limits, plus an action
 * for unmanaged groups. TkOnuIgmpFilter only sets an enable flag for a port.
 */
using System;
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Igmp
{
    /// <summary>
    /// Each entry is one port in the snooping message's portCfg list. Both bytes are required, so a
    /// group limit above 255 cannot be expressed.
    /// </summary>
    [Comment("IGMP snooping configuration (per port)")]
    public class TkOnuIgmpSnoopingPortCfg : TkAutoConstruct
    {
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Maxmimum number of IGMP groups")]
        public byte numIgmpGroups;
        
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Queue index for classification")]
        public byte queueForClassification;
    }

    /// <summary>
    /// Shared by the get request and the set indication, so both carry the same layout.
    /// </summary>
    [TkMessageClassifier(((ushort)ConversationTypes.HmOnuGetCfgReq1), ((MessageTypes)MessageTypes.RequestMessage | MessageTypes.ConfigMessage))]
    [TkMessageClassifier(((ushort)ConversationTypes.HmSetCfgInd1), ((MessageTypes)MessageTypes.SetMessage))]
    [Comment("ONU IGMP Snooping configuration")]
    public class TkOnuIgmpSnooping : TkMessage
    {
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Target ONU")]        
        public TkMacAddr onu;

        /// <summary>
        /// Every field after the target ONU is flagged VariableSize. The flags are written in the
        /// reverse order from elsewhere, which does not change the OR result.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.VariableSize|PackAttributes.Mutable))]
        [Comment("Robustness count")]
        public byte robustnessCount;
        
        [MessageField((PackAttributes)(PackAttributes.VariableSize|PackAttributes.Mutable))]
        [Comment("Last member query count")]
        public byte lastMemberQueryCount;
        
        [MessageField((PackAttributes)(PackAttributes.VariableSize|PackAttributes.Mutable))]
        [TkMaxLength(8)]
        [Comment("Per-port snooping configuration")]
        public readonly TkCountListU8<TkOnuIgmpSnoopingPortCfg> portCfg;

        /// <summary>
        /// Only the two trailing fields carry MessageContinueOnlyIfDataLeft, with argument 3 here
        /// and 1 on snoopMode.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.VariableSize|PackAttributes.Mutable))]
        [MessageContinueOnlyIfDataLeft(3)]
        [Comment("IGMP group forwarding qualifier bitmap")]
        public TkOnuIgmpFwdWays fwdMode;
        
        [MessageField((PackAttributes)(PackAttributes.VariableSize|PackAttributes.Mutable))]
        [MessageContinueOnlyIfDataLeft(1)]
        [Comment("Options bitmap")]
        public TkOnuIgmpSnoopingOpt snoopMode;
    }

    /// <summary>
    /// Has three required fields per group: a TkIpV4Addr, a TkOnuIgmpPortBitmap and a 16-bit VLAN
    /// ID.
    /// </summary>
    [Comment("Single ONU IGMP group info")]
    public class TkOnuIgmpGroup : TkAutoConstruct
    {
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("IP address of the group")]
        public TkIpV4Addr ip;
        
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Ports to which the group applies")]
        public TkOnuIgmpPortBitmap ports;
        
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("VID associated with the group")]
        public UInt16 vid;
    }
    
    /// <summary>
    /// Registered for indication, confirm and get request, but not as a set message.
    /// </summary>
    [Comment("Manage ONU IGMP groups")]
    [TkMessageClassifier(((ushort)ConversationTypes.HmGetCfgInd4), ((MessageTypes)MessageTypes.IndicationMessage))]
    [TkMessageClassifier(((ushort)ConversationTypes.HmGetCfgCfm4), ((MessageTypes)MessageTypes.ConfirmMessage))]
    [TkMessageClassifier(((ushort)ConversationTypes.HmGetCfgReq4), ((MessageTypes)MessageTypes.RequestMessage | MessageTypes.ConfigMessage))]
    public class TkOnuIgmpGroups : TkMessage
    {
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Target ONU")]
        public TkMacAddr onu;
        
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.VariableSize))]
        [Comment("IGMP group information")]
        public readonly TkCountListU8<TkOnuIgmpGroup> groups;
    }
    
    /// <summary>
    /// Maps a network VID to an EPON VID. Both are 16-bit, and maxGroups is one byte, so at most
    /// 255 groups are allowed per VLAN.
    /// </summary>
    [Comment("ONU IGMP VLAN info (per VLAN)")]
    public class TkOnuOneIgmpVlan : TkAutoConstruct
    {
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Network VID")]
        public UInt16 netVid;
        
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("EPON VID")]
        public UInt16 eponVid;
        
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Maximum allowed number of groups")]
        public byte maxGroups;
    }

    [TkMessageClassifier(((ushort)ConversationTypes.HmGetCfgReq3), ((MessageTypes)MessageTypes.RequestMessage | MessageTypes.ConfigMessage))]
    [TkMessageClassifier(((ushort)ConversationTypes.HmSetCfgInd3), ((MessageTypes)MessageTypes.SetMessage))]
    [Comment("ONU IGMP VLAN provsioning")]
    public class TkOnuIgmpVlanProv : TkMessage
    {
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
        [Comment("Target ONU")]
        public TkMacAddr onu;

        /// <summary>
        /// Declared before the VLAN list, and applies to the whole message rather than to any one
        /// VLAN.
        /// </summary>
        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.VariableSize))]
        [Comment("Which action do we want to take for unmanaged groups?")]
        public TkOnuIgmpVlanGroupAction actionForUnmanaged;

        [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.VariableSize))]
        [Comment("Per IGMP VLAN information")]
        public readonly TkCountListU8<TkOnuOneIgmpVlan> vlans;
    }
    
    /// <summary>
    /// Registered only as a set message, so no get classifier exists for reading the filter back.
    /// </summary>
    [TkMessageClassifier(((ushort)ConversationTypes.HmSetCfgInd7), ((MessageTypes)MessageTypes.SetMessage))]
    [Comment("Set ONU IGMP Filter (Velbenex)")]
    public class TkOnuIgmpFilter : TkMessage
    {
       [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.Required))]
       [Comment("Target ONU port")]       
       public TkPortLabel onuPort;

       /// <summary>
       /// A C# bool defaults to false, so a new message leaves the filter disabled unless this
       /// field is set.
       /// </summary>
       [MessageField((PackAttributes)(PackAttributes.Mutable|PackAttributes.VariableSize))]
       [Comment("Whether or not IGMP filter is enabled")]
       public bool enabled;
    }
}
