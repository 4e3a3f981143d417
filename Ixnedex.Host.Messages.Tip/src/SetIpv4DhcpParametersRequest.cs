/*
 * Holds the five IPv4 DHCP settings written by message 501 and moves them between objects, the
 * wire and the OLT link. Pack and Unpack write and read the fields in one fixed order as a 12-byte
 * block, and GetByteLength reports the same 12. The Send overloads hand this instance and a new
 * empty SetIpv4DhcpParametersResponse to OltCommunication and wrap the result in a typed
 * SendResult. Clone and ToGetResponse copy all five values into new objects.
 */
using System;
using System.IO;

using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
  public sealed class SetIpv4DhcpParametersRequest
  
 : PackableBase, IMessageRequest, ICloneable, IEquatable<SetIpv4DhcpParametersRequest>
  {
    private OltIPv4DhcpModeBits modeBits;
    private UInt16 maxLearnedClients;
    private Byte timerUpdateInterval;
    private Byte serverResponseTimeout;
    private UInt32 maxLeaseTime;
    
    /// <summary>
    /// Starts with no mode bits and zero for every numeric setting.
    /// </summary>
    public SetIpv4DhcpParametersRequest()
    {
      modeBits = OltIPv4DhcpModeBits.None;
      maxLearnedClients = 0;
      timerUpdateInterval = 0;
      serverResponseTimeout = 0;
      maxLeaseTime = 0;
    }
  
    public OltIPv4DhcpModeBits ModeBits
    {
      get { return modeBits; }
      set { modeBits = value; }
    }

    public UInt16 MaxLearnedClients
    {
      get { return maxLearnedClients; }
      set { maxLearnedClients = value; }
    }

    public Byte TimerUpdateInterval
    {
      get { return timerUpdateInterval; }
      set { timerUpdateInterval = value; }
    }

    public Byte ServerResponseTimeout
    {
      get { return serverResponseTimeout; }
      set { serverResponseTimeout = value; }
    }

    public UInt32 MaxLeaseTime
    {
      get { return maxLeaseTime; }
      set { maxLeaseTime = value; }
    }

    UInt16 IMessagePart.MessageID { get { return (UInt16)501; } }

    /// <summary>
    /// The three overloads differ only in how the timeout is given; each passes a new empty
    /// response object for the reply.
    /// </summary>
    public SendResult Send(OltCommunication olt)
    {
      return new SendResult(olt.Send(this, new SetIpv4DhcpParametersResponse()));
    }
    public SendResult Send(OltCommunication olt, TimeSpan timeout)
    {
      return new SendResult(olt.Send(this, new SetIpv4DhcpParametersResponse(), timeout));
    }
    public SendResult Send(OltCommunication olt, Int32 timeoutMs)
    {
      return new SendResult(olt.Send(this, new SetIpv4DhcpParametersResponse(), timeoutMs));
    }

    /// <summary>
    /// Narrows the base Request and Response to this message's own types.
    /// </summary>
    public sealed class SendResult : SendMessageResponse
    {
      internal SendResult(SendMessageResponse result) : base(result)
      {
        Boolean x = this.IsSuccess;
      }

      /// <summary>
      /// Hides the base property; the cast throws InvalidCastException if the base value is some
      /// other type and yields null when it is null.
      /// </summary>
      public new SetIpv4DhcpParametersRequest Request
      {
        get { return (SetIpv4DhcpParametersRequest)base.Request; }
      }
      public new SetIpv4DhcpParametersResponse Response
      {
        get { return (SetIpv4DhcpParametersResponse)base.Response; }
      }
    }

    /// <summary>
    /// Compares all five values in declaration order and stops at the first difference; a null
    /// other gives false.
    /// </summary>
    public Boolean Equals(SetIpv4DhcpParametersRequest other)
    {
      if (other == null) { return false; }
      if (!this.ModeBits.Equals(other.ModeBits)) { return false; }
      if (!this.MaxLearnedClients.Equals(other.MaxLearnedClients)) { return false; }
      if (!this.TimerUpdateInterval.Equals(other.TimerUpdateInterval)) { return false; }
      if (!this.ServerResponseTimeout.Equals(other.ServerResponseTimeout)) { return false; }
      if (!this.MaxLeaseTime.Equals(other.MaxLeaseTime)) { return false; }
      return true;
    }
 
    /// <summary>
    /// Writes ModeBits as its UInt32 value, then 2, 1, 1 and 4 bytes; BinaryWriter is
    /// little-endian, so ModeBits 1 with MaxLearnedClients 300 starts 01 00 00 00 2C 01.
    /// </summary>
    public override void Pack(BinaryWriter writer)
    {
      writer.Write((UInt32)ModeBits);
      writer.Write(MaxLearnedClients);
      writer.Write(TimerUpdateInterval);
      writer.Write(ServerResponseTimeout);
      writer.Write(MaxLeaseTime);
    }

    /// <summary>
    /// Must read in the same order and widths as Pack; a stream shorter than 12 bytes throws
    /// EndOfStreamException partway, leaving the earlier fields already set. Any UInt32 is accepted
    /// as ModeBits, even bits no enum member names.
    /// </summary>
    public override void Unpack(BinaryReader reader)
    {
      ModeBits = (OltIPv4DhcpModeBits)reader.ReadUInt32();
      MaxLearnedClients = reader.ReadUInt16();
      TimerUpdateInterval = reader.ReadByte();
      ServerResponseTimeout = reader.ReadByte();
      MaxLeaseTime = reader.ReadUInt32();
    }
    
    /// <summary>
    /// 4+2+1+1+4 = 12, matching what Pack writes; both must change together.
    /// </summary>
    public Int32 GetByteLength()
    {
      Int32 byteLength = 0;
      byteLength += 4; // ModeBits
      byteLength += 2; // MaxLearnedClients
      byteLength += 1; // TimerUpdateInterval
      byteLength += 1; // ServerResponseTimeout
      byteLength += 4; // MaxLeaseTime
      return byteLength;
    }
  
    /// <summary>
    /// All five fields are value types, so the copy shares no state with this instance.
    /// </summary>
    public SetIpv4DhcpParametersRequest Clone()
    {
      SetIpv4DhcpParametersRequest clone = new SetIpv4DhcpParametersRequest();
      clone.ModeBits = this.ModeBits;
      clone.MaxLearnedClients = this.MaxLearnedClients;
      clone.TimerUpdateInterval = this.TimerUpdateInterval;
      clone.ServerResponseTimeout = this.ServerResponseTimeout;
      clone.MaxLeaseTime = this.MaxLeaseTime;
      return clone;
    }
    Object ICloneable.Clone() { return this.Clone(); }

    /// <summary>
    /// Copies the five values into a new GetIpv4DhcpParametersResponse, the type whose fields the
    /// message 500 descriptor reads.
    /// </summary>
    public GetIpv4DhcpParametersResponse ToGetResponse()
    {
      GetIpv4DhcpParametersResponse getResponse = new GetIpv4DhcpParametersResponse();
      getResponse.ModeBits = this.ModeBits;
      getResponse.MaxLearnedClients = this.MaxLearnedClients;
      getResponse.TimerUpdateInterval = this.TimerUpdateInterval;
      getResponse.ServerResponseTimeout = this.ServerResponseTimeout;
      getResponse.MaxLeaseTime = this.MaxLeaseTime;
      return getResponse;
    }
  }
}
