/*
 * Defines request, response and event messages for multicast (IPMC/IGMP) settings, plus the
 * element types nested inside their arrays. Each message derives from AutoPackMessage, and each
 * element type from AutoPackable. Every packed field carries a MessageField attribute with a
 * PackAttributes value, and the AutoPacker library works from these. A caller creates a message,
 * fills its fields and picks its kind through a SetToGetMessage, SetToSetMessage, SetToAddMessage
 * or SetToDeleteMessage method, which calls SetType with a MessageTypes value and a MessageIds
 * value. A few messages fix their kind in the constructor instead. Where an array has its own
 * count field, the caller has to keep the count equal to the array length, because nothing here
 * sets it.
 */
using AutoPacker;
using Utilities;
using OltCommunicationLib;

namespace OltMessages
{
    /// <summary>
    /// Get/set message for one port label and three 16-bit values. The caller picks the kind by
    /// calling one of the two SetTo methods.
    /// </summary>
    public class HostIfFlowControlParameters : AutoPackMessage, IGetMessage, ISetMessage
    {

        /// <summary>
        /// Starts at PortLabel.Default, so a message that is never filled still carries a label
        /// value rather than null.
        /// </summary>
        [MessageField((PackAttributes)0xFFFE)]
        public PortLabel oltNni = PortLabel.Default;

        /// <summary>
        /// The three ushort fields each hold 0 to 65535. This class does not check how they relate
        /// to one another, such as whether lowWaterMark is below highWaterMark.
        /// </summary>
        [MessageField((PackAttributes)0x20BC)]
        public ushort queueSize;

        [MessageField((PackAttributes)0x20BC)]
        public ushort highWaterMark;

        [MessageField((PackAttributes)0x20BC)]
        public ushort lowWaterMark;

        /// <summary>
        /// Pairs MessageTypes.GetMessage with the flow-control get id. SetToSetMessage below pairs
        /// the set type with its own id.
        /// </summary>
        public void SetToGetMessage()
        {
            SetType(MessageTypes.GetMessage, MessageIds.GetFlowControlParameters);
        }

        /// <summary>
        /// Same pattern as SetToGetMessage, using the set type and the set id.
        /// </summary>
        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetMessage, MessageIds.SetFlowControlParameters);
        }
    }


    /// <summary>
    /// Element of HostIfOltIpmcPerGroupRangeInfo.entries. It describes a group range from
    /// startRange to endRange, with a bandwidth and an NNI port bitmap. All four fields share one
    /// attribute value.
    /// </summary>
    public class OltIpmcPerGroupRangeEntry : AutoPackable
    {

        [MessageField((PackAttributes)0x7FFE)]
        public uint bandwidth;

        [MessageField((PackAttributes)0x7FFE)]
        public IgmpSourcePortBitmap nniPortBitmap;

        /// <summary>
        /// startRange and endRange are each created empty at construction. Nothing here checks that
        /// the start comes before the end.
        /// </summary>
        [MessageField((PackAttributes)0x7FFE)]
        public LabelMulticastGroup startRange = new LabelMulticastGroup();
        [MessageField((PackAttributes)0x7FFE)]
        public LabelMulticastGroup endRange = new LabelMulticastGroup();

    }


    /// <summary>
    /// Get, add or delete message carrying a domain and a list of range entries. entryCount is not
    /// derived from entries, so the caller sets both. For example, with three entries the caller
    /// assigns entryCount = 3.
    /// </summary>
    public class HostIfOltIpmcPerGroupRangeInfo : AutoPackMessage, IGetMessage,
         IAddMessage, IDeleteMessage
    {

        /// <summary>
        /// Created at construction, so domainId is not null even when the caller leaves it
        /// untouched.
        /// </summary>
        [MessageField((PackAttributes)0xFFFE)]
        public DomainId domainId = new DomainId();

        /// <summary>
        /// This count field's attribute differs from the plain fields by bit 0x10000. It is set
        /// apart from the entries array that follows it.
        /// </summary>
        [MessageField((PackAttributes)0x120BE)]
        public ushort entryCount;

        /// <summary>
        /// The array starts empty, so a message that is never filled carries no entries.
        /// </summary>
        [MessageField((PackAttributes)0x20BE)]
        public OltIpmcPerGroupRangeEntry[] entries = new OltIpmcPerGroupRangeEntry[0];


        /// <summary>
        /// Selects the get variant of the per-group-range message id.
        /// </summary>
        public void SetToGetMessage()
        {
            SetType(MessageTypes.GetMessage, MessageIds.GetOltIpmcPerGroupRangeInfo);
        }

        /// <summary>
        /// Selects the add variant. The entries array and entryCount have to be filled before the
        /// message is packed.
        /// </summary>
        public void SetToAddMessage()
        {
            SetType(MessageTypes.AddMessage, MessageIds.AddOltIpmcPerGroupRangeInfo);
        }

        /// <summary>
        /// Selects the delete variant, using the same field layout as add and get.
        /// </summary>
        public void SetToDeleteMessage()
        {
            SetType(MessageTypes.DeleteMessage, MessageIds.DeleteOltIpmcPerGroupRangeInfo);
        }


    }


    /// <summary>
    /// Set/get message for a single ONU, identified by MAC address, and its leave-forwarding mode.
    /// </summary>
    public class HostIfOnuIgmpLeaveForwarding : AutoPackMessage, ISetMessage,
         IGetMessage
    {

        /// <summary>
        /// Starts as a new MacAddress instance, while the other ONU messages here start from
        /// MacAddress.Default.
        /// </summary>
        [MessageField((PackAttributes)0xFFFE)]
        public MacAddress onu = new MacAddress();

        /// <summary>
        /// An enum field, so it holds the enum's zero value until the caller assigns a mode.
        /// </summary>
        [MessageField((PackAttributes)0x20BC)]
        public OnuIgmpLeaveForwardingMode mode;

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetMessage, MessageIds.SetOnuIgmpLeaveForwarding);
        }

        public void SetToGetMessage()
        {
            SetType(MessageTypes.GetMessage, MessageIds.GetOnuIgmpLeaveForwarding);
        }
    }


    /// <summary>
    /// Get/set message pairing one UNI port label with a one-byte rate limit.
    /// </summary>
    public class HostIfOnuIpmcRateLimit : AutoPackMessage, IGetMessage, ISetMessage
    {

        [MessageField((PackAttributes)0xFFFE)]
        public PortLabel uni = PortLabel.Default;

        /// <summary>
        /// Stored as a byte, so only 0 to 255 can be expressed. A larger int has to be
        /// range-checked or cast by the caller.
        /// </summary>
        [MessageField((PackAttributes)0x20BC)]
        public byte rateLimit;

        public void SetToGetMessage()
        {
            SetType(MessageTypes.GetMessage, MessageIds.GetOnuIpmcRateLimit);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetMessage, MessageIds.SetOnuIpmcRateLimit);
        }
    }


    /// <summary>
    /// Element of HostIfOnuIgmpVlanProvisioning.vlans: a group limit plus an EPON-side and a
    /// user-side VLAN tag.
    /// </summary>
    public class OnuIgmpVlan : AutoPackable
    {

        /// <summary>
        /// A byte, so the limit per entry is at most 255 groups.
        /// </summary>
        [MessageField((PackAttributes)0x20BC)]
        public byte maxAllowedGroups;

        /// <summary>
        /// Both VLAN tags are created at construction, so an element built with the parameterless
        /// form has non-null tags.
        /// </summary>
        [MessageField((PackAttributes)0x20BC)]
        public VlanTag eponVlan = new VlanTag();

        [MessageField((PackAttributes)0x20BC)]
        public VlanTag userVlan = new VlanTag();
    }


    /// <summary>
    /// Get/set message for ONU IGMP VLAN provisioning. The vlanCount field comes before
    /// unmanagedGroups, and the vlans array comes after it, so the count and its array are not next
    /// to each other in declaration order.
    /// </summary>
    public class HostIfOnuIgmpVlanProvisioning : AutoPackMessage, IGetMessage,
         ISetMessage
    {

        [MessageField((PackAttributes)0xFFFE)]
        public MacAddress onu = MacAddress.Default;

        /// <summary>
        /// Count field for the vlans array below, marked with the same extra 0x10000 bit as the
        /// other count fields in this file.
        /// </summary>
        [MessageField((PackAttributes)0x120BC)]
        public byte vlanCount;

        /// <summary>
        /// Sits between vlanCount and vlans. Moving it would change the order in which the fields
        /// are declared.
        /// </summary>
        [MessageField((PackAttributes)0x20BC)]
        public OnuIgmpUnmanagedGroups unmanagedGroups;

        /// <summary>
        /// The caller sets vlanCount to vlans.Length. Because the count is a byte, no more than 255
        /// entries can be described.
        /// </summary>
        [MessageField((PackAttributes)0x20BC)]
        public OnuIgmpVlan[] vlans = new OnuIgmpVlan[0];


        /// <summary>
        /// Selects the get kind, using the id named GetOnuIgmpProvisioning.
        /// </summary>
        public void SetToGetMessage()
        {
            SetType(MessageTypes.GetMessage, MessageIds.GetOnuIgmpProvisioning);
        }

        /// <summary>
        /// Selects the set kind, using the id named SetOnuIgmpProvisioning.
        /// </summary>
        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetMessage, MessageIds.SetOnuIgmpProvisioning);
        }
    }


    /// <summary>
    /// Element of HostIfOnuIgmpGroups.grps: one group address and a port bitmap.
    /// </summary>
    public class OnuIgmpGroup : AutoPackable
    {

        [MessageField((PackAttributes)0x7FFE)]
        public IpAddress grp = IpAddress.Default;

        [MessageField((PackAttributes)0x7FFE)]
        public OnuIgmpGroupBitmap ports;

        /// <summary>
        /// Leaves grp at IpAddress.Default and ports at its default value.
        /// </summary>
        public OnuIgmpGroup()
        { }

        /// <summary>
        /// Stores both arguments as given. Passing null for grp replaces the default address with
        /// null.
        /// </summary>
        public OnuIgmpGroup(IpAddress grp, OnuIgmpGroupBitmap ports)
        {
            this.grp = grp;
            this.ports = ports;
        }
    }


    /// <summary>
    /// The same as OnuIgmpGroup with an added VLAN tag. It is the element of
    /// HostIfOnuIgmpGroupsWithVid.grps.
    /// </summary>
    public class OnuIgmpGroupWithVid : AutoPackable
    {

        [MessageField((PackAttributes)0x7FFE)]
        public IpAddress grp = IpAddress.Default;

        [MessageField((PackAttributes)0x7FFE)]
        public OnuIgmpGroupBitmap ports;

        [MessageField((PackAttributes)0x7FFE)]
        public VlanTag vlan = new VlanTag();

        /// <summary>
        /// Leaves grp at IpAddress.Default, ports at its default, and vlan as a new VlanTag.
        /// </summary>
        public OnuIgmpGroupWithVid()
        { }

        /// <summary>
        /// Assigns all three fields from the arguments. The vlan argument replaces the tag created
        /// by the initializer.
        /// </summary>
        public OnuIgmpGroupWithVid(IpAddress grp, OnuIgmpGroupBitmap ports, VlanTag vlan)
        {
            this.grp = grp;
            this.ports = ports;
            this.vlan = vlan;
        }
    }


    /// <summary>
    /// Get, add or delete message for an ONU's groups without VLAN. Its SetTo methods use the ids
    /// prefixed Obsolete, while HostIfOnuIgmpGroupsWithVid uses the unprefixed ids.
    /// </summary>
    public class HostIfOnuIgmpGroups : AutoPackMessage, IGetMessage, 
        IAddMessage, IDeleteMessage
    {

        [MessageField((PackAttributes)0xFFFE)]
        public MacAddress onu = MacAddress.Default;

        /// <summary>
        /// The caller keeps groupCount equal to grps.Length. As a byte, it allows up to 255 groups.
        /// </summary>
        [MessageField((PackAttributes)0x120BC)]
        public byte groupCount;

        [MessageField((PackAttributes)0x20BC)]
        public OnuIgmpGroup[] grps = new OnuIgmpGroup[0];


        /// <summary>
        /// Add kind with ObsoleteAddOnuIgmpGroups. The two methods below follow the same pattern
        /// for delete and get.
        /// </summary>
        public void SetToAddMessage()
        {
            SetType(MessageTypes.AddMessage, MessageIds.ObsoleteAddOnuIgmpGroups);
        }

        public void SetToDeleteMessage()
        {
            SetType(MessageTypes.DeleteMessage, MessageIds.ObsoleteDeleteOnuIgmpGroups);
        }

        public void SetToGetMessage()
        {
            SetType(MessageTypes.GetMessage, MessageIds.ObsoleteGetOnuIgmpGroups);
        }
    }

    /// <summary>
    /// Counterpart of HostIfOnuIgmpGroups whose elements also carry a VLAN tag, sent under the
    /// unprefixed group ids.
    /// </summary>
    public class HostIfOnuIgmpGroupsWithVid : AutoPackMessage, IGetMessage,
         IAddMessage, IDeleteMessage
    {

        [MessageField((PackAttributes)0xFFFE)]
        public MacAddress onu = MacAddress.Default;

        /// <summary>
        /// Must match grps.Length, set by the caller. A byte limits it to 255.
        /// </summary>
        [MessageField((PackAttributes)0x120BC)]
        public byte groupCount;

        [MessageField((PackAttributes)0x20BC)]
        public OnuIgmpGroupWithVid[] grps = new OnuIgmpGroupWithVid[0];


        /// <summary>
        /// Add kind with AddOnuIgmpGroups. Delete and get below use their matching ids.
        /// </summary>
        public void SetToAddMessage()
        {
            SetType(MessageTypes.AddMessage, MessageIds.AddOnuIgmpGroups);
        }

        public void SetToDeleteMessage()
        {
            SetType(MessageTypes.DeleteMessage, MessageIds.DeleteOnuIgmpGroups);
        }

        public void SetToGetMessage()
        {
            SetType(MessageTypes.GetMessage, MessageIds.GetOnuIgmpGroups);
        }
    }


    /// <summary>
    /// Element of HostIfOnuIgmpSnoopingParameters.ports: a group count and a relative queue, each
    /// one byte.
    /// </summary>
    public class IgmpSnoopingPortConfig : AutoPackable
    {

        [MessageField((PackAttributes)0x7FFE)]
        public byte numberOfIgmpGroups;

        [MessageField((PackAttributes)0x7FFE)]
        public byte relativeQueueForClassification;

        /// <summary>
        /// Leaves both values at 0.
        /// </summary>
        public IgmpSnoopingPortConfig()
        { }

        /// <summary>
        /// Assigns both bytes directly. No range is checked.
        /// </summary>
        public IgmpSnoopingPortConfig(byte numberOfIgmpGroups, byte relativeQueueForClassification)
        {
            this.numberOfIgmpGroups = numberOfIgmpGroups;
            this.relativeQueueForClassification = relativeQueueForClassification;
        }
    }


    /// <summary>
    /// Get/set message for one ONU's snooping parameters, followed by a counted list of port
    /// configs and two optional trailing fields.
    /// </summary>
    public class HostIfOnuIgmpSnoopingParameters : AutoPackMessage, IGetMessage, ISetMessage
    {

        [MessageField((PackAttributes)0xFFFE)]
        public MacAddress onu = MacAddress.Default;

        /// <summary>
        /// robustnessCount and lastMemberQueryCount are single bytes here, while the domain proxy
        /// message below stores its counts as ushort.
        /// </summary>
        [MessageField((PackAttributes)0x20BC)]
        public byte robustnessCount;

        [MessageField((PackAttributes)0x20BC)]
        public byte lastMemberQueryCount;

        /// <summary>
        /// The caller keeps numberOfPorts equal to ports.Length.
        /// </summary>
        [MessageField((PackAttributes)0x120BC)]
        public byte numberOfPorts;

        /// <summary>
        /// The ports follow their count directly, ahead of the two optional fields.
        /// </summary>
        [MessageField((PackAttributes)0x20BC)]
        public IgmpSnoopingPortConfig[] ports = new IgmpSnoopingPortConfig[0];

        /// <summary>
        /// The field is read only when at least 2 bytes remain, so a shorter reply leaves it at its
        /// default.
        /// </summary>
        [MessageContinueOnlyIfDataLeft(2)]
        [MessageField((PackAttributes)0x20BC)]
        public OnuForwardingQualifer grpForward;

        /// <summary>
        /// Read only when at least one byte remains. A shorter reply leaves the options at their
        /// default.
        /// </summary>
        [MessageContinueOnlyIfDataLeft(1)]
        [MessageField((PackAttributes)0x20BC)]
        public IgmpSnoopingOptions options;   


        /// <summary>
        /// Selects get with GetIGMPSnoopingParameters.
        /// </summary>
        public void SetToGetMessage()
        {
            SetType(MessageTypes.GetMessage, MessageIds.GetIGMPSnoopingParameters);
        }

        /// <summary>
        /// Selects set with SetIGMPSnoopingParameters.
        /// </summary>
        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetMessage, MessageIds.SetIGMPSnoopingParameters);
        }
    }


    /// <summary>
    /// Get/set message for global IPMC limits. A new instance holds 0 for maxGroups and
    /// bandwidthPool until Default is called or the fields are set.
    /// </summary>
    public class HostIfIpmcGlobalProvisioning : AutoPackMessage, ISetMessage , IGetMessage
    {
        /// <summary>
        /// A ushort, so 4096 from Default fits well within the 65535 limit.
        /// </summary>
        [MessageField((PackAttributes)0x20BC)]
        public ushort maxGroups;

        /// <summary>
        /// A uint, so a value like the 2000000 set by Default fits.
        /// </summary>
        [MessageField((PackAttributes)0x20BC)]
        public uint bandwidthPool;

        [MessageField((PackAttributes)0x20BC)]
        public IpmcGlobalOptions options;

        /// <summary>
        /// Resets the values to the ones this code uses as defaults: no options, 4096 groups, a
        /// pool of 2000000.
        /// </summary>
        public void Default()
        {
            options = IpmcGlobalOptions.None;
            maxGroups = 4096;
            bandwidthPool = 2000000;
        }

        /// <summary>
        /// Selects set with SetIpmcGlobalProvisioning.
        /// </summary>
        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetMessage, MessageIds.SetIpmcGlobalProvisioning);
        }

        /// <summary>
        /// Selects get with GetIpmcGlobalProvisioning.
        /// </summary>
        public void SetToGetMessage()
        {
            SetType(MessageTypes.GetMessage, MessageIds.GetIpmcGlobalProvisioning);
        }
    }
    /// <summary>
    /// Only the domain id uses mask 0x96. Every other field uses 0x84, so it is carried in a
    /// narrower set of message kinds.
    /// </summary>
    public class HostIfIpmcDomainProxyProvisioning : AutoPackMessage, IGetMessage, IDeleteMessage, ISetMessage
    {

        /// <summary>
        /// Held as a plain ushort here, while the per-group messages use a DomainId object.
        /// </summary>
        [MessageField((PackAttributes)0x96)]
        public ushort domainId;

        [MessageField((PackAttributes)0x84)]
        public IgmpSourcePortBitmap sourcePortBitmap;

        [MessageField((PackAttributes)0x84)]
        public IgmpEponPortBitmap eponPortBitmap;

        /// <summary>
        /// Nothing here checks minBandwidth against maxBandwidth. Default sets them to 0 and
        /// 1000000.
        /// </summary>
        [MessageField((PackAttributes)0x84)]
        public uint minBandwidth;

        [MessageField((PackAttributes)0x84)]
        public uint maxBandwidth;

        [MessageField((PackAttributes)0x84)]
        public uint defaultChannelBandwidth;

        [MessageField((PackAttributes)0x84)]
        public ushort maxGroups;

        [MessageField((PackAttributes)0x84)]
        public ushort minReservedGroups;

        [MessageField((PackAttributes)0x84)]
        public ushort robustnessCount;

        [MessageField((PackAttributes)0x84)]
        public ushort generalQueryInterval;

        [MessageField((PackAttributes)0x84)]
        public ushort generalQueryResponseTimout;

        [MessageField((PackAttributes)0x84)]
        public ushort generalQueryMaximumResponseTime;

        [MessageField((PackAttributes)0x84)]
        public ushort startupQueryCount;

        [MessageField((PackAttributes)0x84)]
        public ushort startupQueryInterval;

        [MessageField((PackAttributes)0x84)]
        public ushort lastMemberQueryCount;

        [MessageField((PackAttributes)0x84)]
        public ushort lastMemberQueryInterval;

        [MessageField((PackAttributes)0x84)]
        public ushort lastMemberQueryMessageMaxResponseTime;

        [MessageField((PackAttributes)0x84)]
        public ushort retransmitCount;

        [MessageField((PackAttributes)0x84)]
        public ushort retransmitInterval;

        [MessageField((PackAttributes)0x84)]
        public IpmcProxyOptions options;

        /// <summary>
        /// Both source addresses start at their Default values from the initializers, and Default
        /// sets them again.
        /// </summary>
        [MessageField((PackAttributes)0x84)]
        public IpAddress ipv4SourceAddress = IpAddress.Default;

        [MessageField((PackAttributes)0x84)]
        public Ipv6Address ipv6SourceAddress = Ipv6Address.Default;

        /// <summary>
        /// Fills every provisioned field except domainId, so the caller still has to choose the
        /// domain.
        /// </summary>
        public void Default()
        {
            // The two port bitmaps are reset to None, so no ports are selected after Default.
            sourcePortBitmap = IgmpSourcePortBitmap.None;
            eponPortBitmap = IgmpEponPortBitmap.None;
            minBandwidth = 0;
            // With these defaults, defaultChannelBandwidth is one hundredth of maxBandwidth:
            // 1000000 / 100 = 10000.
            maxBandwidth = 1000000;
            defaultChannelBandwidth = 10000;
            // The same 4096 that HostIfIpmcGlobalProvisioning.Default uses for maxGroups.
            maxGroups = 4096 ;
            minReservedGroups = 0;
            robustnessCount = 2;
            // startupQueryInterval below, at 3125, is exactly a quarter of this 12500.
            generalQueryInterval = 12500;
            // These numbers are stored as given. Their unit is not set here.
            generalQueryResponseTimout = 1001;
            generalQueryMaximumResponseTime = 100;
            startupQueryCount = 2;
            startupQueryInterval = 3125;
            lastMemberQueryCount = 2;
            lastMemberQueryInterval = 110;
            lastMemberQueryMessageMaxResponseTime = 10;
            retransmitCount = 0;
            retransmitInterval = 1000;
            options = IpmcProxyOptions.None;
            // These are reassigned even though the initializers already set them, so calling
            // Default on a reused instance also resets addresses the caller changed.
            ipv4SourceAddress = IpAddress.Default;
            ipv6SourceAddress = Ipv6Address.Default;
        }

        /// <summary>
        /// Get kind. The delete and set methods below use their matching ids.
        /// </summary>
        public void SetToGetMessage()
        {
            SetType(MessageTypes.GetMessage, MessageIds.GetIpmcDomainProxyProvisioning);
        }

        public void SetToDeleteMessage()
        {
            SetType(MessageTypes.DeleteMessage, MessageIds.DeleteIpmcDomainProxyProvisioning);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetMessage, MessageIds.SetIpmcDomainProxyProvisioning);
        }
    }

    /// <summary>
    /// Element of HostIfIpmcPerGroupInfo.groupInfo: a group, its bandwidth and a source port
    /// bitmap.
    /// </summary>
    public class IpmcGroupInfo : AutoPackable
    {

        [MessageField((PackAttributes)0x7FFE)]
        public LabelMulticastGroup group = new LabelMulticastGroup();

        [MessageField((PackAttributes)0x7FFE)]
        public uint groupBandwidth;

        [MessageField((PackAttributes)0x7FFE)]
        public IgmpSourcePortBitmap sourceBitmap;

        public IpmcGroupInfo() { }

        /// <summary>
        /// The source parameter is stored in sourceBitmap, and the other two arguments go to the
        /// fields of the same name.
        /// </summary>
        public IpmcGroupInfo(LabelMulticastGroup group, uint groupBandwidth, IgmpSourcePortBitmap source)
        {
            this.group = group;
            this.groupBandwidth = groupBandwidth;
            this.sourceBitmap = source;
        }
    }

    /// <summary>
    /// Get, set or delete message for per-group bandwidth in one domain. The caller keeps
    /// numberOfGroupBandwidthEntries equal to groupInfo.Length.
    /// </summary>
    public class HostIfIpmcPerGroupInfo : AutoPackMessage, IGetMessage, ISetMessage, 
        IDeleteMessage
    {
        //Source
        [MessageField((PackAttributes)0x96)]
        public DomainId domainId = new DomainId();
        
        //Number of Group Bandwidth Entries
        [MessageField((PackAttributes)0x10096)]
       public ushort numberOfGroupBandwidthEntries;

       //Group Bandwidth Entry[n]
       [MessageField((PackAttributes)0x96)]
       public IpmcGroupInfo[] groupInfo = new IpmcGroupInfo[0];

       /// <summary>
       /// Selects get with GetIpmcPerGroupInfo.
       /// </summary>
       public void SetToGetMessage()
       {
           SetType(MessageTypes.GetMessage, MessageIds.GetIpmcPerGroupInfo);
       }

       /// <summary>
       /// Selects set with SetIpmcPerGroupInfo.
       /// </summary>
       public void SetToSetMessage()
       {
           SetType(MessageTypes.SetMessage, MessageIds.SetIpmcPerGroupInfo);
       }

       /// <summary>
       /// Selects delete with DeleteIpmcPerGroupInfo.
       /// </summary>
       public void SetToDeleteMessage()
       {
           SetType(MessageTypes.DeleteMessage, MessageIds.DeleteIpmcPerGroupInfo);
       }
    }

    /// <summary>
    /// Element of the groups arrays in HostIfIpmcGroups and HostIfGetIpmcDomainAllGroups: a group,
    /// a state byte and a counted list of join destinations.
    /// </summary>
    public class IpmcGroupContainer : AutoPackable
    {
        [MessageField((PackAttributes)0x9A)]
        public LabelMulticastGroup group = new LabelMulticastGroup();

        /// <summary>
        /// A raw byte. Its values are not interpreted in this class.
        /// </summary>
        [MessageField((PackAttributes)0x9A)]
        public byte state;

        /// <summary>
        /// Count field for joinDests. It is carried as a byte, so a list longer than 255 does not
        /// fit in it.
        /// </summary>
        [MessageField((PackAttributes)0x1009A)]
        public byte numJoins;

        [MessageField((PackAttributes)0x9A)]
        public LabelOltQueue[] joinDests = new LabelOltQueue[0];

        /// <summary>
        /// Leaves numJoins at 0 and joinDests empty, so the count and the array agree.
        /// </summary>
        public IpmcGroupContainer() { }

        /// <summary>
        /// numJoins is taken from the params array, so the count and the array always agree when
        /// this constructor is used.
        /// </summary>
        public IpmcGroupContainer(LabelMulticastGroup group, byte state,
            params LabelOltQueue[] dests)
        {
            this.group = group;
            this.state = state;
            // The byte cast truncates silently: 256 destinations give a numJoins of 0.
            this.numJoins = (byte)dests.Length;
            // The params array itself is stored, not a copy. If the caller passes an existing
            // array and later changes it, joinDests changes too, while numJoins keeps its old
            // value.
            this.joinDests = dests;
        }
    }

    /// <summary>
    /// Add, get or delete message whose only field is the groups array.
    /// </summary>
    public class HostIfIpmcGroups : AutoPackMessage, IAddMessage, IGetMessage, IDeleteMessage
    {

        /// <summary>
        /// Add kind with AddIgmpGroups. The get and delete methods below use their matching ids.
        /// </summary>
        public void SetToAddMessage()
        {
            SetType(MessageTypes.AddMessage, MessageIds.AddIgmpGroups);
        }

        public void SetToGetMessage()
        {
            SetType(MessageTypes.GetMessage, MessageIds.GetIgmpGroups);
        }

        public void SetToDeleteMessage()
        {
            SetType(MessageTypes.DeleteMessage, MessageIds.DeleteIgmpGroups);
        }

        /// <summary>
        /// This array has no count field of its own here. Its attribute carries bit 0x20000, the
        /// same bit used on other arrays that have no preceding count.
        /// </summary>
        [MessageField((PackAttributes)0x2009A)]
        public IpmcGroupContainer[] groups = new IpmcGroupContainer[0];

    }

    /// <summary>
    /// Get request for all groups in one domain. The caller fills domainId, and the groups array
    /// holds the result.
    /// </summary>
    public class HostIfGetIpmcDomainAllGroups: AutoPackMessage    
    {
        /// <summary>
        /// This message is fixed as a get request at construction, and it has no set or add
        /// variant.
        /// </summary>
        public HostIfGetIpmcDomainAllGroups()
        {
            // Runs on every construction, so a new instance is a get request without any SetTo
            // call.
            SetType(MessageTypes.GetMessage, MessageIds.GetIpmcDomainAllGroups);
        }

        /// <summary>
        /// Uses attribute 0x82, unlike the 0x80 on the groups array below.
        /// </summary>
        [MessageField((PackAttributes)0x82)]
        public DomainId domainId = new DomainId();

        /// <summary>
        /// Uses mask 0x20080 with no count field, like the other arrays flagged 0x20000.
        /// </summary>
        [MessageField((PackAttributes)0x20080)]
        public IpmcGroupContainer[] groups = new IpmcGroupContainer[0];
    }

    /// <summary>
    /// Element of HostIfGetIpmcDomainBandwidthInUse.bandwidthInfo: a domain and two bandwidth
    /// arrays, one per NNI and one per EPON port.
    /// </summary>
    public class IgmpDomainBandwidthInfo : AutoPackable
    {
        [MessageField((PackAttributes)0x7FFE)]
        public DomainId domainId;

        /// <summary>
        /// nniCount and eponCount are paired, in declaration order, with the two bandwidth arrays
        /// below. Keep the order of all four.
        /// </summary>
        [MessageField((PackAttributes)0x17FFE)]
        public byte nniCount;

        [MessageField((PackAttributes)0x17FFE)]
        public byte eponCount;

        /// <summary>
        /// Its length has to match nniCount. For example, nniCount = 2 goes with two uint values.
        /// </summary>
        [MessageField((PackAttributes)0x7FFE)]
        public uint[] ipmcBandwidthPerNni = new uint[0];

        /// <summary>
        /// Its length has to match eponCount.
        /// </summary>
        [MessageField((PackAttributes)0x7FFE)]
        public uint[] ipmcBandwidthPerEpon = new uint[0];
    }

    /// <summary>
    /// Get request whose result is a counted list of per-domain bandwidth entries.
    /// </summary>
    public class HostIfGetIpmcDomainBandwidthInUse : AutoPackMessage
    {
        /// <summary>
        /// Fixes the message as a get at construction. There are no SetTo methods.
        /// </summary>
        public HostIfGetIpmcDomainBandwidthInUse()
        {
            SetType(MessageTypes.GetMessage, MessageIds.GetIpmcDomainBandwidthInUse);
        }

        /// <summary>
        /// Count field for bandwidthInfo. Both are response-only (0x80).
        /// </summary>
        [MessageField((PackAttributes)0x10080)]
        public ushort domainCount;

        [MessageField((PackAttributes)0x80)]
        public IgmpDomainBandwidthInfo[] bandwidthInfo = new IgmpDomainBandwidthInfo[0];
    }

    /// <summary>
    /// Get request for one path's bandwidth. path is the request input, and fifoCount with
    /// ipmcBandwidthPerFifo carry the result.
    /// </summary>
    public class HostIfGetIpmcBandwidthInUse : AutoPackMessage
    {
        /// <summary>
        /// Fixes the message as a get at construction.
        /// </summary>
        public HostIfGetIpmcBandwidthInUse()
        {
            SetType(MessageTypes.GetMessage, MessageIds.GetIpmcBandwidthInUse);
        }

        /// <summary>
        /// fifoCount is a response field but sits before the request path, yet it still belongs to
        /// ipmcBandwidthPerFifo.
        /// </summary>
        [MessageField((PackAttributes)0x10080)]
        public ushort fifoCount;

        /// <summary>
        /// Created at construction, so the caller fills a non-null PathId before sending.
        /// </summary>
        [MessageField((PackAttributes)0xFFFE)]
        public PathId path = new PathId();

        /// <summary>
        /// Its length should equal fifoCount once a reply has been read.
        /// </summary>
        [MessageField((PackAttributes)0x80)]
        public uint[] ipmcBandwidthPerFifo = new uint[0];
    }

    /// <summary>
    /// Pairs downstream and upstream forwarding settings. HostIfIpmcMonitorCopy holds one of these
    /// for each frame category.
    /// </summary>
    public class ForwardingControlStructure : AutoPackable
    {

        [MessageField((PackAttributes)0x7FFE)]
        public ForwardingInformation downstream;

        [MessageField((PackAttributes)0x7FFE)]
        public ForwardingInformation upstream;
    }

    /// <summary>
    /// Get/set message for one domain, holding a per-VLAN mode and seven forwarding pairs, one each
    /// for generated, received and other frame kinds.
    /// </summary>
    public class HostIfIpmcMonitorCopy : AutoPackMessage, IGetMessage, ISetMessage
    {

        [MessageField((PackAttributes)0xFFFE)]
        public ushort domainId;

        /// <summary>
        /// An enum field that stays at its zero value until set.
        /// </summary>
        [MessageField((PackAttributes)0x20BC)]
        public IgmpMonitorVlanMode perVlanMode;

        /// <summary>
        /// Each of the seven structures is created at construction, so the caller can set their
        /// fields without allocating them first.
        /// </summary>
        [MessageField((PackAttributes)0x20BC)]
        public ForwardingControlStructure generatedReportFrames = new ForwardingControlStructure();

        [MessageField((PackAttributes)0x20BC)]
        public ForwardingControlStructure generatedLeaveFrames = new ForwardingControlStructure();

        [MessageField((PackAttributes)0x20BC)]
        public ForwardingControlStructure generatedQueryFrames = new ForwardingControlStructure();

        [MessageField((PackAttributes)0x20BC)]
        public ForwardingControlStructure receivedReportFrames = new ForwardingControlStructure();

        [MessageField((PackAttributes)0x20BC)]
        public ForwardingControlStructure receivedLeaveFrames = new ForwardingControlStructure();

        [MessageField((PackAttributes)0x20BC)]
        public ForwardingControlStructure receivedQueryFrames = new ForwardingControlStructure();

        [MessageField((PackAttributes)0x20BC)]
        public ForwardingControlStructure otherFrameTypes = new ForwardingControlStructure();


        /// <summary>
        /// Selects get with GetIpmcHostCopy.
        /// </summary>
        public void SetToGetMessage()
        {
            SetType(MessageTypes.GetMessage, MessageIds.GetIpmcHostCopy);
        }

        /// <summary>
        /// Selects set with SetIpmcHostCopy.
        /// </summary>
        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetMessage, MessageIds.SetIpmcHostCopy);
        }
    }


    /// <summary>
    /// Unsolicited event message. It has no SetTo methods, and it carries an event bitmap, a group,
    /// a source label and the raw frame bytes.
    /// </summary>
    public class AutonomousIpmcMonitorEvent : AutoPackMessage, IAutonomousMessage
    {
        public AutonomousIpmcMonitorEvent()
        {
            // The message id is fixed at construction rather than through SetType, since this
            // message only ever arrives unsolicited.
            msgId = MessageIds.IpmcMonitorEventNotification;
        }

        #region IAutonomousMessage Members

        /// <summary>
        /// The timeout always reads 0, and anything assigned to it is ignored.
        /// </summary>
        public int Timeout
        {
            get
            {
                return 0;
            }
            set
            { }
        }

        #endregion

        [MessageField((PackAttributes)0x5F80)]
        public IgmpMonitorEventBitmap bitmap;

        [MessageField((PackAttributes)0x5F80)]
        public LabelMulticastGroup group;

        /// <summary>
        /// Typed as OltCommunicationLib.TaggedLabel, so any value of that type can be stored. It
        /// starts as OnuTaggedLogicalLinkLabel.Default.
        /// </summary>
        [MessageField((PackAttributes)0x5F80)]
        public OltCommunicationLib.TaggedLabel source = OnuTaggedLogicalLinkLabel.Default;

        /// <summary>
        /// The bit 0x20000 array holds the rest of the event frame as raw bytes.
        /// </summary>
        [MessageField((PackAttributes)0x25F80)]
        public byte[] frame = new byte[0];
    }

    /// <summary>
    /// Describes one ONU multicast domain: its id, downstream VLAN tags, link, options, qualifier,
    /// a reserved word and a counted port list.
    /// </summary>
    public class OnuMulticastDomain : AutoPackable
    {
        [MessageField((PackAttributes)0x20BC)]
        public OnuDomainId id = new OnuDomainId();

        [MessageField((PackAttributes)0x20BC)]
        public VlanTag dnEponVid = new VlanTag();

        [MessageField((PackAttributes)0x20BC)]
        public VlanTag dnUniVid = new VlanTag();

        /// <summary>
        /// A raw byte, stored as given.
        /// </summary>
        [MessageField((PackAttributes)0x20BC)]
        public byte downstreamLink;

        [MessageField((PackAttributes)0x20BC)]
        public OnuMulticastDomainOptions options;
        
        [MessageField((PackAttributes)0x20BC)]
        public OnuIpmcForwardingQualifer qualifier;
        
        /// <summary>
        /// Packed like the other fields even though it is named reserved, so its position has to
        /// stay between qualifier and portCount.
        /// </summary>
        [MessageField((PackAttributes)0x20BC)]
        public ushort reserved;
        
        /// <summary>
        /// Count field for the ports array, which follows it directly.
        /// </summary>
        [MessageField((PackAttributes)0x120BC)]
        public byte portCount;

        /// <summary>
        /// The caller sets portCount to ports.Length. Because the count is a byte, at most 255
        /// ports can be described.
        /// </summary>
        [MessageField((PackAttributes)0x20BC)]
        public OnuMulticastDomainPort[] ports = new OnuMulticastDomainPort[0];
    }
}
