/*
 * Describes message 500 to the message framework: its request and response types, names, category,
 * converters and the fields a response carries. The converter lists pair the Get request with the
 * Set response and the Get response with the Set request, both tagged 501, and the static helpers
 * forward to conversion methods on the source objects. The five nested field descriptors each read
 * and write one named property on either a GetIpv4DhcpParametersResponse or a
 * SetIpv4DhcpParametersRequest, so one field list serves both shapes. Every converter and field
 * property or method builds new arrays and descriptor instances on each call.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
  internal sealed class GetIpv4DhcpParametersDescriptor
 : MessageDescriptor
  {
    public override Type RequestType { get { return typeof(GetIpv4DhcpParametersRequest); } }
    public override Type ResponseType { get { return typeof(GetIpv4DhcpParametersResponse); } }

    /// <summary>
    /// This descriptor's own ID; the converters below and both Set types use 501 instead.
    /// </summary>
    public override UInt16 MessageID { get { return 500; } }
    public override String ShortName { get { return "GetIpv4DhcpParameters"; } }
    public override String LongName { get { return "Get IPv4 DHCP Parameters"; } }
    public override String Description { get { return "Manage OLT IPv4 DHCP configuration"; } }
    public override ICategory Category { get { return Categories.Layer3; } }

    /// <summary>
    /// Each read builds a new one-element array; the converter turns a Get request into a Set
    /// response tagged 501, the MessageID both Set types report.
    /// </summary>
    public override IEnumerable<IMessageConverter> RequestConverters { get 
    {
      return new IMessageConverter[]
      {
        new MessageConverter<GetIpv4DhcpParametersRequest, SetIpv4DhcpParametersResponse>("To Set IPv4 DHCP Parameters Response", 501, ToSetResponse),
      };
    } }
    /// <summary>
    /// Mirror of RequestConverters: a Get response becomes a Set request, also tagged 501, through
    /// the response's own ToSetRequest method.
    /// </summary>
    public override IEnumerable<IMessageConverter> ResponseConverters { get 
    {
      return new IMessageConverter[]
      {
        new MessageConverter<GetIpv4DhcpParametersResponse, SetIpv4DhcpParametersRequest>("To Set IPv4 DHCP Parameters Request", 501, ToSetRequest),
      };
    } }
    /// <summary>
    /// Passed as a method group to the converter above; it calls straight into the source, so a
    /// null source throws NullReferenceException here.
    /// </summary>
    private static SetIpv4DhcpParametersResponse ToSetResponse(GetIpv4DhcpParametersRequest source)
    {
      return source.ToSetResponse();
    }
    /// <summary>
    /// Same forwarding as ToSetResponse, for the response-to-request direction.
    /// </summary>
    private static SetIpv4DhcpParametersRequest ToSetRequest(GetIpv4DhcpParametersResponse source)
    {
      return source.ToSetRequest();
    }

    /// <summary>
    /// Returns the same five descriptors in the same order as GetResponseFields; that order matches
    /// the order in which SetIpv4DhcpParametersRequest packs its fields.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
      return new IFieldDescriptor[]
      {
        new ModeBitsResponseFieldDescriptor(),
        new MaxLearnedClientsResponseFieldDescriptor(),
        new TimerUpdateIntervalResponseFieldDescriptor(),
        new ServerResponseTimeoutResponseFieldDescriptor(),
        new MaxLeaseTimeResponseFieldDescriptor(),
      };
    }

    /// <summary>
    /// Fresh instances on each call, so callers may hold or discard them freely.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
      return new IFieldDescriptor[]
      {
        new ModeBitsResponseFieldDescriptor(),
        new MaxLearnedClientsResponseFieldDescriptor(),
        new TimerUpdateIntervalResponseFieldDescriptor(),
        new ServerResponseTimeoutResponseFieldDescriptor(),
        new MaxLeaseTimeResponseFieldDescriptor(),
      };
    }

    /// <summary>
    /// Typed to the OltIPv4DhcpModeBits enum; like the four descriptors after it, it accepts either
    /// a Get response or a Set request as parent.
    /// </summary>
    private class ModeBitsResponseFieldDescriptor : FieldDescriptor<OltIPv4DhcpModeBits>
  {
    public override String ShortName { get { return "ModeBits"; } }
    public override String LongName { get { return "Mode Bits"; } }
    public override String Description { get { return "IPv4 DHCP mode bits"; } }
    
    public override OltIPv4DhcpModeBits GetValue(Object parent)
    {
      // Checks run null first, then the Get response, then the Set request; any other type,
      // including a Get request, throws ArgumentException.
      if (parent == null) { throw new ArgumentNullException("parent"); }
      if (parent is GetIpv4DhcpParametersResponse) { return ((GetIpv4DhcpParametersResponse)parent).ModeBits; }
      if (parent is SetIpv4DhcpParametersRequest) { return ((SetIpv4DhcpParametersRequest)parent).ModeBits; }
      throw new ArgumentException("parent was not of correct type for this field");
    }

    /// <summary>
    /// Writes into whichever accepted type parent is and returns at once, so the trailing throw is
    /// reached only for other types.
    /// </summary>
    public override void SetValue(Object parent, OltIPv4DhcpModeBits value)
    {
      if (parent == null) { throw new ArgumentNullException("parent"); }
      if (parent is GetIpv4DhcpParametersResponse) { ((GetIpv4DhcpParametersResponse)parent).ModeBits = value; return; }
      if (parent is SetIpv4DhcpParametersRequest) { ((SetIpv4DhcpParametersRequest)parent).ModeBits = value; return; }
      throw new ArgumentException("parent was not of correct type for this field");
    }

  }
    /// <summary>
    /// UInt16, so values run from 0 to 65535; the Set request packs it as two bytes.
    /// </summary>
    private class MaxLearnedClientsResponseFieldDescriptor : FieldDescriptor<UInt16>
  {
    public override String ShortName { get { return "MaxLearnedClients"; } }
    public override String LongName { get { return "Max Learned Clients"; } }
    public override String Description { get { return "Maximum number of learned clients"; } }
    
    public override UInt16 GetValue(Object parent)
    {
      if (parent == null) { throw new ArgumentNullException("parent"); }
      if (parent is GetIpv4DhcpParametersResponse) { return ((GetIpv4DhcpParametersResponse)parent).MaxLearnedClients; }
      if (parent is SetIpv4DhcpParametersRequest) { return ((SetIpv4DhcpParametersRequest)parent).MaxLearnedClients; }
      throw new ArgumentException("parent was not of correct type for this field");
    }

    public override void SetValue(Object parent, UInt16 value)
    {
      if (parent == null) { throw new ArgumentNullException("parent"); }
      if (parent is GetIpv4DhcpParametersResponse) { ((GetIpv4DhcpParametersResponse)parent).MaxLearnedClients = value; return; }
      if (parent is SetIpv4DhcpParametersRequest) { ((SetIpv4DhcpParametersRequest)parent).MaxLearnedClients = value; return; }
      throw new ArgumentException("parent was not of correct type for this field");
    }

  }
    /// <summary>
    /// Byte field holding 0 to 255; the description string gives its unit as seconds.
    /// </summary>
    private class TimerUpdateIntervalResponseFieldDescriptor : FieldDescriptor<Byte>
  {
    public override String ShortName { get { return "TimerUpdateInterval"; } }
    public override String LongName { get { return "Timer Update Interval"; } }
    public override String Description { get { return "Timer update interval in seconds"; } }
    
    public override Byte GetValue(Object parent)
    {
      if (parent == null) { throw new ArgumentNullException("parent"); }
      if (parent is GetIpv4DhcpParametersResponse) { return ((GetIpv4DhcpParametersResponse)parent).TimerUpdateInterval; }
      if (parent is SetIpv4DhcpParametersRequest) { return ((SetIpv4DhcpParametersRequest)parent).TimerUpdateInterval; }
      throw new ArgumentException("parent was not of correct type for this field");
    }

    public override void SetValue(Object parent, Byte value)
    {
      if (parent == null) { throw new ArgumentNullException("parent"); }
      if (parent is GetIpv4DhcpParametersResponse) { ((GetIpv4DhcpParametersResponse)parent).TimerUpdateInterval = value; return; }
      if (parent is SetIpv4DhcpParametersRequest) { ((SetIpv4DhcpParametersRequest)parent).TimerUpdateInterval = value; return; }
      throw new ArgumentException("parent was not of correct type for this field");
    }

  }
    /// <summary>
    /// Same one-byte layout as TimerUpdateInterval, so no timeout above 255 can be held.
    /// </summary>
    private class ServerResponseTimeoutResponseFieldDescriptor : FieldDescriptor<Byte>
  {
    public override String ShortName { get { return "ServerResponseTimeout"; } }
    public override String LongName { get { return "Server Response Timeout"; } }
    public override String Description { get { return "Server response timeout in seconds"; } }
    
    public override Byte GetValue(Object parent)
    {
      if (parent == null) { throw new ArgumentNullException("parent"); }
      if (parent is GetIpv4DhcpParametersResponse) { return ((GetIpv4DhcpParametersResponse)parent).ServerResponseTimeout; }
      if (parent is SetIpv4DhcpParametersRequest) { return ((SetIpv4DhcpParametersRequest)parent).ServerResponseTimeout; }
      throw new ArgumentException("parent was not of correct type for this field");
    }

    public override void SetValue(Object parent, Byte value)
    {
      if (parent == null) { throw new ArgumentNullException("parent"); }
      if (parent is GetIpv4DhcpParametersResponse) { ((GetIpv4DhcpParametersResponse)parent).ServerResponseTimeout = value; return; }
      if (parent is SetIpv4DhcpParametersRequest) { ((SetIpv4DhcpParametersRequest)parent).ServerResponseTimeout = value; return; }
      throw new ArgumentException("parent was not of correct type for this field");
    }

  }
    /// <summary>
    /// UInt32, the widest of the five fields, packed as four bytes; no unit is given in its
    /// description.
    /// </summary>
    private class MaxLeaseTimeResponseFieldDescriptor : FieldDescriptor<UInt32>
  {
    public override String ShortName { get { return "MaxLeaseTime"; } }
    public override String LongName { get { return "Max Lease Time"; } }
    public override String Description { get { return "Maximum DHCP lease time"; } }
    
    public override UInt32 GetValue(Object parent)
    {
      if (parent == null) { throw new ArgumentNullException("parent"); }
      if (parent is GetIpv4DhcpParametersResponse) { return ((GetIpv4DhcpParametersResponse)parent).MaxLeaseTime; }
      if (parent is SetIpv4DhcpParametersRequest) { return ((SetIpv4DhcpParametersRequest)parent).MaxLeaseTime; }
      throw new ArgumentException("parent was not of correct type for this field");
    }

    public override void SetValue(Object parent, UInt32 value)
    {
      if (parent == null) { throw new ArgumentNullException("parent"); }
      if (parent is GetIpv4DhcpParametersResponse) { ((GetIpv4DhcpParametersResponse)parent).MaxLeaseTime = value; return; }
      if (parent is SetIpv4DhcpParametersRequest) { ((SetIpv4DhcpParametersRequest)parent).MaxLeaseTime = value; return; }
      throw new ArgumentException("parent was not of correct type for this field");
    }

  }

  }
}
