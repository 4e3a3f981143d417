namespace Ixnedex.Host.Messages.Tip {
	using System;
	using System.ComponentModel;
	using System.IO;
	using Ixnedex.Host.MessageFramework;
	using Utilities;

	/// <summary>
	/// DeleteIpv4StaticBindingS Response.
	/// </summary>
	public class DeleteIpv4StaticBindingSResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<DeleteIpv4StaticBindingSResponse> {
		/// <summary>
		/// The reply carries only DestID, the ID field checked against the request.
		/// </summary>
		private UInt16 destID;

		/// <summary>
		/// Default Constructor.
		/// </summary>
		public DeleteIpv4StaticBindingSResponse()
			{
			this.destID = 0;
			}

		/// <summary>
		/// Target destination ID, 0 for all destinations.
		/// </summary>
		public UInt16 DestID {
			get {
				return destID;
			}
			set {
				if (value == this.DestID) {
					return;
				}
				destID = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
			}
		}

		/// <summary>
		/// Must stay 507 to match the request and the descriptor.
		/// </summary>
		ushort IMessagePart.MessageID {
			get {
				return 507;
			}
		}

		#region IEquatable<DeleteIpv4StaticBindingSResponse> Members

		/// <summary>
		/// Tests an object for equality with this DeleteIpv4StaticBindingSResponse.
		/// </summary>
		public bool Equals(DeleteIpv4StaticBindingSResponse other) {
			if (other == null) {
				return false;
			}
			return
				this.DestID.Equals(other.DestID);
		}

		#endregion

		#region IPackable Members

		/// <summary>
		/// Packs this DeleteIpv4StaticBindingSResponse into a stream.
		/// </summary>
		/// <param name="writer">The stream to write to.</param>
		public override void Pack(BinaryWriter writer) {
			// The reply is just the two byte DestID; GetByteLength must stay at 2 to match.
			writer.Write(DestID);
		}

		/// <summary>
		/// Unpacks this DeleteIpv4StaticBindingSResponse from a stream.
		/// </summary>
		/// <param name="reader">A stream to read from.</param>
		public override void Unpack(BinaryReader reader) {
			try {
				// A short or broken stream becomes a MessageUnpackException naming DestID.
				this.DestID = reader.ReadUInt16();
			}
			catch (Exception) {
				throw new MessageUnpackException("DestID");
			}
		}

		#endregion

		#region IHasByteLength Members

		/// <summary>
		/// Gets the length of the byte stream length of this DeleteIpv4StaticBindingSResponse, in bytes.
		/// </summary>
		/// <returns>The byte length of this DeleteIpv4StaticBindingSResponse.</returns>
		public virtual int GetByteLength() {
			int lengthInBytes = 0;
			lengthInBytes += 2;
			return lengthInBytes;
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// Create a deep clone of this object.
		/// </summary>
		public DeleteIpv4StaticBindingSResponse Clone() {
			DeleteIpv4StaticBindingSResponse clone = new DeleteIpv4StaticBindingSResponse();
			clone.DestID = this.DestID;
			return clone;
		}

		object ICloneable.Clone() {
			return this.Clone();
		}

		#endregion
	}
}
