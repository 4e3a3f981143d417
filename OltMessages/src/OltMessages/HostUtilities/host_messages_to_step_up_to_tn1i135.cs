/*
 * Wraps OLT port configuration in static helpers and defines host-interface messages for OAM rate,
 * ONU LACP pass-through and DHCPv6/IPv6 binding management. ProvPort builds a
 * PortManagementMessage and fills its fields. It then picks the get, set, enable or disable form,
 * logs a line through Debug and hands the message to ProvBase.SendMsg, which forwards it to
 * connection 0 of OltCommAccessPoint. The message classes mark their fields with MessageField
 * flags that describe how each field is packed. Those implementing IGetMessage and ISetMessage get
 * a type and id only when SetToGetMessage or SetToSetMessage is called, while the others set them
 * in their constructor. Ipv6Duid holds a 10-byte DUID whose last six bytes can carry a MAC
 * address.
 */
using System;
using System.Diagnostics;

using Utilities;

using AutoPacker;

using OltMessages;

namespace OltMessages.HostUtilities {
/// <summary>
/// Base for the provisioning helpers. It holds no state, so every send looks up the OLT connection
/// again at call time.
/// </summary>
public abstract class ProvBase {
    /// <summary>
    /// Looks up connection 0 twice, once to test for null and once to send, and returns whatever
    /// SendMessage returns. With no connection registered it throws a plain Exception and nothing
    /// is sent.
    /// </summary>
    protected static Message SendMsg (Message msg) {
        if (OltCommunicationLib.OltCommAccessPoint.GetOltConnection(0) != null) {
            return OltCommunicationLib.OltCommAccessPoint.GetOltConnection(0).SendMessage (msg);
        } else {
            throw new Exception ("Expected a message sender!");
        }
    }

    /// <summary>
    /// Sends all provisioning log text through ProvDebug.Status, giving subclasses one logging
    /// point.
    /// </summary>
    protected static void Debug (string s) {
        ProvDebug.Status (s);
    }
}

/// <summary>
/// Static port helpers. Each call builds a fresh PortManagementMessage, so no settings carry over
/// from one call to the next.
/// </summary>
public class ProvPort: ProvBase {
    /// ////////////////////////
    /// helper methods / variables
    /// ////////////////////////

    protected static void Status (string s) {
        // Every line from this class gets the "ProvPort: " prefix before it reaches the shared
        // debug output.
        Debug ("ProvPort: " + s);
    }

    /// ///////////////////////////////
    /// Public methods for Port configuration via OLT
    /// ///////////////////////////////
  
    public static void SetPortManagement(PortLabel port,
                                         PortSpeed speed,
                                         PortDuplex duplex,
                                         PortFlowControl flow,
                                         PortNegotiation negotiation,
                                         PortMdiMode mdi,
                                         PortFecMode upstreamFec,
                                         PortFecMode downstreamFec) {

        PortManagementMessage p = new PortManagementMessage();
        p.portToSet = port;
        // Speed, duplex, flow control and negotiation travel as raw bytes, so the enum values are
        // narrowed to byte here and widened back in GetPortManagement. Each value has to fit in a
        // byte to round-trip.
        p.speed = (byte)speed;
        p.duplex = (byte)duplex;
        p.flowControl = (byte)flow;
        p.autoNegotiation = (byte)negotiation;
        // MDI mode and both FEC modes are assigned as their own types, with no byte conversion.
        p.mdiMode = mdi;
        p.upstreamFec = upstreamFec;
        p.downstreamFec = downstreamFec;

        // The set type is chosen only after every field is filled, and the reply from SendMsg is
        // not examined here.
        p.SetToSetMessage();
        Status("Configuring port: " + port);
        SendMsg (p);
    }
    
    /// <summary>
    /// Sends a get request for one port and copies the message's fields into a UtilPortManagement.
    /// The object SendMsg returns is ignored: the values are read from p itself after the call,
    /// with the byte fields cast back to their enums. The result also includes port status and link
    /// status, which the set path never writes.
    /// </summary>
    public static UtilPortManagement GetPortManagement(PortLabel port) {
        PortManagementMessage p = new PortManagementMessage();
        p.SetToGetMessage();
        p.portToSet = port;
        Status ("Collecting port information " + port);
        SendMsg (p);
        return new UtilPortManagement {
            Port = p.portToSet,
            Speed = (PortSpeed)p.speed,
            Duplex = (PortDuplex)p.duplex,
            Flow = (PortFlowControl)p.flowControl,
            Negotiation = (PortNegotiation)p.autoNegotiation,
            Mdi = p.mdiMode,
            UpstreamFec = p.upstreamFec,
            DownstreamFec = p.downstreamFec,
            PortStatus = (PortStatus)p.portStatus,
            LinkStatus = (PortLinkStatus)p.linkUpDown,
        };
    }
    
    /// <summary>
    /// Sends a disable request that names only the port. Every other field is left as the new
    /// message holds it.
    /// </summary>
    public static void DisablePort(PortLabel port) {
        PortManagementMessage p = new PortManagementMessage();
        p.portToSet = port;
        p.SetToDisableMessage();
        Status ("Disabling: " + port);
        SendMsg (p);
    }

    /// <summary>
    /// Mirror of DisablePort: only portToSet is filled before the enable form is chosen.
    /// </summary>
    public static void EnablePort(PortLabel port) {
        PortManagementMessage p = new PortManagementMessage();
        p.portToSet = port;
        p.SetToEnableMessage();
        Status ("Enabling: " + port);
        SendMsg (p);                
    }
}
} // end namespace OltMessages.HostUtilities

namespace OltMessages {
	/// <summary>
	/// OAM rate settings packed as three single-byte host fields. One class serves both directions,
	/// and which SetTo method is called picks the get or set id.
	/// </summary>
	public class HostIfDefaultOamRate:AutoPackMessage, ISetMessage, IGetMessage
	{
        [MessageField (PackAttributes.Host | PackAttributes.Type7)]
        public byte minRate;
        [MessageField (PackAttributes.Host | PackAttributes.Type7)]
        public byte maxRate;
        [MessageField (PackAttributes.Host | PackAttributes.Type7)]
        public byte oamTimeout;

        public void SetToGetMessage ()
		{
			SetType (MessageTypes.Host | MessageTypes.Get, MessageIds.GetOAMRate);
		}

        public void SetToSetMessage ()
		{
			SetType (MessageTypes.Host | MessageTypes.Set, MessageIds.SetOAMRate);
		}
	}
    
//////////////////////////////////////////////////////////////
    
    public class HostIfOnuLacpConfiguration : AutoPackMessage, IGetMessage, ISetMessage {
        /// <summary>
        /// Starts as OnuTaggedLogicalLinkLabel.Default, so a new message already names a label. It
        /// is packed with the Array flag.
        /// </summary>
        [MessageField (PackAttributes.Array | PackAttributes.Host | PackAttributes.Type7)]
        public OltCommunicationLib.TaggedLabel onuPortOrLink = OltCommunicationLib.OnuTaggedLogicalLinkLabel.Default;

        [MessageField (PackAttributes.Host | PackAttributes.Type7)]
        public PortBitmap passthroughPathBitmap;        
		
        public void SetToGetMessage ()
		{
			SetType (MessageTypes.Host | MessageTypes.Get, MessageIds.GetOnuLacpPassThrough);
		}

        public void SetToSetMessage ()
		{
			SetType (MessageTypes.Host | MessageTypes.Set, MessageIds.SetOnuLacpPassThrough);
		}
	}

} // end namespace OltMessages

namespace OltMessages {
    
    /// <summary>
    /// Holds a DUID fixed at DuidLength (10) bytes. The MAC constructor and ToMacAddress treat
    /// bytes 4 to 9 as a MAC address.
    /// </summary>
    public class Ipv6Duid {
        private const int DuidLength = 10;

        private byte[] duid;
        /// <summary>
        /// The getter returns the internal array itself. The setter accepts only a 10-byte array
        /// and throws ApplicationException otherwise, and a null value fails at value.Length. It
        /// stores the caller's array rather than a copy, so later changes to that array alter this
        /// DUID.
        /// </summary>
        public byte[] Duid {
            get { 
                return duid;
            }

            set {
                if (value.Length != DuidLength) {
                    throw new System.ApplicationException ("DUID length must be 10");
                }
                duid = value;
            }
        }

        /// <summary>
        /// Starts with ten zero bytes, which leaves bytes 0 to 3 zero when the MAC constructor
        /// fills in the rest.
        /// </summary>
        public Ipv6Duid() {
            duid = new byte[DuidLength];
        }

        /// <summary>
        /// Copies the six MAC bytes into positions 4 to 9. For example, AA-BB-CC-DD-EE-FF gives 00
        /// 00 00 00 AA BB CC DD EE FF.
        /// </summary>
        public Ipv6Duid(Utilities.MacAddress m) : this()
        {
            Array.Copy(m.addressBytes,0,duid,4,6);
        }

        /// <summary>
        /// Does not chain to the parameterless constructor. The length check in the Duid setter is
        /// the only validation of b.
        /// </summary>
        public Ipv6Duid(byte[] b)
        {
            this.Duid = b;
        }

        public override string ToString()
        {
            return "DUID: " + Utilities.util.WriteBytes(duid);
        }

        /// <summary>
        /// Compares all ten positions byte by byte. Any object that is not an Ipv6Duid, including
        /// null, is unequal.
        /// </summary>
        public override bool Equals (object obj) {
             Ipv6Duid other = obj as Ipv6Duid;
             if (other == null) {
                 return false;
             }
             for (int i = 0; i < DuidLength; i++) {
                 if (duid[i] != other.duid[i]) {
                     return false;
                 }
             }
             return true;
        }

        /// <summary>
        /// Hashes the ToString text, which is built from the same bytes Equals compares.
        /// </summary>
        public override int GetHashCode() {
            return this.ToString().GetHashCode();
        }

        /// <summary>
        /// Reverse of the MAC constructor: takes bytes 4 to 9 and ignores the first four.
        /// </summary>
        public Utilities.MacAddress ToMacAddress() {
            byte[] b = new byte[6];
            Array.Copy(duid,4,b,0,6);
            return new Utilities.MacAddress(b);
        }
    }

	/// <summary>
	/// DHCPv6 parameters sent or read as one host message. The two address fields start as new
	/// instances rather than null.
	/// </summary>
	public class HostIfDhcpIpv6Parameters : AutoPackMessage, IGetMessage, ISetMessage {
        [MessageField(PackAttributes.Host | PackAttributes.Type7)]
        public DhcpV6Options options;

        [MessageField(PackAttributes.Host | PackAttributes.Type7)]
        public UInt16 maxLearnedClients;

        [MessageField(PackAttributes.Host | PackAttributes.Type7)]
        public UInt16 maxLearnedEntries;

        [MessageField(PackAttributes.Host | PackAttributes.Type7)]
        public Byte maxEntriesPerClient;

        [MessageField(PackAttributes.Host | PackAttributes.Type7)]
        public Byte hopCount;

        [MessageField(PackAttributes.Host | PackAttributes.Type7)]
        public Byte hopCountLimit;

        [MessageField(PackAttributes.Host | PackAttributes.Type7)]
        public Byte serverResponseTimeout;

        [MessageField(PackAttributes.Host | PackAttributes.Type7)]
        public Byte timerUpdateInterval;

        [MessageField(PackAttributes.Host | PackAttributes.Type7)]
        public Utilities.Ipv6Address relayAgentDa = new Utilities.Ipv6Address();

        [MessageField(PackAttributes.Host | PackAttributes.Type7)]
        public Utilities.MacAddress relayAgentMacDa = new Utilities.MacAddress();
  
		public void SetToGetMessage ()
		{
			SetType (MessageTypes.Host | MessageTypes.Get, MessageIds.GetDhcpV6Parameters);
		}

        public void SetToSetMessage() {
            SetType(MessageTypes.Host | MessageTypes.Set, MessageIds.SetDhcpV6Parameters);
        }
	}


	/// <summary>
	/// Relay-agent parameters for one destination. The set form is sent with MessageTypes.Insert
	/// rather than Set.
	/// </summary>
	public class HostIfDhcpV6RelayAgentParameters : AutoPackMessage, IGetMessage, ISetMessage {
        [MessageField(PackAttributes.Array | PackAttributes.Host | PackAttributes.Type7)]
        public DestinationId dest = new DestinationId();

        [MessageField(PackAttributes.Host | PackAttributes.Type7)]
        public Ipv6Address link = new Ipv6Address();

        /// <summary>
        /// optionCount is a separate 16-bit field next to the Count16 options array. Nothing in
        /// this class keeps it equal to options.Length, so whoever fills the message sets both.
        /// </summary>
        [MessageField(PackAttributes.Host | PackAttributes.Type7 | PackAttributes.Bit16)]
        public ushort optionCount;

        [MessageField(PackAttributes.Host | PackAttributes.Array | PackAttributes.Type7 | PackAttributes.Count16)]
        public RelayAgentV6Option[] options = new RelayAgentV6Option[0];

        public void SetToGetMessage() {
            SetType(MessageTypes.Host | MessageTypes.Get, MessageIds.GetRelayAgentV6Parameters);
        }

        public void SetToSetMessage() {
            SetType(MessageTypes.Host | MessageTypes.Insert, MessageIds.SetRelayAgentV6Parameters);
        }
    }


    /// <summary>
    /// Single-purpose delete request. Its type is fixed in the constructor, so it needs no SetTo
    /// call.
    /// </summary>
    public class HostIfClearDhcpV6RelayAgentParameters : AutoPackMessage {
        [MessageField(PackAttributes.Array | PackAttributes.Host | PackAttributes.Type7)]
        public DestinationId dest = new DestinationId();

        public HostIfClearDhcpV6RelayAgentParameters() {
            SetType(MessageTypes.Host | MessageTypes.Delete, MessageIds.ClearRelayAgentV6Parameters);
        }   
    }

    /// <summary>
    /// One relay-agent option: a code, a 16-bit length and its data bytes. As with optionCount,
    /// optionDataLength is set independently of optionData.Length.
    /// </summary>
    public class RelayAgentV6Option : AutoPackable {
        [MessageField(PackAttributes.Pack)]
        public UInt16 code;

        [MessageField(PackAttributes.Pack | PackAttributes.Bit16)]
        public UInt16 optionDataLength;

        [MessageField(PackAttributes.Pack | PackAttributes.Array | PackAttributes.Count16)]
        public Byte[] optionData = new Byte[0];    
    }

    /// <summary>
    /// Query for a destination's dynamic IPv6 bindings. The fields are declared as entryCount,
    /// dest, entries, and entries starts as an empty array.
    /// </summary>
    public class HostIfGetIpv6DynamicBindings : AutoPackMessage {
        [MessageField(PackAttributes.Host | PackAttributes.Type7 |  PackAttributes.Bit16)]
        public UInt16 entryCount;

        [MessageField(PackAttributes.Host | PackAttributes.Type7 | PackAttributes.Array)]
        public DestinationId dest = new DestinationId();

        [MessageField(PackAttributes.Host | PackAttributes.Type7 | PackAttributes.Array | PackAttributes.Count16)]
        public Ipv6Binding[] entries = new Ipv6Binding[0];

        public HostIfGetIpv6DynamicBindings() {
            SetType(MessageTypes.Host | MessageTypes.Get, MessageIds.GetIpv6DynamicBindings);
        }
    }

	/// <summary>
	/// One dynamic binding record. duid is sized to the 10 bytes Ipv6Duid requires, and the DUID
	/// and address fields carry the InbandEth flag.
	/// </summary>
	public class Ipv6Binding : AutoPackable {
        [MessageField(PackAttributes.Pack)]
        public Byte prefixLen;

        [MessageField(PackAttributes.Pack)]
        public UInt32 validLifetime;

        [MessageField(PackAttributes.Pack)]
        public UInt32 leaseAge;

        [MessageField(PackAttributes.Pack | PackAttributes.Array | PackAttributes.InbandEth)]
        public Byte[] duid = new Byte[10];

        [MessageField(PackAttributes.Pack | PackAttributes.Array | PackAttributes.InbandEth)]
        public Ipv6Address ipAddr = new Ipv6Address();

        [MessageField(PackAttributes.Pack | PackAttributes.Array | PackAttributes.InbandEth)]
        public MacAddress llidMacAddr = new MacAddress();

        [MessageField(PackAttributes.Pack | PackAttributes.Array | PackAttributes.InbandEth)]
        public MacAddress switchingMacAddr = new MacAddress();
	}

    /// <summary>
    /// Delete request for dynamic bindings, identified by prefix length, destination, DUID and
    /// address. duid starts as ten zero bytes.
    /// </summary>
    public class HostIfDeleteIpv6DynamicBindings : AutoPackMessage {
        [MessageField(PackAttributes.Host | PackAttributes.Type7)]
        public Byte prefixLen;

        [MessageField(PackAttributes.Host | PackAttributes.Array | PackAttributes.Type7)]
        public DestinationId dest = new DestinationId();

        [MessageField(PackAttributes.Host | PackAttributes.Type7)]
        public Byte[] duid = new Byte [10];

        [MessageField(PackAttributes.Host | PackAttributes.Type7)]
        public Ipv6Address addr = new Ipv6Address();

        public HostIfDeleteIpv6DynamicBindings () 
			:base()
		{
			SetType (MessageTypes.Host | MessageTypes.Delete, MessageIds.DeleteIpv6DynamicBindings);
		}
    }

    /// <summary>
    /// Static-binding counterpart of HostIfGetIpv6DynamicBindings, with the same field layout and a
    /// different message id.
    /// </summary>
    public class HostIfGetIpv6StaticBindings : AutoPackMessage {
        [MessageField(PackAttributes.Host | PackAttributes.Type7 | PackAttributes.Bit16)]
        public UInt16 entryCount;

        [MessageField(PackAttributes.Host | PackAttributes.Type7 | PackAttributes.Array)]
        public DestinationId dest = new DestinationId();

        [MessageField(PackAttributes.Host | PackAttributes.Type7 | PackAttributes.Array | PackAttributes.Count16)]
        public Ipv6StaticBinding[] entries = new Ipv6StaticBinding[0];

        public HostIfGetIpv6StaticBindings() {
            SetType(MessageTypes.Host | MessageTypes.Get, MessageIds.GetIpv6StaticBindings);
        }
    }

    /// <summary>
    /// Static binding record. Unlike Ipv6Binding it has no lifetime or lease-age fields, and its
    /// fields use the Host and Type7 flags instead of Pack.
    /// </summary>
    public class Ipv6StaticBinding : AutoPackable {
        [MessageField(PackAttributes.Host | PackAttributes.Type7)]
        public Byte prefixLen;

        [MessageField(PackAttributes.Host | PackAttributes.Type7 | PackAttributes.Array)]
        public byte[] duid = new Byte[10];

        [MessageField(PackAttributes.Host | PackAttributes.Type7 | PackAttributes.Array)]
        public Ipv6Address ipAddr = new Ipv6Address();

        [MessageField(PackAttributes.Host | PackAttributes.Type7 | PackAttributes.Array)]
        public MacAddress llidMacAddr = new MacAddress();

        [MessageField(PackAttributes.Host | PackAttributes.Type7 | PackAttributes.Array)]
        public MacAddress switchingMacAddr = new MacAddress();
    }
}
