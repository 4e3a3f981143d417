/*
 * Delete-destination-static-entry request with message ID 468, built on the shared DestID and Mac
 * fields of AddDestinationStaticEntryRequestBase. Each TrySend overload passes itself and a new
 * empty DeleteDestinationStaticEntryResponse to OltCommunication.Send, with or without a timeout,
 * and wraps the outcome in a SendResult. Each Send overload does the same and then calls
 * ThrowErrorExceptions, so failures reach the caller as exceptions. On success, SendResult checks
 * that the response carries the request's DestID. Clone and ToAddRequest copy DestID and clone
 * Mac, so the copy never shares a MacAddress with the original.
 */
namespace Ixnedex.Host.Messages.Tip
{
using Utilities;
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

public partial class DeleteDestinationStaticEntryRequest: AddDestinationStaticEntryRequestBase,IMessageRequest,IEquatable<DeleteDestinationStaticEntryRequest>
{
	#region Constructors
	public DeleteDestinationStaticEntryRequest() : base()
	{	}

	public DeleteDestinationStaticEntryRequest(UInt16 destID, MacAddress mac) : this()
	{
	  // Assigns through the properties, so the Mac setter's null check and change notifications
	  // apply.
	  this.DestID = destID;
	  this.Mac = mac;
	}
	#endregion

	#region IMessagePart implementation
	UInt16 IMessagePart.MessageID
	{
	  get
	  {
		return 468;
	  }
	}

	#endregion

	#region Custom Methods
	public SendResult TrySend(OltCommunication olt)
{
    return new SendResult(olt.Send(this, new DeleteDestinationStaticEntryResponse()));
}
public SendResult Send(OltCommunication olt)
{
    // TrySend reports errors only inside the result; this overload adds ThrowErrorExceptions so
    // the caller does not have to inspect IsSuccess.
    SendResult result = this.TrySend(olt);
    result.ThrowErrorExceptions();
    return result;
}
public SendResult TrySend(OltCommunication olt, System.TimeSpan timeout)
{
    return new SendResult(olt.Send(this, new DeleteDestinationStaticEntryResponse(), timeout));
}
public SendResult Send(OltCommunication olt, System.TimeSpan timeout)
{
    SendResult result = this.TrySend(olt, timeout);
    result.ThrowErrorExceptions();
    return result;
}
public SendResult TrySend(OltCommunication olt, int timeoutMs)
{
    return new SendResult(olt.Send(this, new DeleteDestinationStaticEntryResponse(), timeoutMs));
}
public SendResult Send(OltCommunication olt, int timeoutMs)
{
    SendResult result = this.TrySend(olt, timeoutMs);
    result.ThrowErrorExceptions();
    return result;
}

	#endregion

	#region Packable implementation
	public bool Equals(DeleteDestinationStaticEntryRequest other)
	{
	  if (((object)other) == null)
	  {
	    return false;
	  }

	  // The request adds no fields of its own, so equality is the base comparison of DestID and
	  // Mac.
	  return base.Equals(other); ;
	}

	public override void Pack(System.IO.BinaryWriter writer)
	{
	  base.Pack(writer);
	}

	public override void Unpack(System.IO.BinaryReader reader)
	{
	  base.Unpack(reader);
	}

	public override int GetByteLength()
	{
	  // Nothing is added, so the length stays at the base's 8 bytes.
	  int length = base.GetByteLength();
	
	  return length;
	}

	public DeleteDestinationStaticEntryRequest Clone()
	{
	  DeleteDestinationStaticEntryRequest result = new DeleteDestinationStaticEntryRequest();
result.DestID = this.DestID;
// Mac is cloned so that later in-place changes to one instance, such as an Unpack, do not show up
// in the other.
result.Mac = this.Mac.Clone();
return result;

	}
	public AddDestinationStaticEntryRequest ToAddRequest()
	{
	  AddDestinationStaticEntryRequest result = new AddDestinationStaticEntryRequest();
	result.DestID = this.DestID;
// The add request gets the same DestID and its own MacAddress copy; the descriptor's request
// converter uses this conversion.
result.Mac = this.Mac.Clone();
return result;

	}

	object ICloneable.Clone()
	{
	  return this.Clone();
	}
	#endregion

	
	#region Message Send Result
	/// <summary>
	/// Typed result of a send whose constructor validates the reply, so any TrySend or Send that
	/// builds one can throw from here.
	/// </summary>
	public class SendResult : SendMessageResponse
	{
	  internal SendResult(SendMessageResponse result) : base(result)
	  {
	if (this.IsSuccess)
	{	  
	  // A successful reply must echo the DestID. For example, a request with DestID 5 and a
	  // response with DestID 7 throws IDFieldMismatchException from this constructor, so TrySend
	  // itself throws in that case.
	  if (!Request.DestID.Equals(Response.DestID))
		{
		  throw new IDFieldMismatchException(
			string.Format("ID field mismatch! DestID value was {0}, is now {1}",
			  Request.DestID, Response.DestID));
		}

		 
	}
	  }
	public new DeleteDestinationStaticEntryRequest Request
	{
	  get
	  {
		// Casts the base result's request to this message type so callers get typed access to
		// DestID and Mac.
		return (DeleteDestinationStaticEntryRequest)base.Request;
	  }
	}

	public new DeleteDestinationStaticEntryResponse Response
	{
	  get
	  {
		return (DeleteDestinationStaticEntryResponse)base.Response;
	  }
	}
	}

	#endregion
  }
}
