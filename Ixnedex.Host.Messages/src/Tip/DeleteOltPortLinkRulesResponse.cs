/*
 * Defines the reply to the rule-deletion message. It shares ID 401 with its request and carries
 * only the Target layout of GetOltPortLinkRulesRequestBase. Pack, Unpack, GetByteLength and Equals
 * defer to the base. Clone and the two conversions each copy a clone of Target into a new object,
 * so the result never shares Target with this reply.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using TaggedLabelBase = Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase;
using GetOltPortLinkRulesRequest = Ixnedex.Host.Messages.Tip.GetOltPortLinkRulesRequest;

namespace Ixnedex.Host.Messages.Tip
{
	public class DeleteOltPortLinkRulesResponse : GetOltPortLinkRulesRequestBase, IMessageResponse, IMessagePart, IBytePackable, Utilities.IPackable, Utilities.IHasByteLength, ICloneable, IEquatable<DeleteOltPortLinkRulesResponse>
	{
		#region Constructors and Copy constructors

		public DeleteOltPortLinkRulesResponse() : base()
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
				// Must equal the 401 reported by DeleteOltPortLinkRulesRequest for the pair to
				// match.
				return 401;
			}
		}

		#endregion
		#region clone

		public new DeleteOltPortLinkRulesResponse Clone()
		{
			// Only Target is copied, because this reply carries no Param.
			DeleteOltPortLinkRulesResponse clone = new DeleteOltPortLinkRulesResponse();

			clone.Target = (TaggedLabelBase)this.Target.Clone();

			return clone;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion
		#region equals

		public bool Equals(DeleteOltPortLinkRulesResponse other)
		{
			if (other == null)
				return false;

			// A null other yields false; otherwise the base comparison decides.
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


		public GetOltPortLinkRulesRequest ToGetRequest()
		{
			// Reuses the cloned Target as the identifying field of a GetOltPortLinkRulesRequest.
			GetOltPortLinkRulesRequest request = new GetOltPortLinkRulesRequest();

			request.Target = (TaggedLabelBase)this.Target.Clone();

			return request;
		}

		public SetOltPortLinkRulesResponse ToSetResponse()
		{
			// Same cloned Target, wrapped as a SetOltPortLinkRulesResponse.
			SetOltPortLinkRulesResponse response = new SetOltPortLinkRulesResponse();

			response.Target = (TaggedLabelBase)this.Target.Clone();

			return response;
		}
	}

}
