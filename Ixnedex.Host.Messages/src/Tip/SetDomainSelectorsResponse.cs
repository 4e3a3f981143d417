/*
 * Reply to message 498 whose body, equality and sizing come from GetDomainSelectorsRequestBase,
 * which exposes DomainID. It adds the message ID, a clone, and conversions to a Get Domain
 * Selectors request and a Delete Domain Selectors response, each carrying only DomainID.
 */
using System;
using System.IO;

using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	public class SetDomainSelectorsResponse : GetDomainSelectorsRequestBase, IMessageResponse
	{
		#region Constructors

		public SetDomainSelectorsResponse() : base()
		{
		}

		#endregion

		#region IMessagePart Members

		ushort IMessagePart.MessageID
		{
			get
			{
				return 498;
			}
		}

		#endregion

		#region IBytePackable Members

		public bool Equals(SetDomainSelectorsResponse other)
		{
			if(other == null)
				return false;
			return base.Equals(other);
		}
#endregion

#region IPackable Members
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}
#endregion

#region IHasByteLength Members
		public override int GetByteLength()
		{
			int length = 0;
			length += base.GetByteLength();
			return length;
		}
#endregion

		#region ICloneable Members

		public new SetDomainSelectorsResponse Clone()
		{
			// The clone copies DomainID alone, the only field this class handles directly.
			SetDomainSelectorsResponse newObj = new SetDomainSelectorsResponse();
			newObj.DomainID = DomainID;
			return newObj;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion

		#region Message Converters
		/// <summary>
		/// The Get request of message 497 is keyed by DomainID only, so that is all that is copied.
		/// </summary>
		public GetDomainSelectorsRequest ToGetRequest()
		{
			GetDomainSelectorsRequest result = new GetDomainSelectorsRequest();
			result.DomainID = DomainID;

			return result;
		}

		/// <summary>
		/// The delete reply is keyed by the same DomainID, so that is the only value mapped.
		/// </summary>
		public DeleteDomainSelectorsResponse ToDeleteResponse()
		{
			DeleteDomainSelectorsResponse result = new DeleteDomainSelectorsResponse();
			result.DomainID = DomainID;

			return result;
		}
		#endregion
	}
}
