/*
 * Holds the reply to set message 537, which carries only the ONU's MAC address and packs to those
 * six bytes. The SendResult of SetOnuIgmpLeaveForwardingRequest compares this Onu with the
 * request's. ToGetRequest builds a GetOnuIgmpLeaveForwardingRequest for the same ONU from a cloned
 * Onu.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class SetOnuIgmpLeaveForwardingResponse : PackableBase, IMessageResponse, IEquatable<SetOnuIgmpLeaveForwardingResponse>
	{
	  private MacAddress onu;
	
	  public SetOnuIgmpLeaveForwardingResponse() {
	    onu = new MacAddress();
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
	  
	  ushort IMessagePart.MessageID { get { return (ushort)537; } }
	
	  public bool Equals(SetOnuIgmpLeaveForwardingResponse other)
	  {
		if (other == null)
		{
		  return false;
		}  
	    // Only Onu is compared, since it is the sole field, and a null other gives false.
	    return Onu.Equals(other.Onu);
	  }

	  public override void Pack(System.IO.BinaryWriter writer)
	  {
	    Onu.Pack(writer);
	  }
	  
	  public override void Unpack(System.IO.BinaryReader reader)
	  {
	    Onu.Unpack(reader);
	  }
	  
	  public int GetByteLength()
	  {
	    int res = 0;
	    res += 6;
	    return res;
	  }
	  
	  public SetOnuIgmpLeaveForwardingResponse Clone()
	  {
	    var val = new SetOnuIgmpLeaveForwardingResponse();
	    val.Onu = (MacAddress)Onu.Clone();
	    return val;
	  }
	  
	  object ICloneable.Clone()
	  {
	    return Clone();
	  }
	
	  /// <summary>
	  /// Clones Onu so the new request and this response do not share the MAC object.
	  /// </summary>
	  public GetOnuIgmpLeaveForwardingRequest ToGetRequest()
	  {
	    var response = new GetOnuIgmpLeaveForwardingRequest();
	    response.Onu = (MacAddress)Onu.Clone();
	    return response;
	  }  
	}
}
