/*
 * Defines the reply to the static-bridging delete, message ID 38, carrying only the Link address
 * from its base. Pack, Unpack, GetByteLength and Equals defer to that base. Clone and
 * ToAddResponse copy a clone of Link into a new object; the descriptor's response converter calls
 * ToAddResponse.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using MacAddress = Utilities.MacAddress;

namespace Ixnedex.Host.Messages.Tip
{
	public class DeleteOltStaticBridgingEntryResponse : AddOltStaticBridgingEntryResponseBase, IMessageResponse, IMessagePart, IBytePackable, Utilities.IPackable, Utilities.IHasByteLength, ICloneable, IEquatable<DeleteOltStaticBridgingEntryResponse>
	{
		#region Constructors and Copy constructors

		public DeleteOltStaticBridgingEntryResponse() : base()
		{
		}

		#endregion
		#region Properties

		//
		// Message ID
		//
		ushort IMessagePart.MessageID
		{
			get
			{
				// Must equal the 38 used by the request and the descriptor.
				return 38;
			}
		}

		#endregion
		#region clone

		public new DeleteOltStaticBridgingEntryResponse Clone()
		{
			// Only Link is copied, because the reply carries nothing else.
			DeleteOltStaticBridgingEntryResponse clone = new DeleteOltStaticBridgingEntryResponse();

			clone.Link = this.Link.Clone();

			return clone;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion
		#region equals

		public bool Equals(DeleteOltStaticBridgingEntryResponse other)
		{
			if (other == null)
				return false;

			// A null other yields false; otherwise the base compares Link.
			return base.Equals(other);
		}

		#endregion
		#region Overrides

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
			int len = base.GetByteLength();

			return len;
		}

		#endregion


		public AddOltStaticBridgingEntryResponse ToAddResponse()
		{
			// Produces an add response with a cloned Link, so the two objects share no address
			// instance.
			AddOltStaticBridgingEntryResponse response = new AddOltStaticBridgingEntryResponse();

			response.Link = this.Link.Clone();

			return response;
		}
	}

}
