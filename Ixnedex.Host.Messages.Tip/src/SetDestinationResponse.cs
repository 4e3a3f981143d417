/*
 * Carries only a destination ID, which Pack and Unpack serialise as a single 2-byte ushort, so
 * GetByteLength returns 2. SetDestinationRequest.SendResult compares this DestId with the
 * request's, and ToGetRequest copies it into a GetDestinationRequest.
 */
using System;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// 
	/// Specifies downstream and upstream traffic rules for a set links terminating at the same ONU port
	/// 
	/// </summary>
	public sealed class SetDestinationResponse : Ixnedex.Host.MessageFramework.PackableBase, Ixnedex.Host.MessageFramework.IMessageResponse, Ixnedex.Host.MessageFramework.IMessagePart, Ixnedex.Host.MessageFramework.IBytePackable, Utilities.IPackable, Ixnedex.Host.MessageFramework.IHasByteLength, System.ICloneable, System.IEquatable<SetDestinationResponse>
	{
		
		private ushort destId;
		
		public SetDestinationResponse()
		{
			this.destId = 0;
		}
		
		/// <summary>
		/// Destination ID (user-defined)
		/// </summary>
		public ushort DestId
		{
			get
			{
				return this.destId;
			}
			set
			{
				this.destId = value;
			}
		}
		
		ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID
		{
			get
			{
				// Shares this message ID with SetDestinationRequest.
				return 406;
			}
		}
		
		public bool Equals(SetDestinationResponse other)
		{
			if ((
						other == null))
			{
				return false;
			}
			// DestId is the only field, so equality reduces to comparing it.
			return this.DestId.Equals(other.DestId);
		}
		
		public override void Pack(System.IO.BinaryWriter writer)
		{
			writer.Write(this.DestId);
		}
		
		public override void Unpack(System.IO.BinaryReader reader)
		{
			this.DestId = reader.ReadUInt16();
		}
		
		public int GetByteLength()
		{
			int length = 0;
			length = (length + 2);
			return length;
		}
		
		public SetDestinationResponse Clone()
		{
			Ixnedex.Host.Messages.Tip.SetDestinationResponse clone = new Ixnedex.Host.Messages.Tip.SetDestinationResponse();
			clone.DestId = this.DestId;
			return clone;
		}
		
		object System.ICloneable.Clone()
		{
			return this.Clone();
		}
		
		public Ixnedex.Host.Messages.Tip.GetDestinationRequest ToGetRequest()
		{
			// Only DestId is copied. Nothing else is set on the new request here.
			Ixnedex.Host.Messages.Tip.GetDestinationRequest request = new Ixnedex.Host.Messages.Tip.GetDestinationRequest();
			request.DestId = this.DestId;
			return request;
		}
	}
}
