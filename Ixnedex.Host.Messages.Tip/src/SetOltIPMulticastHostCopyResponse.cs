using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	// Messages with this header structure have the following functions for dealing with
	// sending and serializing the message:
	// * Pack() packs the message body into the outgoing message buffer.
	//   Unpack() parses the incoming message payload into this instance.
	// * Callers may use GetByteLength to determine the expected size of the payload of
	//   this message.

	public sealed class SetOltIPMulticastHostCopyResponse : PackableBase, IMessageResponse, IHasByteLength, ICloneable, IEquatable<SetOltIPMulticastHostCopyResponse>
	{
		#region Fields
		/// <summary>
		/// The only field in the reply; SendResult compares it with the request's DomainId.
		/// </summary>
		ushort domainId;
		#endregion

		public SetOltIPMulticastHostCopyResponse()
		{
		    this.domainId = (ushort)0;
		}

		#region Properties
		public ushort DomainId
		{
		    get { return this.domainId; }
		    set
		    {
		        this.domainId = value;
		    }
		}

		ushort IMessagePart.MessageID
		{
		    // Same ID as the request, so the pair is matched by the sender rather than by ID.
		    get { return 349; }
		}
		#endregion

		#region Packing
		public bool Equals(SetOltIPMulticastHostCopyResponse other)
		{
			if (other == null) return false;
			return this.DomainId.Equals(other.DomainId);
		}

		public override void Pack(BinaryWriter writer)
		{
			writer.Write(this.DomainId);
		}

		public override void Unpack(BinaryReader reader)
		{
		    this.DomainId = reader.ReadUInt16();
		}

		/// <summary>
		/// The payload is always 2 bytes: the UInt16 DomainId and nothing else.
		/// </summary>
		public int GetByteLength()
		{
			int length = 0;
			length += 2;
			return length;
		}

		public SetOltIPMulticastHostCopyResponse Clone()
		{
			SetOltIPMulticastHostCopyResponse clone = new SetOltIPMulticastHostCopyResponse();
			clone.DomainId = this.DomainId;
			return clone;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion

		/// <summary>
		/// Builds a read request for the same domain, so the settings just written can be fetched
		/// back.
		/// </summary>
		public GetOltIPMulticastHostCopyRequest ToGetRequest() {
			return new GetOltIPMulticastHostCopyRequest {
				DomainId = this.DomainId
			};
		}
	}
}
