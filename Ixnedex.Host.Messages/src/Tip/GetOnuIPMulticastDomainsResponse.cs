/*
 * Response side of message 429: field storage, equality and wire format live in the base class,
 * and this class adds the message id, cloning and conversion to an Add request.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	public class GetOnuIPMulticastDomainsResponse : GetOnuIPMulticastDomainsResponseBase, IMessageResponse, IEquatable<GetOnuIPMulticastDomainsResponse>
	{
		public const ushort MESSAGE_ID = 429;
		public GetOnuIPMulticastDomainsResponse() { }

		#region IMessagePart Members
		ushort IMessagePart.MessageID
		{
			get { return 429;  }
		}
		#endregion

		public bool Equals(GetOnuIPMulticastDomainsResponse other)
		{
			if (other == null) { return false; }

			bool equal = true;

			equal &= base.Equals(other);

			return equal;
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
			int length = base.GetByteLength();
			return length;
		}

		/// <summary>
		/// Clones Onu and Domains rather than sharing them. The cloned list must keep the same
		/// bounds, because the Domains setter rejects a list whose bounds differ.
		/// </summary>
		public GetOnuIPMulticastDomainsResponse Clone()
		{
			GetOnuIPMulticastDomainsResponse clone = new GetOnuIPMulticastDomainsResponse();

			clone.Onu = Onu.Clone();
			clone.Domains = Domains.Clone();

			return clone;
		}

		object ICloneable.Clone() { return this.Clone(); }

		/// <summary>
		/// Copies the same way as Clone, but into an Add request, so fetched domains can be sent
		/// back.
		/// </summary>
		public AddOnuIPMulticastDomainsRequest ToAddRequest()
		{
			AddOnuIPMulticastDomainsRequest result = new AddOnuIPMulticastDomainsRequest();
			result.Onu = Onu.Clone();
			result.Domains = Domains.Clone();
			return result;
		}
	}
}
