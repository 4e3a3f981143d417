/*
 * Defines the reply to the delete-destination-rules request, which carries only DestID and reuses
 * the layout of GetDestinationRulesRequestBase unchanged. The request's SendResult compares this
 * DestID with the one that was sent.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	public class DeleteDestinationRulesResponse : GetDestinationRulesRequestBase, IMessageResponse, IEquatable<DeleteDestinationRulesResponse>
	{
		public DeleteDestinationRulesResponse()
			: base() { }

		ushort IMessagePart.MessageID
		{
			get { return 518; }
		}

		public bool Equals(DeleteDestinationRulesResponse other)
		{
			if (other == null) return false;
			else return base.Equals(other);
		}

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		public override int GetByteLength()
		{
			int temp = base.GetByteLength();
			return temp;
		}

		/// <summary>
		/// Only DestID is copied, since it is the one field set here. ToGetRequest and
		/// ToAddResponse build the other message types the same way for the descriptor's response
		/// converters.
		/// </summary>
		public DeleteDestinationRulesResponse Clone()
		{
			DeleteDestinationRulesResponse result = new DeleteDestinationRulesResponse();
			result.DestID = this.DestID;
			return result;
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}

		public GetDestinationRulesRequest ToGetRequest()
		{
			GetDestinationRulesRequest result = new GetDestinationRulesRequest();
			result.DestID = this.DestID;
			return result;
		}
		public AddDestinationRulesResponse ToAddResponse()
		{
			AddDestinationRulesResponse result = new AddDestinationRulesResponse();
			result.DestID = this.DestID;
			return result;
		}
	}
}
