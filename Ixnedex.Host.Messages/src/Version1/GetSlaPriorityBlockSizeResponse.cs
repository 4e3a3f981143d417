/*
 * Represents the reply to message 104, holding the NumPriLinks and NumNonDbaLinks fields from its
 * base. It adds the message ID, cloning and a conversion into a SET request, while packing, length
 * and equality defer to the base.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
	public class GetSlaPriorityBlockSizeResponse : GetSlaPriorityBlockSizeResponseBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetSlaPriorityBlockSizeResponse>
	{
		ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID
		{
			get
			{
				return ((ushort)(104));
			}
		}

		public GetSlaPriorityBlockSizeResponse()
		{
		}

		public bool Equals(GetSlaPriorityBlockSizeResponse other)
		{
			if(other == null)
			{
				return false;
			}
			return base.Equals(other);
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
			int i = base.GetByteLength();
			return i;
		}
		
		public new GetSlaPriorityBlockSizeResponse Clone()
		{
			GetSlaPriorityBlockSizeResponse result = new GetSlaPriorityBlockSizeResponse();
			// The list is cloned so the copy does not share entries with the original; the byte is
			// copied by value.
			result.NumPriLinks = this.NumPriLinks.Clone();
			result.NumNonDbaLinks = this.NumNonDbaLinks;
			return result;
		}
		
		object System.ICloneable.Clone()
		{
			return this.Clone();
		}
		
		/// <summary>
		/// The descriptor's response converter uses this to turn a read-back reply into a SET
		/// request with the same values, with the list again cloned.
		/// </summary>
		public SetSlaPriorityBlockSizeRequest ToSetRequest()
		{
			SetSlaPriorityBlockSizeRequest result = new SetSlaPriorityBlockSizeRequest();
			result.NumPriLinks = this.NumPriLinks.Clone();
			result.NumNonDbaLinks = this.NumNonDbaLinks;
			return result;
		}
	}
}
