/*
 * Delete-destination-static-entry response with message ID 468, adding no fields to the DestID it
 * inherits from AddDestinationStaticEntryResponseBase. Pack, Unpack, Equals and GetByteLength all
 * defer to the base, so the wire form is the two-byte DestID. Clone copies DestID into a new
 * response, and ToAddResponse copies it into an add response for the descriptor's response
 * converter.
 */
namespace Ixnedex.Host.Messages.Tip
{
using Utilities;
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

public partial class DeleteDestinationStaticEntryResponse: AddDestinationStaticEntryResponseBase,IMessageResponse,IEquatable<DeleteDestinationStaticEntryResponse>
{
	#region Constructors
	public DeleteDestinationStaticEntryResponse() : base()
	{	}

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

	#region Packable implementation
	public bool Equals(DeleteDestinationStaticEntryResponse other)
	{
	  if (((object)other) == null)
	  {
	    return false;
	  }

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
	  // Stays at the base's 2 bytes, since this class adds nothing to the wire form.
	  int length = base.GetByteLength();
	
	  return length;
	}

	public DeleteDestinationStaticEntryResponse Clone()
	{
	  DeleteDestinationStaticEntryResponse result = new DeleteDestinationStaticEntryResponse();
result.DestID = this.DestID;
return result;

	}
	public AddDestinationStaticEntryResponse ToAddResponse()
	{
	  AddDestinationStaticEntryResponse result = new AddDestinationStaticEntryResponse();
	// DestID is the only field to carry over, so this is the whole conversion.
	result.DestID = this.DestID;
return result;

	}

	object ICloneable.Clone()
	{
	  return this.Clone();
	}
	#endregion

	
  }
}
