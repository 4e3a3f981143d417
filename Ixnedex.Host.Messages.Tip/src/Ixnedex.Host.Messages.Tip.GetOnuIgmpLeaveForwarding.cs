/*
 * Builds the request that asks for one ONU's IGMP leave forwarding setting, under message ID 536;
 * the ONU is named by its MAC address. The request packs to the six-byte Onu alone. Send hands it,
 * together with a fresh GetOnuIgmpLeaveForwardingResponse, to OltCommunication.Send. The nested
 * SendResult wraps that outcome and rejects a successful reply whose Onu differs from the one
 * asked for. ToSetResponse turns the request into a SetOnuIgmpLeaveForwardingResponse that carries
 * a copy of the same Onu.
 */
using System;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class GetOnuIgmpLeaveForwardingRequest : PackableBase, IMessageRequest, IEquatable<GetOnuIgmpLeaveForwardingRequest>
	{
	  /// <summary>
	  /// Never null, because the constructor allocates it and the Onu setter refuses null, so Pack,
	  /// Unpack, Equals and Clone can dereference it.
	  /// </summary>
	  private MacAddress onu;
	
	  public GetOnuIgmpLeaveForwardingRequest() {
	    onu = new MacAddress();
	  }
	  
	  /// <summary>
	  /// Chains to the parameterless constructor first, then goes through the Onu setter, so a null
	  /// argument throws ArgumentNullException.
	  /// </summary>
	  public GetOnuIgmpLeaveForwardingRequest(MacAddress onu) : this() {
	    Onu = onu;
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
	  
	  ushort IMessagePart.MessageID { get { return (ushort)536; } }
	
	  public sealed class SendResult : SendMessageResponse
	  {
	    internal SendResult(SendMessageResponse result)
	      : base(result)
	    {
	      // Onu is the ID field. The comparison runs only when IsSuccess is true, and the
	      // exception leaves the constructor, so Send throws instead of returning.
	      if (IsSuccess && !Request.Onu.Equals(Response.Onu))
	      {
	        throw new IDFieldMismatchException(string.Format("ID field mismatch! Onu value was {0}, is now {1}", Request.Onu, Response.Onu));
	      }
	    }
	        
	    public new GetOnuIgmpLeaveForwardingRequest Request { get { return (GetOnuIgmpLeaveForwardingRequest)base.Request; } }
	    public new GetOnuIgmpLeaveForwardingResponse Response { get { return (GetOnuIgmpLeaveForwardingResponse)base.Response; } }
	  }
	
	  /// <summary>
	  /// Each overload passes this request and a newly built response to OltCommunication.Send,
	  /// differs only in the timeout, and wraps the result in SendResult.
	  /// </summary>
	  public SendResult Send(OltCommunication olt)
	  {
	    return new SendResult(olt.Send(this, new GetOnuIgmpLeaveForwardingResponse()));
	  }
	
	  public SendResult Send(OltCommunication olt, TimeSpan timeout)
	  {
	    return new SendResult(olt.Send(this, new GetOnuIgmpLeaveForwardingResponse(), timeout));
	  }
	
	  public SendResult Send(OltCommunication olt, int timeoutMs)
	  {
	    return new SendResult(olt.Send(this, new GetOnuIgmpLeaveForwardingResponse(), timeoutMs));
	  }
	
	  public bool Equals(GetOnuIgmpLeaveForwardingRequest other)
	  {
		if (other == null)
		{
		  return false;
		}  
	    return Onu.Equals(other.Onu);
	  }

	  public override void Pack(System.IO.BinaryWriter writer)
	  {
	    Onu.Pack(writer);
	  }
	  
	  public override void Unpack(System.IO.BinaryReader reader)
	  {
	    // Keeps the same Onu instance and reads into it through its own Unpack rather than
	    // assigning a new one.
	    Onu.Unpack(reader);
	  }
	  
	  public int GetByteLength()
	  {
	    int res = 0;
	    // Six bytes, the length of a MAC address, for Onu, the only packed field.
	    res += 6;
	    return res;
	  }
	  
	  public GetOnuIgmpLeaveForwardingRequest Clone()
	  {
	    var val = new GetOnuIgmpLeaveForwardingRequest();
	    // Copies Onu through MacAddress.Clone so the clone does not share the original's MAC
	    // object.
	    val.Onu = (MacAddress)Onu.Clone();
	    return val;
	  }
	  
	  object ICloneable.Clone()
	  {
	    return Clone();
	  }
	
	  public SetOnuIgmpLeaveForwardingResponse ToSetResponse()
	  {
	    var response = new SetOnuIgmpLeaveForwardingResponse();
	    response.Onu = (MacAddress)Onu.Clone();
	    return response;
	  }  
	}
}
