/*
 * Declares message classes that AutoPacker packs field by field. Each derives from
 * AutoPackMessage, tags its fields with MessageField flags, and picks its message type and id
 * through SetType. One-way classes call SetType in their constructor, so a new instance already
 * carries its type. Classes implementing IGetMessage and ISetMessage have no constructor and get a
 * type only when the caller invokes SetToGetMessage or SetToSetMessage, so one of those must run
 * before the message is used. In every such pair the get form uses MessageTypes.Put and the set
 * form uses MessageTypes.GetSet, while commands use MessageTypes.Command.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
    /// <summary>
    /// Request to remove a static IPv6 binding, identified by prefix length, destination and
    /// address. Its constructor picks MessageTypes.GetPut, and it is the only class here that uses
    /// that type.
    /// </summary>
    public class HostIfDeleteIpv6StaticBindings : AutoPackMessage
    {
        public HostIfDeleteIpv6StaticBindings()
        {
            SetType(MessageTypes.GetPut, MessageIds.DeleteIpv6StaticBindings);
        }

        /// <summary>
        /// Prefix length for addr. As a byte it can hold 0 to 255, and this class does not reject
        /// values above the 128 bits of an IPv6 address.
        /// </summary>
        [MessageField(PackAttributes.Status)]
        public byte prefixLen = 0;

        /// <summary>
        /// Of the three fields, only this one also carries ExcludeFromImage. It sits between
        /// prefixLen and addr, not first, unlike the link or port fields that lead most other
        /// messages.
        /// </summary>
        [MessageField(PackAttributes.Status | PackAttributes.ExcludeFromImage)]
        public DestinationId dest = new DestinationId();

        [MessageField(PackAttributes.Status)]
        public Ipv6Address addr = new Ipv6Address();
    }

    /// <summary>
    /// Query for the full list of IPv6 bindings. Its constructor types it as Put, the same type the
    /// get form of every get/set pair here uses.
    /// </summary>
    public class HostIfGetAllIpv6Bindings : AutoPackMessage
    {
        public HostIfGetAllIpv6Bindings()
        {
            SetType(MessageTypes.Put, MessageIds.GetAllIpv6Bindings);
        }

        /// <summary>
        /// Count of entries, flagged Count16. It starts at 0 to match the empty array below.
        /// Nothing in this class derives it from entries, so a caller who replaces the array must
        /// update it as well.
        /// </summary>
        [MessageField(PackAttributes.Status | PackAttributes.Count16)]
        public ushort entryCount = 0;

        /// <summary>
        /// Starts as a zero-length array rather than null, so code that walks entries before it is
        /// filled sees no elements instead of a null reference.
        /// </summary>
        [MessageField(PackAttributes.Status)]
        public Ipv6BindingWithDest[] entries = new Ipv6BindingWithDest[0];
    }

    /// <summary>
    /// One binding paired with its destination. It has no base class, and both members are flagged
    /// InnerStructure, the same flag the AutoPackable records at the end of the file put on their
    /// fields.
    /// </summary>
    public class Ipv6BindingWithDest
    {
        [MessageField(PackAttributes.InnerStructure)]
        public DestinationId dest = new DestinationId();

        [MessageField(PackAttributes.InnerStructure)]
        public Ipv6Binding binding = new Ipv6Binding();
    }

    /// <summary>
    /// Adds bindings in bulk with MessageTypes.Set. Its entryCount plus entries layout matches
    /// HostIfGetAllIpv6Bindings field for field, so the same Ipv6BindingWithDest items fit in both.
    /// </summary>
    public class HostIfAddIpv6Bindings : AutoPackMessage
    {
        public HostIfAddIpv6Bindings()
        {
            SetType(MessageTypes.Set, MessageIds.AddIpv6Bindings);
        }

        /// <summary>
        /// As in HostIfGetAllIpv6Bindings, this count is kept by hand. Placing three items in
        /// entries means setting entryCount to 3.
        /// </summary>
        [MessageField(PackAttributes.Status | PackAttributes.Count16)]
        public ushort entryCount = 0;

        [MessageField(PackAttributes.Status)]
        public Ipv6BindingWithDest[] entries = new Ipv6BindingWithDest[0];
    }

    /// <summary>
    /// Looks up the bindings for one address, returning them as Ipv6BindingEntry records. Its
    /// constructor types it as Put.
    /// </summary>
    public class HostIfGetBindingByIpv6Address : AutoPackMessage
    {
        public HostIfGetBindingByIpv6Address()
        {
            SetType(MessageTypes.Put, MessageIds.GetBindingByIpv6Address);
        }

        /// <summary>
        /// Count16 count of entries. Here addr is declared between this count and the array it
        /// counts, so the count does not sit directly beside its array as it does in the other two
        /// list messages.
        /// </summary>
        [MessageField(PackAttributes.Status | PackAttributes.Count16)]
        public ushort entryCount = 0;

        [MessageField(PackAttributes.Status | PackAttributes.ExcludeFromImage)]
        public Ipv6Address addr = new Ipv6Address();

        [MessageField(PackAttributes.Status)]
        public Ipv6BindingEntry[] entries = new Ipv6BindingEntry[0];
    }

    /// <summary>
    /// Binding record derived from PackedClass. None of its fields carries a MessageField
    /// attribute, unlike the AutoPackable records at the end of the file.
    /// </summary>
    public class Ipv6BindingEntry : PackedClass
    {
        public uint validLifetime = 0;

        public uint leaseAge = 0;

        public DestinationId dest = new DestinationId();

        /// <summary>
        /// DUID buffer fixed at 10 bytes when the record is constructed.
        /// HostIfFloatingIpv6ServiceBinding and Ipv6BindData allocate the same 10-byte size.
        /// </summary>
        public byte[] duid = new byte[10];

        public MacAddress forwardingMac = new MacAddress();
    }

    /// <summary>
    /// Get/set pair for the floating IPv6 service binding. It has no constructor, so its type stays
    /// unset until SetToGetMessage or SetToSetMessage runs. Calling the other method later calls
    /// SetType again with the other type and id.
    /// </summary>
    public class HostIfFloatingIpv6ServiceBinding : AutoPackMessage, IGetMessage, ISetMessage
    {
        public void SetToGetMessage()
        {
            SetType(MessageTypes.Put, MessageIds.GetFloatingIpv6ServiceBinding);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.GetSet, MessageIds.SetFloatingIpv6ServiceBinding);
        }

        [MessageField(PackAttributes.Status)]
        public byte[] duid = new byte[10];

        [MessageField(PackAttributes.Status)]
        public Ipv6Address floatingClient = new Ipv6Address();
    }

    /// <summary>
    /// Payload shared by AutonomousIpv6DynamicBind and AutonomousIpv6DynamicUnbind. Like
    /// Ipv6BindingEntry it derives from PackedClass with unattributed fields, and it holds two MAC
    /// addresses, llidMac and switchingMac.
    /// </summary>
    public class Ipv6BindData : PackedClass
    {
        public byte prefixLen = 0;
        
        public DestinationId dest = new DestinationId();

        public byte[] duid = new byte[10];

        public Ipv6Address addr = new Ipv6Address();

        public MacAddress llidMac = new MacAddress();

        public MacAddress switchingMac = new MacAddress();
    }

    /// <summary>
    /// Notice of a dynamic IPv6 bind. Its whole body is one Ipv6BindData flagged Data, rather than
    /// a list of Status fields.
    /// </summary>
    public class AutonomousIpv6DynamicBind : AutoPackMessage
    {
        public AutonomousIpv6DynamicBind()
        {
            SetType(MessageTypes.Put, MessageIds.AutonomousIpv6Bind);
        }

        /// <summary>
        /// Data appears only here and in the unbind message, and both fields have the same type.
        /// The two classes therefore differ only in the message id their constructors pass to
        /// SetType.
        /// </summary>
        [MessageField(PackAttributes.Data)]
        public Ipv6BindData data = new Ipv6BindData();
    }

    /// <summary>
    /// Same layout as AutonomousIpv6DynamicBind under the AutonomousIpv6Unbind id. Code handling
    /// data can treat both alike and tell them apart only by id.
    /// </summary>
    public class AutonomousIpv6DynamicUnbind : AutoPackMessage
    {
        public AutonomousIpv6DynamicUnbind()
        {
            SetType(MessageTypes.Put, MessageIds.AutonomousIpv6Unbind);
        }

        [MessageField(PackAttributes.Data)]
        public Ipv6BindData data = new Ipv6BindData();
    }

    /// <summary>
    /// Alarm notice for a link, typed as Put in its constructor. link, oui and alarm have no
    /// initializer, so they keep their default values until assigned.
    /// </summary>
    public class AutonomousTelbezoAlarm : AutoPackMessage
    {
        public AutonomousTelbezoAlarm()
        {
            SetType(MessageTypes.Put, MessageIds.AutonomousTelbezoAlarm);
        }

        [MessageField(PackAttributes.Status | PackAttributes.ExcludeFromImage)]
        public MacAddress link;

        [MessageField(PackAttributes.Status)]
        public Oui oui;

        [MessageField(PackAttributes.Status)]
        public ushort objectType = 0;

        [MessageField(PackAttributes.Status)]
        public uint instanceNum = 0;

        [MessageField(PackAttributes.Status)]
        public TelbezoAlarmCodes alarm;

        [MessageField(PackAttributes.Status)]
        public ushort timestamp = 0;

        [MessageField(PackAttributes.Status)]
        public byte alarmState = 0;

        /// <summary>
        /// Trailing alarm bytes, null by default. This is the one field in the file flagged EofPad,
        /// and it is declared last, after alarmState.
        /// </summary>
        [MessageField(PackAttributes.Status | PackAttributes.EofPad)]
        public byte[] alarmData = null;
    }

    public class HostIfSetTelbezoSipDigitMap : AutoPackMessage
    {
        public HostIfSetTelbezoSipDigitMap()
        {
            SetType(MessageTypes.GetSet, MessageIds.SetTelbezoSipDigitMap);
        }

        [MessageField(PackAttributes.Status | PackAttributes.ExcludeFromImage)]
        public MacAddress link;

        /// <summary>
        /// Length of the map held in sipDigitMap. It is a plain ushort with no Count16 flag, and
        /// nothing in this class keeps it in step with the buffer. Sending a 20-byte map means
        /// writing those bytes at the start of sipDigitMap and setting mapLength to 20.
        /// </summary>
        [MessageField(PackAttributes.Status)]
        public ushort mapLength = 0;

        /// <summary>
        /// Fixed 1024-byte buffer allocated per instance. A mapLength above 1024 would name more
        /// bytes than the buffer holds.
        /// </summary>
        [MessageField(PackAttributes.Status)]
        public byte[] sipDigitMap = new byte[1024];
    }

    /// <summary>
    /// Sends one TelbezoIadOperation to the IAD on a link, typed as GetSet by its constructor.
    /// </summary>
    public class HostIfSetTelbezoIadOperation : AutoPackMessage
    {
        public HostIfSetTelbezoIadOperation()
        {
            SetType(MessageTypes.GetSet, MessageIds.SetTelbezoIadOperation);
        }

        [MessageField(PackAttributes.Status | PackAttributes.ExcludeFromImage)]
        public MacAddress link;

        [MessageField(PackAttributes.Status)]
        public TelbezoIadOperation op;
    }

    /// <summary>
    /// Reads POTS status for one port. Unlike most messages here, it is addressed by a
    /// TelbezoPortLabelBase rather than a MacAddress link.
    /// </summary>
    public class HostIfGetTelbezoPotsStatus : AutoPackMessage
    {
        public HostIfGetTelbezoPotsStatus()
        {
            SetType(MessageTypes.Put, MessageIds.GetTelbezoPotsStatus);
        }

        /// <summary>
        /// port is null until set; this and the other port fields use TelbezoPortLabelBase instead of a
        /// MAC link.
        /// </summary>
        [MessageField(PackAttributes.Status | PackAttributes.ExcludeFromImage)]
        public TelbezoPortLabelBase port;

        [MessageField(PackAttributes.Status)]
        public TelbezoIadPotsStatus status;

        [MessageField(PackAttributes.Status)]
        public TelbezoIadPotsServiceState serviceState;

        [MessageField(PackAttributes.Status)]
        public TelbezoIadPotsCodecMode codecMode;
    }

    public class HostIfGetTelbezoH248IadOperationStatus : AutoPackMessage
    {
        public HostIfGetTelbezoH248IadOperationStatus()
        {
            SetType(MessageTypes.Put, MessageIds.GetTelbezoH248IadOperationStatus);
        }

        [MessageField(PackAttributes.Status | PackAttributes.ExcludeFromImage)]
        public MacAddress link;

        [MessageField(PackAttributes.Status)]
        public TelbezoIadOperationStatus status;
    }

    /// <summary>
    /// Get/set pair for the modem voice mode and voice/fax mode on a link, following the same
    /// IGetMessage/ISetMessage pattern as the other pairs.
    /// </summary>
    public class HostIfTelbezoModemParameters : AutoPackMessage, IGetMessage, ISetMessage
    {
        public void SetToGetMessage()
        {
            SetType(MessageTypes.Put, MessageIds.GetTelbezoModemParameters);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.GetSet, MessageIds.SetTelbezoModemParameters);
        }

        [MessageField(PackAttributes.Status | PackAttributes.ExcludeFromImage)]
        public MacAddress link;

        [MessageField(PackAttributes.Status)]
        public TelbezoModemVoiceMode voiceMode;

        [MessageField(PackAttributes.Status)]
        public TelbezoModemVoiceFax voiceFaxMode;
    }

    /// <summary>
    /// Get/set pair for per-port SIP user credentials, addressed by port rather than link.
    /// </summary>
    public class HostIfTelbezoSipUserParameters : AutoPackMessage, IGetMessage, ISetMessage
    {
        public void SetToGetMessage()
        {
            SetType(MessageTypes.Put, MessageIds.GetTelbezoSipUserParameters);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.GetSet, MessageIds.SetTelbezoSipUserParameters);
        }

        [MessageField(PackAttributes.Status | PackAttributes.ExcludeFromImage)]
        public TelbezoPortLabelBase port;

        /// <summary>
        /// Fixed 16-byte buffer. A new instance starts it as 16 zero bytes, so a shorter value
        /// copied in sits in a zero-filled buffer unless the caller overwrites the rest.
        /// userPassword uses the same size, while userName gets 32 bytes.
        /// </summary>
        [MessageField(PackAttributes.Status)]
        public byte[] userAccount = new byte[16];

        [MessageField(PackAttributes.Status)]
        public byte[] userName = new byte[32];

        [MessageField(PackAttributes.Status)]
        public byte[] userPassword = new byte[16];
    }

    /// <summary>
    /// Get/set pair for SIP server settings on a link. The primary, backup, registration, backup
    /// registration and outbound servers each pair an IpAddress with a ushort port, while
    /// activeSipProxyServer is an address with no port.
    /// </summary>
    public class HostIfTelbezoSipParameters : AutoPackMessage, IGetMessage, ISetMessage
    {
        public void SetToGetMessage()
        {
            SetType(MessageTypes.Put, MessageIds.GetTelbezoSipParameters);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.GetSet, MessageIds.SetTelbezoSipParameters);
        }

        [MessageField(PackAttributes.Status | PackAttributes.ExcludeFromImage)]
        public MacAddress link;

        [MessageField(PackAttributes.Status)]
        public ushort mgPort = 0;

        [MessageField(PackAttributes.Status)]
        public IpAddress sipProxyServerIp;

        [MessageField(PackAttributes.Status)]
        public ushort sipProxyServerComPort = 0;

        [MessageField(PackAttributes.Status)]
        public IpAddress sipBackupProxyServerIp;

        [MessageField(PackAttributes.Status)]
        public ushort sipBackupServerComPort = 0;

        [MessageField(PackAttributes.Status)]
        public IpAddress activeSipProxyServer;

        [MessageField(PackAttributes.Status)]
        public IpAddress sipRegServerIp;

        [MessageField(PackAttributes.Status)]
        public ushort sipRegServerComPort = 0;

        [MessageField(PackAttributes.Status)]
        public IpAddress sipBackupRegServerIp;

        [MessageField(PackAttributes.Status)]
        public ushort sipBackupRegServerComPort = 0;

        [MessageField(PackAttributes.Status)]
        public IpAddress outboundServerIp;

        /// <summary>
        /// outboundServerPort has no initializer, unlike the other port fields here, but as a
        /// ushort it still starts at 0.
        /// </summary>
        [MessageField(PackAttributes.Status)]
        public ushort outboundServerPort;

        [MessageField(PackAttributes.Status)]
        public uint sipRegIntervalSip = 0;

        /// <summary>
        /// Heartbeat defaults are a cycle of 60, a count of 3 and the switch off. heartbeatCount
        /// here is a ushort, while HostIfGetH248Parameters declares its heartbeatCount as a byte,
        /// so the two messages carry the count at different widths.
        /// </summary>
        [MessageField(PackAttributes.Status)]
        public ushort heartbeatCycle = 60;

        [MessageField(PackAttributes.Status)]
        public ushort heartbeatCount = 3;

        [MessageField(PackAttributes.Status)]
        public bool heartbeatSwitchEnabled = false;
    }

    /// <summary>
    /// Command whose only payload is the link, with MessageTypes.Command set in the constructor.
    /// HostIfCommitImageRequest below has the same one-field layout under a different id.
    /// </summary>
    public class HostIfActivateImageRequest : AutoPackMessage
    {
        public HostIfActivateImageRequest()
        {
            SetType(MessageTypes.Command, MessageIds.ActivateImageRequest);
        }

        [MessageField(PackAttributes.Status | PackAttributes.ExcludeFromImage)]
        public MacAddress link;
    }

    public class HostIfCommitImageRequest : AutoPackMessage
    {
        public HostIfCommitImageRequest()
        {
            SetType(MessageTypes.Command, MessageIds.CommitImageRequest);
        }

        [MessageField(PackAttributes.Status | PackAttributes.ExcludeFromImage)]
        public MacAddress link;
    }

    /// <summary>
    /// Reads RTP TID info for a link into rtpTidNum and a 32-byte rtpTidName buffer.
    /// </summary>
    public class HostIfGetTelbezoH248RtpTidInfo : AutoPackMessage
    {
        public HostIfGetTelbezoH248RtpTidInfo()
        {
            SetType(MessageTypes.Put, MessageIds.GetTelbezoH248RtpTidInfo);
        }

        [MessageField(PackAttributes.Status | PackAttributes.ExcludeFromImage)]
        public MacAddress link;

        [MessageField(PackAttributes.Status)]
        public byte rtpTidNum = 0;

        [MessageField(PackAttributes.Status)]
        public byte[] rtpTidName = new byte[32];
    }

    /// <summary>
    /// Sets RTP TID configuration through its own class and id rather than a get/set pair. It
    /// carries more fields than its read counterpart, HostIfGetTelbezoH248RtpTidInfo.
    /// </summary>
    public class HostIfSetTelbezoH248RtpTidConfig : AutoPackMessage
    {
        public HostIfSetTelbezoH248RtpTidConfig()
        {
            SetType(MessageTypes.GetSet, MessageIds.SetTelbezoH248RtpTidConfig);
        }

        [MessageField(PackAttributes.Status | PackAttributes.ExcludeFromImage)]
        public MacAddress link;

        [MessageField(PackAttributes.Status)]
        public byte rtpTidNum = 0;

        [MessageField(PackAttributes.Status)]
        public TelbezoRtpTidMode mode;

        [MessageField(PackAttributes.Status)]
        public byte rtpTidDigitLength = 0;

        /// <summary>
        /// Fixed buffers of 16 bytes for the prefix and 8 for the starting digits.
        /// rtpTidDigitLength is a separate byte that this class does not check against either
        /// buffer.
        /// </summary>
        [MessageField(PackAttributes.Status)]
        public byte[] rtpTidPrefix = new byte[16];

        [MessageField(PackAttributes.Status)]
        public byte[] rtpTidDigitBegin = new byte[8];
    }

    /// <summary>
    /// Get/set pair keyed by port, whose single payload is a 32-byte userTidName buffer.
    /// </summary>
    public class HostIfTelbezoH248UserTidInfo : AutoPackMessage, IGetMessage, ISetMessage
    {
        public void SetToGetMessage()
        {
            SetType(MessageTypes.Put, MessageIds.GetTelbezoH248UserTipInfo);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.GetSet, MessageIds.SetTelbezoH248UserTipInfo);
        }

        [MessageField(PackAttributes.Status | PackAttributes.ExcludeFromImage)]
        public TelbezoPortLabelBase port;

        [MessageField(PackAttributes.Status)]
        public byte[] userTidName = new byte[32];
    }

    /// <summary>
    /// Despite the Get in its name, this class has both forms. SetToSetMessage sends
    /// SetTelbezoH248Parameters with MessageTypes.GetSet, just like the other pairs.
    /// </summary>
    public class HostIfGetH248Parameters : AutoPackMessage, IGetMessage, ISetMessage
    {
        public void SetToGetMessage()
        {
            SetType(MessageTypes.Put, MessageIds.GetTelbezoH248Parameters);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.GetSet, MessageIds.SetTelbezoH248Parameters);
        }

        [MessageField(PackAttributes.Status | PackAttributes.ExcludeFromImage)]
        public MacAddress link;

        [MessageField(PackAttributes.Status)]
        public ushort mgPort = 0;

        [MessageField(PackAttributes.Status)]
        public IpAddress mgcIp;

        [MessageField(PackAttributes.Status)]
        public ushort mgcComPort = 0;

        [MessageField(PackAttributes.Status)]
        public uint mgcBackupIp;

        [MessageField(PackAttributes.Status)]
        public ushort mgcBackupPort = 0;

        [MessageField(PackAttributes.Status)]
        public TelbezoMgcActiveMode mgcMode;

        [MessageField(PackAttributes.Status)]
        public TelbezoMgcRegMode regMode;

        [MessageField(PackAttributes.Status)]
        public byte[] mid;

        [MessageField(PackAttributes.Status)]
        public ushort heartbeatCycle = 60;

        [MessageField(PackAttributes.Status)]
        public byte heartbeatCount = 3;

        [MessageField(PackAttributes.Status)]
        public TelbezoMgcHeartbeatMode heartbeatMode;
    }

    /// <summary>
    /// Get/set pair for IAD network setup on a link: mode, address, mask and gateway, PPPoE mode
    /// and credentials, tag mode with cVlan and sVlan, and a priority.
    /// </summary>
    public class HostIfTelbezoIadGlobalParameters : AutoPackMessage, IGetMessage, ISetMessage
    {
        public void SetToGetMessage()
        {
            SetType(MessageTypes.Put, MessageIds.GetTelbezoIadGlobalParameters);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.GetSet, MessageIds.SetTelbezoIadGlobalParameters);
        }

        [MessageField(PackAttributes.Status | PackAttributes.ExcludeFromImage)]
        public MacAddress link;

        [MessageField(PackAttributes.Status)]
        public TelbezoIadMode mode;

        [MessageField(PackAttributes.Status)]
        public IpAddress iadAddress;

        [MessageField(PackAttributes.Status)]
        public IpAddress iadNetMask;

        [MessageField(PackAttributes.Status)]
        public IpAddress iadDefaultGateway;

        [MessageField(PackAttributes.Status)]
        public TelbezoIadPppoeMode pppoeMode;

        /// <summary>
        /// The PPPoE username and password each use a fixed 32-byte buffer allocated per instance.
        /// </summary>
        [MessageField(PackAttributes.Status)]
        public byte[] pppoeUsername = new byte[32];

        [MessageField(PackAttributes.Status)]
        public byte[] pppoePassword = new byte[32];

        [MessageField(PackAttributes.Status)]
        public TelbezoIadTagMode tagMode;

        [MessageField(PackAttributes.Status)]
        public VlanTag cVlan;

        [MessageField(PackAttributes.Status)]
        public VlanTag sVlan;

        /// <summary>
        /// Defaults to 5, the same default as dataPriority in HostIfTelbezoMxuGlobalParameters.
        /// </summary>
        [MessageField(PackAttributes.Status)]
        public byte iadPriority = 5;
    }

    /// <summary>
    /// Reads IAD details for a link: address, protocol, VoIP user count, and software and hardware
    /// version buffers of 32 bytes each.
    /// </summary>
    public class HostIfGetTelbezoIadInfo : AutoPackMessage
    {
        public HostIfGetTelbezoIadInfo()
        {
            SetType(MessageTypes.Put, MessageIds.GetTelbezoIadInfo);
        }

        [MessageField(PackAttributes.Status | PackAttributes.ExcludeFromImage)]
        public MacAddress link;

        /// <summary>
        /// iadAddress here is a MacAddress, while HostIfTelbezoIadGlobalParameters uses an IpAddress
        /// under the same name.
        /// </summary>
        [MessageField(PackAttributes.Status)]
        public MacAddress iadAddress;

        [MessageField(PackAttributes.Status)]
        public TelbezoIadProtocol protocol;

        [MessageField(PackAttributes.Status)]
        public byte voipUserCount;

        [MessageField(PackAttributes.Status)]
        public byte[] iadSoftwareVersion = new byte[32];

        [MessageField(PackAttributes.Status)]
        public byte[] iadHardwareVersion = new byte[32];
    }

    /// <summary>
    /// Reset command addressed by port rather than link. Its type is Command, like the two image
    /// commands, and its id is TelbezoResetCard.
    /// </summary>
    public class HostIfResetCard : AutoPackMessage
    {
        public HostIfResetCard()
        {
            SetType(MessageTypes.Command, MessageIds.TelbezoResetCard);
        }

        [MessageField(PackAttributes.Status | PackAttributes.ExcludeFromImage)]
        public TelbezoPortLabelBase port;
    }

    /// <summary>
    /// Set-only: it implements ISetMessage but not IGetMessage, so SetToSetMessage is the only way
    /// to give it a type, and the class has no read form.
    /// </summary>
    public class HostIfTelbezoMultiLlidControl : AutoPackMessage, ISetMessage
    {
        public void SetToSetMessage()
        {
            SetType(MessageTypes.GetSet, MessageIds.SetTelbezoMultiLlid);
        }

        [MessageField(PackAttributes.Status | PackAttributes.ExcludeFromImage)]
        public MacAddress link;

        [MessageField(PackAttributes.Status)]
        public TelbezoMultiLlidMode mode;
    }

    /// <summary>
    /// Despite the Get in its name, it has both forms. The set form writes activePonPort for the
    /// link with MessageTypes.GetSet.
    /// </summary>
    public class HostIfGetTelbezoActivePonIf : AutoPackMessage, IGetMessage, ISetMessage
    {
        public void SetToGetMessage()
        {
            SetType(MessageTypes.Put, MessageIds.GetTelbezoActivePonIf);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.GetSet, MessageIds.SetTelbezoActivePonIf);
        }

        [MessageField(PackAttributes.Status | PackAttributes.ExcludeFromImage)]
        public MacAddress link;

        [MessageField(PackAttributes.Status)]
        public byte activePonPort;
    }

    /// <summary>
    /// Get/set pair for per-port loop detection. The set method is declared first here, which
    /// changes nothing, since each method only calls SetType.
    /// </summary>
    public class HostIfTelbezoUniLoopDetection : AutoPackMessage, IGetMessage, ISetMessage
    {
        public void SetToSetMessage()
        {
            SetType(MessageTypes.GetSet, MessageIds.SetTelbezoUniLoopDetection);
        }

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Put, MessageIds.GetTelbezoUniLoopDetection);
        }

        [MessageField(PackAttributes.Status | PackAttributes.ExcludeFromImage)]
        public TelbezoPortLabelBase port;

        [MessageField(PackAttributes.Status)]
        public TelbezoPortLoopDetectionMode mode;
    }

    /// <summary>
    /// Get/set pair for SNMP settings on a link. snmpVersion starts at 2, the three name and
    /// community fields are 32-byte buffers, and trapPort and snmpPort start at 0 because they have
    /// no initializer.
    /// </summary>
    public class HostIfTelbezoMxuSnmpParameters : AutoPackMessage, IGetMessage, ISetMessage
    {
        public void SetToGetMessage()
        {
            SetType(MessageTypes.Put, MessageIds.GetTelbezoMxuSnmpParameters);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.GetSet, MessageIds.SetTelbezoMxuSnmpParameters);
        }

        [MessageField(PackAttributes.Status | PackAttributes.ExcludeFromImage)]
        public MacAddress link;

        [MessageField(PackAttributes.Status)]
        public byte snmpVersion = 2;

        [MessageField(PackAttributes.Status)]
        public byte[] securityName = new byte[32];

        [MessageField(PackAttributes.Status)]
        public byte[] communityForRead = new byte[32];

        [MessageField(PackAttributes.Status)]
        public byte[] communityForWrite = new byte[32];

        [MessageField(PackAttributes.Status)]
        public IpAddress trapHostIp;

        [MessageField(PackAttributes.Status)]
        public ushort trapPort;

        [MessageField(PackAttributes.Status)]
        public ushort snmpPort;
    }

    /// <summary>
    /// Get/set pair for MXU IP address, mask, default gateway, and cVlan and sVlan tags on a link.
    /// </summary>
    public class HostIfTelbezoMxuGlobalParameters : AutoPackMessage, IGetMessage, ISetMessage
    {
        public void SetToGetMessage()
        {
            SetType(MessageTypes.Put, MessageIds.GetTelbezoMxuGlobalParameters);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.GetSet, MessageIds.SetTelbezoMxuGlobalParameters);
        }

        [MessageField(PackAttributes.Status | PackAttributes.ExcludeFromImage)]
        public MacAddress link;

        [MessageField(PackAttributes.Status)]
        public IpAddress ipAddr;

        [MessageField(PackAttributes.Status)]
        public IpAddress ipMask;

        [MessageField(PackAttributes.Status)]
        public IpAddress defaultGw;

        [MessageField(PackAttributes.Status)]
        public VlanTag cVlan;

        [MessageField(PackAttributes.Status)]
        public VlanTag sVlan;

        [MessageField(PackAttributes.Status)]
        public byte dataPriority = 5;
    }

    /// <summary>
    /// Get/set pair for the rising and falling thresholds of one alarm code on a port. Both start
    /// at 0, and this class does not check that rising is above falling.
    /// </summary>
    public class HostIfTelbezoAlarmThreshold : AutoPackMessage, IGetMessage, ISetMessage
    {
        public void SetToGetMessage()
        {
            SetType(MessageTypes.Put, MessageIds.GetTelbezoAlarmThreshold);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.GetSet, MessageIds.SetTelbezoAlarmThreshold);
        }

        [MessageField(PackAttributes.Status | PackAttributes.ExcludeFromImage)]
        public TelbezoPortLabelBase port;

        [MessageField(PackAttributes.Status)]
        public TelbezoAlarmCodes alarm;

        [MessageField(PackAttributes.Status)]
        public uint risingThreshold = 0;

        [MessageField(PackAttributes.Status)]
        public uint fallingThreshold = 0;
    }

    /// <summary>
    /// Queue record derived from AutoPackable. Unlike the PackedClass records, its two fields carry
    /// MessageField attributes, both flagged InnerStructure.
    /// </summary>
    public class TelbezoLlidQueue : AutoPackable
    {
        [MessageField(PackAttributes.InnerStructure)]
        public ushort queueId = 0;

        [MessageField(PackAttributes.InnerStructure)]
        public ushort wrrWeight = 0;
    }

    /// <summary>
    /// Get/set pair for a port's LLID queues. queueCount is kept by hand against queues, and queues
    /// is left null until assigned. For example, four TelbezoLlidQueue items mean setting
    /// queueCount to 4.
    /// </summary>
    public class HostIfTelbezoLlidQueueConfig : AutoPackMessage, IGetMessage, ISetMessage
    {
        public void SetToGetMessage()
        {
            SetType(MessageTypes.Put, MessageIds.GetTelbezoLlidQueueConfig);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.GetSet, MessageIds.SetTelbezoLlidQueueConfig);
        }

        [MessageField(PackAttributes.Status | PackAttributes.ExcludeFromImage)]
        public TelbezoPortLabelBase port;

        [MessageField(PackAttributes.Status | PackAttributes.Count16)]
        public byte queueCount;

        [MessageField(PackAttributes.Status)]
        public TelbezoLlidQueue[] queues;
    }

    /// <summary>
    /// Reads five optical transceiver readings for a link, each kept as a raw ushort. No scaling or
    /// units are applied in this class.
    /// </summary>
    public class HostIfGetTelbezoOpticalTransceiverDiagnosis : AutoPackMessage
    {
        public HostIfGetTelbezoOpticalTransceiverDiagnosis()
        {
            SetType(MessageTypes.Put, MessageIds.GetTelbezoOpticalTransceiverDiagnosis);
        }

        [MessageField(PackAttributes.Status | PackAttributes.ExcludeFromImage)]
        public MacAddress link;

        [MessageField(PackAttributes.Status)]
        public ushort transceiverTemperature;

        [MessageField(PackAttributes.Status)]
        public ushort supplyVoltage;

        [MessageField(PackAttributes.Status)]
        public ushort txBiasCurrent;

        [MessageField(PackAttributes.Status)]
        public ushort txPowerOut;

        [MessageField(PackAttributes.Status)]
        public ushort rxPowerIn;
    }

    /// <summary>
    /// SLA record with InnerStructure fields. queueNumber and wrrWeight are bytes and the four size
    /// and bandwidth fields are ushorts, so this wrrWeight is narrower than the ushort wrrWeight in
    /// TelbezoLlidQueue.
    /// </summary>
    public class TelbezoSlaService : AutoPackable
    {
        [MessageField(PackAttributes.InnerStructure)]
        public byte queueNumber;

        [MessageField(PackAttributes.InnerStructure)]
        public ushort packetSize;

        [MessageField(PackAttributes.InnerStructure)]
        public ushort bandwidthLimit;

        [MessageField(PackAttributes.InnerStructure)]
        public ushort guaranteedBandwidth;

        [MessageField(PackAttributes.InnerStructure)]
        public ushort bestEffortBandwidth;

        [MessageField(PackAttributes.InnerStructure)]
        public byte wrrWeight;
    }
}
