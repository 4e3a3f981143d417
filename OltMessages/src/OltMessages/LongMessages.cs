using System;
using AutoPacker;
using Utilities;

namespace OltMessages
{
	//GetDestPppoeParameters
    public class HostIfDestPppoeParameters: AutoPackMessage, IGetMessage, ISetMessage
    {
        /// <value>mode</value>
        /// <description>PPPoE mode</description>
        [MessageField(PackAttributes.Symbol)]
        public OltPppoeMode mode;
        
        /// <value>maxLearnedMacs</value>
        /// <description>Maximum Session MAC addresses to learn</description>
        [MessageField(PackAttributes.Symbol)]
        public ushort maxLearnedMacs;
                
        /// <value>maxSessionsPerClient</value>
        /// <description>Maximum sessions allowed for each CLIENT MAC</description>
        [MessageField(PackAttributes.Symbol)]
        public ushort maxSessionsPerClient;
                
        /// <value>timerInterval</value>
        /// <description>Timer tick interval in seconds</description>
        [MessageField(PackAttributes.Symbol)]
        public byte timerInterval;
                
        /// <value>serverRespTimeout</value>
        /// <description>PPPoE server response timeout in mutiples of timerInterval</description>
        [MessageField(PackAttributes.Symbol)]
        public byte serverRespTimeout;

        /// <value>sessionTimeout</value>
        /// <description>Session Timeout in seconds,  (0xFFFFFFFF) == Never</description>
        [MessageField(PackAttributes.Symbol)]
        public uint sessionTimeout;
        
        /// <value>pppoePlusTagType</value>
        /// <description>Powers of 2 string to signify the tag types</description>
        [MessageField(PackAttributes.Symbol)]
        public OltMessages.PppoePlusTagType pppoePlusTagType;

		/// <value>None</value>
		/// <description>Convert the message to the get format</description>
        public void SetToGetMessage()
        {
            // The same fields serve both the get and the set; only the type and id change.
            this.SetType(MessageTypes.GetRequest, MessageIds.GetDestPppoeParameters);
        }

		/// <value>None</value>
		/// <description>Convert the message to the set format</description>
        public void SetToSetMessage()
        {
            this.SetType(MessageTypes.SetRequest, MessageIds.SetDestPppoeParameters);
        }
    }
    
    // For HostIfDestPppoeEntries, AutonomousDestPppoeBind and AutonomousDestPppoeUnbind
    public class DestPppoeEntry : AutoPackable, IComparable
    {
        /// <summary>
        /// The fields are Hidden, so they are packed through whatever AutoPacker does for hidden
        /// members.
        /// </summary>
        [MessageField(PackAttributes.Hidden)]
        public MacAddress clientMac = new MacAddress();
        [MessageField(PackAttributes.Hidden)]
        public MacAddress serverMac = new MacAddress();
        [MessageField(PackAttributes.Hidden)]
        public MacAddress linkMac = new MacAddress();
        [MessageField(PackAttributes.Hidden)]
        public ushort sessionID;
        
        /// <summary>
        /// Ordering is by session id, then client MAC, then link MAC, then server MAC. A
        /// non-DestPppoeEntry argument gives null and throws.
        /// </summary>
        public int CompareTo(object obj)
        {
            DestPppoeEntry EntryB = obj as DestPppoeEntry;
            int result = sessionID.CompareTo(EntryB.sessionID);
            if (result != 0)
                return result;

            result = clientMac.CompareTo(EntryB.clientMac);
            if (result != 0)
                return result;

            result = linkMac.CompareTo(EntryB.linkMac);
            if (result != 0)
                return result;

            result = serverMac.CompareTo(EntryB.serverMac);
            return result;
        }
    }

	//GetDestPppoeEntries
	//AddDestPppoeEntries
    public class HostIfDestPppoeEntries: AutoPackMessage, IGetMessage, IAddMessage
    {
        /// <value>id</value>
        /// <description>Destination ID</description>
        [MessageField(PackAttributes.Hidden|PackAttributes.Utc24Time)]
        public DestinationId id = new DestinationId();
        
        /// <value>entryCount</value>
        /// <description>Number of Entries, maximum of 100</description>
        [MessageField(PackAttributes.Symbol|PackAttributes.ArrayLength)]
        public ushort entryCount;
        
        /// <value>entries</value>
        /// <description>Session Entries</description>
        [MessageField(PackAttributes.Symbol)]
        public DestPppoeEntry[] entries = new DestPppoeEntry[0];

		/// <value>None</value>
		/// <description>Convert the message to the get format</description>
        public void SetToGetMessage()
        {
            this.SetType(MessageTypes.GetRequest, MessageIds.GetDestPppoeEntries);
        }

		/// <value>None</value>
		/// <description>Convert the message to the add format</description>
        public void SetToAddMessage()
        {
            this.SetType(MessageTypes.AddRequest, MessageIds.AddDestPppoeEntries);
        }
    }

	//DeleteDestPppoeEntries
    public class HostIfDestDeletePppoeEntries: AutoPackMessage
    {
        /// <value>id</value>
        /// <description>Destination ID</description>
        [MessageField(PackAttributes.Hidden|PackAttributes.Utc24Time)]
        public DestinationId id = new DestinationId();

		/// <value><none/><value>
		/// <description>MAC address of the client</description>
        [MessageField(PackAttributes.Symbol)]
        public MacAddress clientMac = new MacAddress();

		/// <value><none/><value>
		/// <description>Session id of the session</description>
        [MessageField(PackAttributes.Symbol)]
        public ushort sessionID;

		/// <value><none/><value>
		/// <description>MAC address of the OLT server</description>
        [MessageField(PackAttributes.Symbol)]
        public MacAddress serverMac = new MacAddress();
        
        public HostIfDestDeletePppoeEntries()
        {
            // Each new instance is already a delete request, so no conversion call is needed.
            this.SetType(MessageTypes.DeleteRequest, MessageIds.DeleteDestPppoeEntries);
        }
    }
    
    //HostIfDestPppoePlusEntry used to Both Get and Set
    public class HostIfDestPppoePlusEntry: AutoPackMessage, IGetMessage, ISetMessage
    {
        /// <value>id</value>
        /// <description>Destination ID</description>
        [MessageField(PackAttributes.Hidden|PackAttributes.Utc24Time)]
        public DestinationId id = new DestinationId();
        
        /// <value>dataLength</value>
        /// <description>Number of bytes in the data field</description>
        [MessageField(PackAttributes.Symbol|PackAttributes.ArrayLength)]
        public byte dataLength;
        
        /// <value>data</value>
        /// <description>The data field</description>
        [MessageField(PackAttributes.Symbol)]
        public byte[] data = new byte[0];

		/// <value>None</value>
		/// <description>Convert the message to the get format</description>
        public void SetToGetMessage()
        {
            this.SetType(MessageTypes.GetRequest, MessageIds.GetDestPppoePlusEntry);
        }

		/// <value>None</value>
		/// <description>Convert the message to the set format</description>
        public void SetToSetMessage()
        {
            this.SetType(MessageTypes.SetRequest, MessageIds.SetDestPppoePlusEntry);
        }
    }
    
    //AutonomousDestPppoeBind, and AutonomousDestPppoeUnbind
    public class AutonomousDestPppoeBind: AutoPackMessage
    {
        /// <value>id</value>
        /// <description>Destination ID</description>
        [MessageField(PackAttributes.Packed)]
        public DestinationId id = new DestinationId();
        
        /// <value>entry</value>
        /// <description>The Pppoe Entry</description>
        [MessageField(PackAttributes.Packed)]
        public DestPppoeEntry entry = new DestPppoeEntry();
        
        public AutonomousDestPppoeBind()
        {
            // Built with the GetRequest type and the autonomous bind id.
            this.SetType(MessageTypes.GetRequest, MessageIds.AutonomousDestPppoeBind);
        }
    }

    public class AutonomousDestPppoeUnbind: AutoPackMessage
    {
        /// <value>id</value>
        /// <description>Destination ID</description>
        [MessageField(PackAttributes.Packed)]
        public DestinationId id = new DestinationId();
        
        /// <value>entry</value>
        /// <description>The Pppoe Entry</description>
        [MessageField(PackAttributes.Packed)]
        public DestPppoeEntry entry = new DestPppoeEntry();
        
        public AutonomousDestPppoeUnbind()
        {
            // Built with the GetRequest type and the autonomous unbind id.
            this.SetType(MessageTypes.GetRequest, MessageIds.AutonomousDestPppoeUnbind);
        }
    }
    
	//GetPppoeProv
	//SetPppoeProv
    public class HostIfPppoeParameters: AutoPackMessage, IGetMessage, ISetMessage
    {
        /// <value>mode</value>
        /// <description>PPPoE Trap Mode</description>
        [MessageField(PackAttributes.Symbol)]
        public PppoeMode mode;
        
        /// <value>maxLearnedMacs</value>
        /// <description>Maximum MAC addresses to learn</description>
        [MessageField(PackAttributes.Symbol)]
        public ushort maxLearnedMacs;
                
        /// <value>minGuaranteedClientMacs</value>
        /// <description>Minimum guaranteed number of clients to learn</description>
        [MessageField(PackAttributes.Symbol)]
        public ushort minGuaranteedClientMacs;
        
        /// <value>maxSessionsPerClient</value>
        /// <description>Maximum number sessions allowed for a single client</description>
        [MessageField(PackAttributes.Symbol)]
        public ushort maxSessionsPerClient = 1;
        
        /// <value>timerInterval</value>
        /// <description>Timer interval seconds</description>
        [MessageField(PackAttributes.Symbol)]
        public ushort timerInterval = 1;
        
        /// <value>respTimerTicks</value>
        /// <description>PPPoE Server Response timeout in timer ticks</description>
        [MessageField(PackAttributes.Symbol)]
        public ushort respTimerTicks = 1;

        /// <value>sessionTimeout</value>
        /// <description>Session Timeout in Minutes, (0xFFFFFFFF) == Never</description>
        [MessageField(PackAttributes.Symbol)]
        public uint sessionTimeout;

        /// <value>pppoePlusTagType</value>
        /// <description>Powers of 2 string to signify the tag types</description>
        [MessageField(PackAttributes.Symbol)]
        public OltMessages.PppoePlusTagType pppoePlusTagType;
        
        /// <value>reserved</value>
        /// <description>Reserved, must be 0</description>
        [MessageField(PackAttributes.Symbol)]
        public ushort reserved; // Pad

		/// <value>None</value>
		/// <description>Convert the message to the get format</description>
        public void SetToGetMessage()
        {
            this.SetType(MessageTypes.GetRequest, MessageIds.GetPppoeProv);
        }

		/// <value>None</value>
		/// <description>Convert the message to the set format</description>
        public void SetToSetMessage()
        {
            this.SetType(MessageTypes.SetRequest, MessageIds.SetPppoeProv);
        }
    }
    
	//GetPppoeEntries
    public class HostIfGetPppoeEntries : AutoPackMessage
    {
        /// <summary>
        /// The attribute stays on the field; the doc comment placed between them does not change
        /// that.
        /// </summary>
        [MessageField(PackAttributes.Hidden)]
        /// <value>link</value>
        /// <description>link on which the information is relevant</description>
        public MacAddress link = MacAddress.Default;

        /// <value>entries</value>
        /// <description>List of PPPoE entries (maximum 100)</description>
        [MessageField(PackAttributes.Size0 | PackAttributes.Symbol)]
        public EntryPppoe[] entries = new EntryPppoe[0];

        public HostIfGetPppoeEntries()
        {
            // The constructor fixes this as a get request; there is no set form.
            this.SetType(MessageTypes.GetRequest, MessageIds.GetPppoeEntries);
        }
    }
    
    //DelPppoeEntries
    public class HostIfDeletePppoeEntries: AutoPackMessage
    {
        [MessageField(PackAttributes.Hidden)]
        /// <value>link</value>
        /// <description>link on which the entries are to be deleted</description>
        public MacAddress link = MacAddress.Default;

        public HostIfDeletePppoeEntries()
        {
            this.SetType(MessageTypes.DeleteRequest, MessageIds.DelPppoeEntries);
        }
    }
    
	//GetPppoePlusEntry
	//SetPppoePlusEntry
    public class HostIfPppoePlusEntry: AutoPackMessage, IGetMessage, ISetMessage
    {
        [MessageField(PackAttributes.Hidden)]
        /// <value>link</value>
        /// <description>link on which the entry is to be matched</description>
        public MacAddress link = MacAddress.Default;

        /// <value>dataLength</value>
        /// <description>Number of bytes in the data field</description>
        [MessageField(PackAttributes.Symbol|PackAttributes.ArrayLength)]
        public byte dataLength;
        
        /// <value>data</value>
        /// <description>The data field</description>
        [MessageField(PackAttributes.Symbol)]
        public byte[] data = new byte[0];

		/// <value>None</value>
		/// <description>Convert the message to the get format</description>
        public void SetToGetMessage()
        {
            this.SetType(MessageTypes.GetRequest, MessageIds.GetPppoePlusEntry);
        }

		/// <value>None</value>
		/// <description>Convert the message to the set format</description>
        public void SetToSetMessage()
        {
            this.SetType(MessageTypes.SetRequest, MessageIds.SetPppoePlusEntry);
        }
    }

    /// <summary>
    /// One PPPoE session entry: session id, client MAC and VLAN tag.
    /// </summary>
    public class EntryPppoe : AutoPackable
    {
        /// <value>sessionId</value>
        /// <description>PPPoE Session Id</description>
        [MessageField(PackAttributes.Symbol)]
        public ushort sessionId;

        /// <value>clientMac</value>
        /// <description>MAC address of the client</description>
        [MessageField(PackAttributes.Symbol)]
        public MacAddress clientMac = MacAddress.Default;

        /// <value>vlan</value>
        /// <description>VLAN/SVLAN tag</description>
        [MessageField(PackAttributes.Symbol)]
        public VlanTag vlan = new VlanTag();

		/// <value></value>
		/// <description>Blank constructor for EntryPppoe</description>
        public EntryPppoe()
        {}

		/// <value>clientMac - MAC address of the client for the new entry, sessionId - PPPoE Session id, vlan - VLAN tag</value>
		/// <description>Constructor for EntryPppoe</description>
        public EntryPppoe(MacAddress clientMac, ushort sessionId, VlanTag vlan)
        {
            // The MAC and VLAN objects are kept by reference, not copied.
            this.clientMac = clientMac;
            this.sessionId = sessionId;
            this.vlan = vlan;
        }
    }
}
