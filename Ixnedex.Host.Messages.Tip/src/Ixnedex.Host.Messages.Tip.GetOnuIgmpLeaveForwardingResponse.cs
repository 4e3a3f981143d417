/*
 * Holds the reply to message 536: the ONU's MAC address and its IGMP unknown leave forwarding
 * setting. It packs as the six-byte Onu followed by Forwarding as one byte, seven bytes in all.
 * ToSetRequest copies both fields into a SetOnuIgmpLeaveForwardingRequest.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class GetOnuIgmpLeaveForwardingResponse : PackableBase, IMessageResponse, IEquatable<GetOnuIgmpLeaveForwardingResponse>
	{
	  private MacAddress onu;
	  private OnuIgmpUnknownLeaveForwarding forwarding;
	
	  public GetOnuIgmpLeaveForwardingResponse() {
	    onu = new MacAddress();
	    // New responses start at Standard until Unpack or the setter replaces it.
	    forwarding = OnuIgmpUnknownLeaveForwarding.Standard;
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
	  
	  ushort IMessagePart.MessageID { get { return (ushort)536; } }
	
	  public bool Equals(GetOnuIgmpLeaveForwardingResponse other)
	  {
		if (other == null)
		{
		  return false;
		}  
	    return Onu.Equals(other.Onu) &&
	           Forwarding.Equals(other.Forwarding);
	  }
	
	  public override void Pack(System.IO.BinaryWriter writer)
	  {
	    Onu.Pack(writer);
	    // The enum is narrowed to one byte, and Unpack reads the fields back in this same order,
	    // Onu first.
	    writer.Write((byte)Forwarding);
	  }
	  
	  public override void Unpack(System.IO.BinaryReader reader)
	  {
	    Onu.Unpack(reader);
	    // Any byte value is cast to the enum without checking it against the named members.
	    Forwarding = (OnuIgmpUnknownLeaveForwarding)reader.ReadByte();
	  }
	  
	  public int GetByteLength()
	  {
	    int res = 0;
	    res += 6;
	    res += 1;
	    return res;
	  }
	  
	  public GetOnuIgmpLeaveForwardingResponse Clone()
	  {
	    var val = new GetOnuIgmpLeaveForwardingResponse();
	    val.Onu = (MacAddress)Onu.Clone();
	    val.Forwarding = Forwarding;
	    return val;
	  }
	  
	  object ICloneable.Clone()
	  {
	    return Clone();
	  }
	
	  public SetOnuIgmpLeaveForwardingRequest ToSetRequest()
	  {
	    var response = new SetOnuIgmpLeaveForwardingRequest();
	    // Onu is cloned so the new request does not share the MAC object. Forwarding is an enum
	    // value and is copied directly.
	    response.Onu = (MacAddress)Onu.Clone();
	    response.Forwarding = Forwarding;
	    return response;
	  }  
	}
}
