/*
 * Builds the request that sets one ONU's IGMP unknown leave forwarding behavior under message ID
 * 537, carrying the ONU's MAC address and the new Forwarding value. It packs to seven bytes: Onu,
 * then Forwarding as a single byte. Send passes it, together with a fresh
 * SetOnuIgmpLeaveForwardingResponse, to OltCommunication.Send. The nested SendResult throws
 * IDFieldMismatchException when a successful reply names a different Onu. ToGetResponse copies
 * both fields into a GetOnuIgmpLeaveForwardingResponse.
 */
using System;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class SetOnuIgmpLeaveForwardingRequest : PackableBase, IMessageRequest, IEquatable<SetOnuIgmpLeaveForwardingRequest>
	{
	  private MacAddress onu;
	  private OnuIgmpUnknownLeaveForwarding forwarding;
	
	  public SetOnuIgmpLeaveForwardingRequest() {
	    onu = new MacAddress();
	    forwarding = OnuIgmpUnknownLeaveForwarding.Standard;
	  }
	  
	  /// <summary>
	  /// Chains to the default constructor, then assigns through the setters. A null onu throws
	  /// ArgumentNullException, while Forwarding accepts any value.
	  /// </summary>
	  public SetOnuIgmpLeaveForwardingRequest(MacAddress onu, OnuIgmpUnknownLeaveForwarding forwarding) : this() {
	    Onu = onu;
	    Forwarding = forwarding;
	  }
	
	  public MacAddress Onu {
	    get { return onu; }
	    set
	    {
	      if (value == null)
	      {
	        throw new ArgumentNullException();
	      }
	      onu = value;
	    }
	  }
	
	  public OnuIgmpUnknownLeaveForwarding Forwarding {
	    get { return forwarding; }
	    set { forwarding = value; }
	  }
	  
	  ushort IMessagePart.MessageID { get { return (ushort)537; } }

	  public sealed class SendResult : SendMessageResponse
	  {
	    internal SendResult(SendMessageResponse result)
	      : base(result)
	    {
	      // The comparison runs only on success, so a failed send still yields a SendResult
	      // without it.
	      if (IsSuccess && !Request.Onu.Equals(Response.Onu))
	      {
	        throw new IDFieldMismatchException(string.Format("ID field mismatch! Onu value was {0}, is now {1}", Request.Onu, Response.Onu));
	      }
	    }
	        
	    public new SetOnuIgmpLeaveForwardingRequest Request { get { return (SetOnuIgmpLeaveForwardingRequest)base.Request; } }
	    public new SetOnuIgmpLeaveForwardingResponse Response { get { return (SetOnuIgmpLeaveForwardingResponse)base.Response; } }
	  }
	
	  /// <summary>
	  /// The overloads differ only in the timeout passed on to OltCommunication.Send. The
	  /// SendResult constructor can throw on an ONU mismatch.
	  /// </summary>
	  public SendResult Send(OltCommunication olt)
	  {
	    return new SendResult(olt.Send(this, new SetOnuIgmpLeaveForwardingResponse()));
	  }
	
	  public SendResult Send(OltCommunication olt, TimeSpan timeout)
	  {
	    return new SendResult(olt.Send(this, new SetOnuIgmpLeaveForwardingResponse(), timeout));
	  }
	
	  public SendResult Send(OltCommunication olt, int timeoutMs)
	  {
	    return new SendResult(olt.Send(this, new SetOnuIgmpLeaveForwardingResponse(), timeoutMs));
	  }
	
	  public bool Equals(SetOnuIgmpLeaveForwardingRequest other)
	  {
		if (other == null)
		{
		  return false;
		}  
	    // Two requests are equal only when both Onu and Forwarding match, and a null other gives
	    // false.
	    return Onu.Equals(other.Onu) &&
	           Forwarding.Equals(other.Forwarding);
	  }

	  public override void Pack(System.IO.BinaryWriter writer)
	  {
	    Onu.Pack(writer);
	    writer.Write((byte)Forwarding);
	  }
	  
	  public override void Unpack(System.IO.BinaryReader reader)
	  {
	    Onu.Unpack(reader);
	    // Reads the fields in the order Pack writes them. A byte outside the enum's named members
	    // is kept as is.
	    Forwarding = (OnuIgmpUnknownLeaveForwarding)reader.ReadByte();
	  }
	  
	  public int GetByteLength()
	  {
	    int res = 0;
	    // Six bytes for the MAC address plus one for Forwarding: 6 + 1 = 7.
	    res += 6;
	    res += 1;
	    return res;
	  }
	  
	  public SetOnuIgmpLeaveForwardingRequest Clone()
	  {
	    var val = new SetOnuIgmpLeaveForwardingRequest();
	    val.Onu = (MacAddress)Onu.Clone();
	    val.Forwarding = Forwarding;
	    return val;
	  }
	  
	  object ICloneable.Clone()
	  {
	    return Clone();
	  }
	
	  /// <summary>
	  /// Copies Onu through Clone and Forwarding by value, producing a Get response that reports
	  /// the same setting.
	  /// </summary>
	  public GetOnuIgmpLeaveForwardingResponse ToGetResponse()
	  {
	    var response = new GetOnuIgmpLeaveForwardingResponse();
	    response.Onu = (MacAddress)Onu.Clone();
	    response.Forwarding = Forwarding;
	    return response;
	  }  
	}
}
