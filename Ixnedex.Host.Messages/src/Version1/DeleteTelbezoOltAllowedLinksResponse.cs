/*
 * Response half of message 296, with an empty payload. It derives from
 * GetTelbezoOltAllowedLinksRequestBase, which packs and unpacks nothing and reports a length of 0.
 * Because the class holds no state, Clone and the conversions to a Get request or Add response
 * simply build new default instances.
 */
using System;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
	public class DeleteTelbezoOltAllowedLinksResponse
	    : GetTelbezoOltAllowedLinksRequestBase
	    , IMessageResponse
	    , IMessagePart
	    , IBytePackable
	    , IPackable
	    , IHasByteLength
	    , ICloneable
	    , IEquatable<DeleteTelbezoOltAllowedLinksResponse>
	{
		#region Constructors and Destructors

		public DeleteTelbezoOltAllowedLinksResponse()
		    : base()
		{
		}

		#endregion

		#region Explicit Interface Properties

		/// <summary>
		/// Returns the same ID as the request, so both halves identify as message 296.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get
			{
				return 296;
			}
		}

		#endregion

		#region Public Methods and Operators

		/// <summary>
		/// Any two non-null responses are equal, since the base has no fields to compare.
		/// </summary>
		public bool Equals(DeleteTelbezoOltAllowedLinksResponse other)
		{
			if (other == null)
			{
				return false;
			}

			return base.Equals(other);
		}

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// This is 0 here because the base adds no bytes.
		/// </summary>
		public override int GetByteLength()
		{
			int byteLength = base.GetByteLength();

			return byteLength;
		}

		public DeleteTelbezoOltAllowedLinksResponse Clone()
		{
			var clone = new DeleteTelbezoOltAllowedLinksResponse();
			return clone;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		public GetTelbezoOltAllowedLinksRequest ToGetRequest()
		{
			var converted = new GetTelbezoOltAllowedLinksRequest();
			return converted;
		}

		public AddTelbezoOltAllowedLinksResponse ToAddResponse()
		{
			var converted = new AddTelbezoOltAllowedLinksResponse();
			return converted;
		}

		#endregion
	}
}
