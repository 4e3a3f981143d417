/*
 * Declares the host-interface messages for IPv4 port settings, DHCP parameters, option 82 data and
 * DHCP bindings, along with the packed records they carry. Each message chooses its message type
 * and id through SetType. Classes implementing IGetMessage and ISetMessage leave that choice to
 * SetToGetMessage or SetToSetMessage, while the rest fix it in their constructor. A field tagged
 * NO_PACK that sits directly before an array follows the count-then-array layout that
 * ICanGetSetLengthHelper.SetLength requires, so that helper can set the count and resize the array
 * together. The two Autonomous classes are unsolicited notifications whose fields all use
 * P1_DEFAULT_UNPACK.
 */
using System;
using AutoPacker;

namespace OltMessages {
    /// <summary>
    /// No constructor picks a type here, so the caller decides whether one field layout goes out as
    /// a GET or a SET by calling one of the two methods below before packing.
    /// </summary>
    public class HostIfIpv4PortParameters : AutoPackMessage, IGetMessage, ISetMessage
    {
        public void SetToGetMessage()
        {
            SetType(MessageTypes.GET_MESSAGE, MessageIds.GetIpv4PortParameters);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SET_MESSAGE, MessageIds.SetIpv4PortParameters);
        }

        [MessageField(PackAttributes.WILDCARD_UNPACK)] 
        public Utilities.PortLabel nni = Utilities.PortLabel.Default;
        [MessageField(PackAttributes.DONT_RESPOND)]
        public Utilities.IpAddress source = new Utilities.IpAddress();
        [MessageField(PackAttributes.DONT_RESPOND)]
        public Utilities.IpAddress netmask = new Utilities.IpAddress();
        [MessageField(PackAttributes.DONT_RESPOND)]
        public Utilities.IpAddress defaultGateway = new Utilities.IpAddress();
    }

    /// <summary>
    /// Like HostIfIpv4PortParameters, this has no constructor that sets a type; its whole payload
    /// is one nested Ipv4DhcpParameters record.
    /// </summary>
    public class HostIfDestIpv4DhcpParameters : AutoPackMessage, IGetMessage, ISetMessage
    {
        public void SetToGetMessage()
        {
            SetType(MessageTypes.GET_MESSAGE, MessageIds.GetIpv4DhcpParameters);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SET_MESSAGE, MessageIds.SetIpv4DhcpParameters);
        }

        [MessageField(PackAttributes.DONT_RESPOND)]
        public Ipv4DhcpParameters parameters = new Ipv4DhcpParameters();
    }

    /// <summary>
    /// A plain record nested in HostIfDestIpv4DhcpParameters. Its fields carry no MessageField
    /// attributes and keep their default values until they are assigned.
    /// </summary>
    public class Ipv4DhcpParameters : PackedClass
    {
        public DhcpIpv4Options options;
        public ushort maxEntries;
        public Byte dhcpTimerUpdateInterval;
        public Byte dhcpServerResponseTimeout;
        public UInt32 maxDhcpLeaseTime;
    }

    /// <summary>
    /// length is a NO_PACK byte placed directly before the data array, which is the
    /// count-then-array shape that ICanGetSetLengthHelper.SetLength checks for. data has no
    /// initializer, so it stays null until something assigns it.
    /// </summary>
    public class DhcpOption82Data : AutoPackMessage
    {
        [MessageField(PackAttributes.DONT_RESPOND | PackAttributes.NO_PACK)]
        public byte length;
        [MessageField(PackAttributes.DONT_RESPOND)]
        public byte[] data;
    }

    /// <summary>
    /// Addressed by a destination id marked WILDCARD_UNPACK, with the option 82 payload carried as
    /// a nested DhcpOption82Data.
    /// </summary>
    public class HostIfDestIpv4DhcpOption82Data : AutoPackMessage, IGetMessage, ISetMessage
    {
        public void SetToGetMessage()
        {
            SetType(MessageTypes.GET_MESSAGE, MessageIds.GetIpv4DhcpOption82Data);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SET_MESSAGE, MessageIds.SetIpv4DhcpOption82Data);
        }

        [MessageField(PackAttributes.WILDCARD_UNPACK)]
        public Utilities.DestinationId destId = new Utilities.DestinationId();
        [MessageField(PackAttributes.DONT_RESPOND)]
        public DhcpOption82Data data = new DhcpOption82Data();
    }

    /// <summary>
    /// One dynamic binding entry holds a lease time and a lease age, followed by the bound address
    /// and three MAC addresses. Ipv4DhcpStaticBinding below has the same fields without the two
    /// lease values.
    /// </summary>
    public class Ipv4DhcpBinding : PackedClass
    {
        public UInt32 leaseTime;
        public UInt32 leaseAge;
        public Utilities.IpAddress addr = new Utilities.IpAddress();
        public Utilities.MacAddress clientMac = new Utilities.MacAddress();
        public Utilities.MacAddress llidMac = new Utilities.MacAddress();
        public Utilities.MacAddress forwardingMac = new Utilities.MacAddress();
    }

    public class Ipv4DhcpStaticBinding : PackedClass
    {
        public Utilities.IpAddress addr = new Utilities.IpAddress();
        public Utilities.MacAddress clientMac = new Utilities.MacAddress();
        public Utilities.MacAddress llidMac = new Utilities.MacAddress();
        public Utilities.MacAddress forwardingMac = new Utilities.MacAddress();
    }

    /// <summary>
    /// entryCount is the NO_PACK count for bindings. Calling ICanGetSetLengthHelper.SetLength(msg,
    /// "entryCount", 2) sets it to 2 and grows bindings to two new Ipv4DhcpBinding objects built by
    /// their parameterless constructor.
    /// </summary>
    public class HostIfDestGetIpv4DynamicBindings : AutoPackMessage
    {
        [MessageField(PackAttributes.WILDCARD_UNPACK)]
        public Utilities.DestinationId destId = new Utilities.DestinationId();
        [MessageField(PackAttributes.DONT_RESPOND | PackAttributes.NO_PACK)]
        public UInt16 entryCount;
        [MessageField(PackAttributes.DONT_RESPOND)]
        public Ipv4DhcpBinding[] bindings = new Ipv4DhcpBinding[0];

        public HostIfDestGetIpv4DynamicBindings()
        {
            SetType(AutoPacker.MessageTypes.GET_MESSAGE, MessageIds.GetIpv4DynamicBindings);
        }
    }

    /// <summary>
    /// Sent as an IMMEDIATE message with the DeleteIpv4DynamicBindings id, naming one IP address
    /// under a destination id.
    /// </summary>
    public class HostIfDestDeleteIpv4DynamicBindings : AutoPackMessage
    {
        [MessageField(PackAttributes.WILDCARD_UNPACK)]
        public Utilities.DestinationId destId = new Utilities.DestinationId();
        [MessageField(PackAttributes.DONT_RESPOND)]
        public Utilities.IpAddress addr = new Utilities.IpAddress();

        public HostIfDestDeleteIpv4DynamicBindings()
        {
            SetType(AutoPacker.MessageTypes.IMMEDIATE_MESSAGE, MessageIds.DeleteIpv4DynamicBindings);
        }
    }

    /// <summary>
    /// Same count-then-array shape as the dynamic query, but its entries are Ipv4DhcpStaticBinding
    /// records and it uses the GetIpv4StaticBindings id.
    /// </summary>
    public class HostIfDestGetIpv4StaticBindings : AutoPackMessage
    {
        [MessageField(PackAttributes.WILDCARD_UNPACK)]
        public Utilities.DestinationId destId = new Utilities.DestinationId();
        [MessageField(PackAttributes.DONT_RESPOND | PackAttributes.NO_PACK)]
        public UInt16 entryCount;
        [MessageField(PackAttributes.DONT_RESPOND)]
        public Ipv4DhcpStaticBinding[] bindings = new Ipv4DhcpStaticBinding[0];

        public HostIfDestGetIpv4StaticBindings()
        {
            SetType(AutoPacker.MessageTypes.GET_MESSAGE, MessageIds.GetIpv4StaticBindings);
        }
    }

    public class HostIfDestDeleteIpv4StaticBindings : AutoPackMessage
    {
        [MessageField(PackAttributes.WILDCARD_UNPACK)]
        public Utilities.DestinationId destId = new Utilities.DestinationId();
        [MessageField(PackAttributes.DONT_RESPOND)]
        public Utilities.IpAddress addr = new Utilities.IpAddress();

        public HostIfDestDeleteIpv4StaticBindings()
        {
            SetType(AutoPacker.MessageTypes.IMMEDIATE_MESSAGE, MessageIds.DeleteIpv4StaticBindings);
        }
    }

    /// <summary>
    /// Unlike the per-destination queries, this message carries no destination id of its own;
    /// instead, each entry pairs a destination id with a binding.
    /// </summary>
    public class HostIfDestGetAllIpv4Bindings : AutoPackMessage
    {
        [MessageField(PackAttributes.DONT_RESPOND | PackAttributes.NO_PACK)]
        public UInt16 entryCount;
        [MessageField(PackAttributes.DONT_RESPOND)]
        public Ipv4DestAndDhcpBinding[] entries = new Ipv4DestAndDhcpBinding[0];
        
        public HostIfDestGetAllIpv4Bindings()
        {
            SetType(AutoPacker.MessageTypes.GET_MESSAGE, MessageIds.GetAllIpv4Bindings);
        }
    }

    public class Ipv4DestAndDhcpBinding : PackedClass
    {
        public Utilities.DestinationId destId = new Utilities.DestinationId();
        public Ipv4DhcpBinding binding = new Ipv4DhcpBinding();
    }

    /// <summary>
    /// Uses the same entry layout as HostIfDestGetAllIpv4Bindings but is sent as an ACTION message
    /// with the AddIpv4Bindings id. The entries array and entryCount can be sized together through
    /// ICanGetSetLengthHelper.SetLength.
    /// </summary>
    public class HostIfDestAddIpv4Bindings : AutoPackMessage
    {
        [MessageField(PackAttributes.DONT_RESPOND | PackAttributes.NO_PACK)]
        public UInt16 entryCount;
        [MessageField(PackAttributes.DONT_RESPOND)]
        public Ipv4DestAndDhcpBinding[] entries = new Ipv4DestAndDhcpBinding[0];

        public HostIfDestAddIpv4Bindings()
        {
            SetType(AutoPacker.MessageTypes.ACTION_MESSAGE, MessageIds.AddIpv4Bindings);
        }
    }

    /// <summary>
    /// leaseTime is the only field here that carries MessageContinueOnlyIfDataLeft(4), and the 4
    /// matches the byte size of the UInt32 it is attached to. AutonomousIpv4DynamicUnbind below has
    /// the remaining five fields in the same order.
    /// </summary>
    public class AutonomousIpv4DynamicBind : AutoPackMessage
    {
        [MessageField(PackAttributes.P1_DEFAULT_UNPACK)]
        [MessageContinueOnlyIfDataLeft(4)]
        public UInt32 leaseTime;

        [MessageField(PackAttributes.P1_DEFAULT_UNPACK)]
        public Utilities.DestinationId id = new Utilities.DestinationId();
        [MessageField(PackAttributes.P1_DEFAULT_UNPACK)]
        public Utilities.MacAddress client = new Utilities.MacAddress();
        [MessageField(PackAttributes.P1_DEFAULT_UNPACK)]
        public Utilities.IpAddress clientIp = new Utilities.IpAddress();
        [MessageField(PackAttributes.P1_DEFAULT_UNPACK)]
        public Utilities.MacAddress llid = new Utilities.MacAddress();
        [MessageField(PackAttributes.P1_DEFAULT_UNPACK)]
        public Utilities.MacAddress forwardingAddress = new Utilities.MacAddress();

        public AutonomousIpv4DynamicBind()
        {
            SetType(AutoPacker.MessageTypes.UNSOLICITED_NOTIFICATION_MESSAGE, MessageIds.AutonomousIpv4DynamicBind);
        }
    }

    public class AutonomousIpv4DynamicUnbind : AutoPackMessage
    {
        [MessageField(PackAttributes.P1_DEFAULT_UNPACK)]
        public Utilities.DestinationId id = new Utilities.DestinationId();
        [MessageField(PackAttributes.P1_DEFAULT_UNPACK)]
        public Utilities.MacAddress client = new Utilities.MacAddress();
        [MessageField(PackAttributes.P1_DEFAULT_UNPACK)]
        public Utilities.IpAddress clientIp = new Utilities.IpAddress();
        [MessageField(PackAttributes.P1_DEFAULT_UNPACK)]
        public Utilities.MacAddress llid = new Utilities.MacAddress();
        [MessageField(PackAttributes.P1_DEFAULT_UNPACK)]
        public Utilities.MacAddress forwardingAddress = new Utilities.MacAddress();

        public AutonomousIpv4DynamicUnbind()
        {
            SetType(AutoPacker.MessageTypes.UNSOLICITED_NOTIFICATION_MESSAGE, MessageIds.AutonomousIpv4DynamicUnbind);
        }
    }
}
