using System;
using System.Collections.Generic;
using AutoPacker;
using Utilities;

namespace OltMessages
{
  /// <summary>
  /// Sets the arp path segements with the provided bitmap
  /// </summary>
  public class HostIfOnuArpReplicationPath : AutoPackMessage, IGetMessage, ISetMessage
  {
    #region Accociated Messages

   /// <summary>
    /// Identifies the ONU instance that the static entries are
    /// or are to be associated with.
    /// </summary>
    [MessageField(PackAttributes.NoOnuLabel)]
    public PortLabel onuPort = PortLabel.Default;
    
    /// <summary>
    /// Bitmap representing segments in port operation
    /// </summary>
    [MessageField()]
    public PortBitmap arpUpstreamPathBitmap;

    #endregion

    #region Accessor Support

    /// <summary>
    /// Reuses this instance as a get request; the field values stay as they are and only the type
    /// and identifier change.
    /// </summary>
    public void SetToGetMessage()
    {
      SetType(MessageTypes.GetMessageType, MessageIds.GetOnuArpReplication);
    }

    /// <summary>
    /// Reuses this instance as a set request carrying the current bitmap for the ONU port.
    /// </summary>
    public void SetToSetMessage()
    {
      SetType(MessageTypes.SetMessageType, MessageIds.SetOnuArpReplication);
    }

    #endregion
  }
	
  /// <summary>
  /// Set up the additional vlan ethertype on HX and Telbezo 
  /// onu
  /// </summary>
  public class HostIfOnuAdditionalVlanEthertype : AutoPackMessage, IGetMessage, ISetMessage
  {
    #region Accociated Messages

    /// <summary>
    /// LLID or MAC for the specified for TELBEZO ONU 
    /// </summary>
    [MessageField(PackAttributes.NoOnuLabel)]
    public MacAddress onu = MacAddress.Default;
    
    /// <summary>
    /// Upsteam PON Interface Vlan Tag Ether Type
    /// 0x8100 : Tag upstream frames 
    /// 0x0000 : Do Not tag upstream frames
    /// </summary>
    [MessageField()]
    public ushort vlanEthertype;

    /// <summary>
    /// Upstream Ethernet Interface Vlan Tag Ether Type
    /// </summary>
    [MessageField()]
    public AdditionalVlanEthertypeUpstream upstream;
    
     /// <summary>
    /// Downstream Ethernet Interface Vlan Tag Ether Type
    /// </summary>
    [MessageField()]
    public AdditionalVlanEthertypeDownstream downstream;
    
    #endregion

    #region Accessor Support

    /// <summary>
    /// Reuses this instance as a get request for the ONU's additional VLAN ethertype settings.
    /// </summary>
    public void SetToGetMessage()
    {
      SetType(MessageTypes.GetMessageType, MessageIds.GetOnuVlanEthertype);
    }

    /// <summary>
    /// Reuses this instance as a set request carrying the current ethertype and the upstream and
    /// downstream options.
    /// </summary>
    public void SetToSetMessage()
    {
      SetType(MessageTypes.SetMessageType, MessageIds.SetOnuVlanEthertype);
    }

    #endregion
  }

  /// <summary>
  /// Set up the queues to be cycled when a cycle queue (queue list value 0xF) is encountered 
  /// in a broadcast queue list. This must be set via the CLE TSE at the primary SLB, and is 
  /// not propagated to the standby SLB.
  /// </summary>
  public class HostIfOnuDownstreamBroadcastQueue : AutoPackMessage, IGetMessage, ISetMessage
  {
    #region Accociated Messages

    /// <summary>
    /// LLID or MAC for the specified ONU
    /// </summary>
    [MessageField(PackAttributes.NoOnuLabel)]
    public MacAddress onu = MacAddress.Default;

    /// <summary>
    /// The number of Ethernet ports on the ONU.
    /// </summary>
    [MessageField(PackAttributes.ArrayCount)]
    public byte portCount;

    /// <summary>
    /// A list of queue from 0 - 16.  Mapping is in order of port.
    /// </summary>
    [MessageField()]
    public byte[] portToQueue = new byte[0];
    
    #endregion

    #region Accessor Support

    /// <summary>
    /// Reuses this instance as a get request for the per-port broadcast queue mapping.
    /// </summary>
    public void SetToGetMessage()
    {
      SetType(MessageTypes.GetMessageType, MessageIds.GetONUDownstreamBroadcastQueue);
    }

    /// <summary>
    /// Before sending, portCount should equal portToQueue.Length, because the count field is packed
    /// as the array length.
    /// </summary>
    public void SetToSetMessage()
    {
      SetType(MessageTypes.SetMessageType, MessageIds.SetONUDownstreamBroadcastQueue);
    }

    #endregion
  }

  /// <summary>
  /// Host-To-Host Interface Disable Onu User Traffic
  /// </summary>
  public class HostIfDisableOnuUserTraffic : AutoPackMessage
  {
    #region Accociated Messages

    /// <summary>
    /// LLID or MAC for the specified ONU
    /// </summary>
    [MessageField(PackAttributes.NoOnuLabel)]
    public MacAddress onu = MacAddress.Default;
    
    #endregion

    #region Constructor

    /// <summary>
    /// The constructor fixes the type and identifier, so a new instance is ready to send once onu
    /// is set.
    /// </summary>
    public HostIfDisableOnuUserTraffic()
    {
      SetType(MessageTypes.DisableMessageType, MessageIds.DisableONUUserTraffic);
    }

    #endregion
  }

  /// <summary>
  /// Host-To-Host Interface Enable Onu User Traffic
  /// </summary>
  public class HostIfEnableOnuUserTraffic : AutoPackMessage
  {    
    #region Accociated Messages

    /// <summary>
    /// LLID or MAC for the specified ONU
    /// </summary>
    [MessageField(PackAttributes.NoOnuLabel)]
    public MacAddress onu = MacAddress.Default;
    
    #endregion

    #region Constructor

    /// <summary>
    /// The constructor fixes the type and identifier, so a new instance is ready to send once onu
    /// is set.
    /// </summary>
    public HostIfEnableOnuUserTraffic()
    {
      SetType(MessageTypes.EnableMessageType, MessageIds.EnableONUUserTraffic);
    }

    #endregion
  }

  /// <summary>
  /// A queue list packed as a count byte followed by that many queue bytes.
  /// </summary>
  public class OnuQueueConfig : AutoPacker.AutoPackable
  {
    public OnuQueueConfig(byte[] queues)
    {
      // Goes through SetQueues so the count and the array can never disagree.
      SetQueues(queues);
    }
    public OnuQueueConfig()
    {
    }

    /// <summary>
    /// Packed as the length of queues; a byte holds at most 255 entries.
    /// </summary>
    [MessageField(AutoPacker.PackAttributes.ArrayCount)]
    public byte queueCount;
    [MessageField()]
    public byte[] queues = new byte[0];

    /// <summary>
    /// Stores the array as given, not a copy, so later changes by the caller show up here. A null
    /// array throws here, and a length above 255 is cut to its low byte.
    /// </summary>
    public void SetQueues(byte[] queues)
    {
      this.queueCount = (byte)queues.Length;
      this.queues = queues;
    }
  }
  /// <summary>
  /// The get/set Onu Queue Receive Configuration for ONU .
 /// </summary>
  public class HostIfOnuQueueConfiguration : AutoPackMessage, IGetMessage, ISetMessage
  {
    #region Member Variables
    /// <summary>
    /// LLID or MAC for the specified ONU
    /// </summary>
    [MessageField(AutoPacker.PackAttributes.NoOnuLabel)]
    public MacAddress onu = MacAddress.Default;

    /// <summary>
    /// Number of link queues
    /// </summary>
    [MessageField(AutoPacker.PackAttributes.ArrayCount)]
    public byte linkCount;
    
    /// <summary>
    /// Number of ports
    /// </summary>
    [MessageField(AutoPacker.PackAttributes.ArrayCount)]
    public byte portCount;

    /// <summary>
    /// Link queue array information (element for each link)
    /// </summary>
    [MessageField()]
    public OnuQueueConfig[] links = new OnuQueueConfig[0];

    /// <summary>
    /// Port queue array information (element for each port)
    /// </summary>
    [MessageField()]
    public OnuQueueConfig[] ports = new OnuQueueConfig[0];

    /// <summary>
    /// Multicast queue information
    /// </summary>
    [MessageField()]
    public OnuQueueConfig multicast = new OnuQueueConfig();
    #endregion

    #region Accessor Support

    /// <summary>
    /// Reuses this instance as a get request for the link, port and multicast queue layout.
    /// </summary>
    public void SetToGetMessage()
    {
      SetType(MessageTypes.GetMessageType, MessageIds.GetOnuQueueConfiguration);
    }

    /// <summary>
    /// Before sending, linkCount and portCount should match links.Length and ports.Length, because
    /// both are packed as array counts.
    /// </summary>
    public void SetToSetMessage()
    {
      SetType(MessageTypes.SetMessageType, MessageIds.SetOnuQueueConfiguration);
    }

    #endregion
  }

  /// <summary>
  /// Host-To-Host Interface Restore Onu Defaults
  /// </summary>
  public class HostIfRestoreOnuDefaults : AutoPackMessage
  {
    #region Accociated Messages

    /// <summary>
    /// LLID or MAC for the specified ONU
    /// </summary>
    [MessageField(PackAttributes.Required)]
    public MacAddress onu = MacAddress.Default;
    
    #endregion

    #region Constructor

    /// <summary>
    /// This message is built with the response message type, unlike the get and set messages here.
    /// </summary>
    public HostIfRestoreOnuDefaults()
    {
      SetType(MessageTypes.ResponseMessageType, MessageIds.RestoreONUDefaults);
    }

    #endregion
  }

  /// <summary>
  /// Host-To-Host Interface Reset Onu 
  /// </summary>
  public class HostIfResetOnu : AutoPackMessage
  {
    #region Accociated Messages

    /// <summary>
    /// LLID or MAC for the specified ONU
    /// </summary>
    [MessageField(PackAttributes.NoOnuLabel)]
    public MacAddress onu = MacAddress.Default;
    
    #endregion

    #region Constructor

    /// <summary>
    /// This message is built with the response message type, unlike the get and set messages here.
    /// </summary>
    public HostIfResetOnu()
    {
      this.SetType(MessageTypes.ResponseMessageType, MessageIds.ResetOnu);
    }

    #endregion
  }
}
