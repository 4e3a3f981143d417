/*
 * Defines the reply to the delete-IPv6-static-bindings request, which carries only the two-byte
 * DestID. The request's SendResult compares it with the DestID that was sent.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	public class DeleteIpv6StaticBindingsResponse : PackableNotifyBase, IMessageResponse, IEquatable<DeleteIpv6StaticBindingsResponse>
	{
		private ushort destID;
		public ushort DestID
		{
			get { return destID; }
			set
			{
				// An unchanged value returns early, so Unpack raises PropertyChanged only when the
				// received DestID differs from the current one.
				if (value == DestID) return;

				destID = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DestID"));
			}
		}

		public DeleteIpv6StaticBindingsResponse()
			: base()
		{
			this.destID = 0;
		}

		ushort IMessagePart.MessageID
		{
			get { return 486; }
		}

		public bool Equals(DeleteIpv6StaticBindingsResponse other)
		{
			if (other == null) return false;
			else if (!(this.DestID.Equals(other.DestID))) return false;
			else return true;
		}

		public override void Pack(BinaryWriter writer)
		{
			writer.Write(this.DestID);
		}

		public override void Unpack(BinaryReader reader)
		{
			// A stream with fewer than two bytes left surfaces as a MessageUnpackException naming
			// DestID, rather than as the reader's own exception.
			try { this.DestID = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("DestID"); }
		}

		/// <summary>
		/// Always 2 bytes, the single ushort that Pack writes.
		/// </summary>
		public virtual int GetByteLength()
		{
			int temp = 0;
			temp += 2; // DestID
			return temp;
		}

		public DeleteIpv6StaticBindingsResponse Clone()
		{
			DeleteIpv6StaticBindingsResponse result = new DeleteIpv6StaticBindingsResponse();
			result.DestID = this.DestID;
			return result;
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}
	}
}
