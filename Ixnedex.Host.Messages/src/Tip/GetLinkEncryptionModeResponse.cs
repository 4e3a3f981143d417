using System;
using System.IO;

using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip {
	/// <summary>
	/// Get reply for the encryption mode; it adds the message ID and the conversions to the base.
	/// </summary>
	public class GetLinkEncryptionModeResponse : GetLinkEncryptionModeResponseBase, IMessageResponse, ICloneable, IEquatable<GetLinkEncryptionModeResponse> {
		/// <summary>
		/// Constructor
		/// </summary>
		public GetLinkEncryptionModeResponse() : base() { }

		#region IMessagePart
		/// <summary>
		/// This must equal the request's ID, 139.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 139; } }
		#endregion

		#region Equals
		/// <summary>
		/// Determine if this is equivalent to another message part
		/// </summary>
		/// <param name="other">Message Part to compare this to</param>
		/// <returns>True if this is equivalent to other</returns>
		public bool Equals(GetLinkEncryptionModeResponse other) {
			if (other == null) return false;
			if (!base.Equals(other)) return false;
			return true;
		}
		#endregion Equals

		#region Pack/Unpack
		/// <summary>
		/// Pack as raw bytes
		/// </summary>
		/// <param name="writer">BinaryWriter to pack raw bytes into</param>
		public override void Pack(BinaryWriter writer) {
			base.Pack(writer);
		}

		/// <summary>
		/// Unpack from raw bytes
		/// </summary>
		/// <param name="reader">BinaryReader to extract raw bytes from</param>
		/// <exception cref="MessageUnpackException">Failed to unpack raw bytes into this</exception>
		public override void Unpack(BinaryReader reader) {
			base.Unpack(reader);
		}
		#endregion Pack/Unpack

		#region GetByteLength
		/// <summary>
		/// Get the length in bytes
		/// </summary>
		/// <returns>Length in bytes</returns>
		public override int GetByteLength() {
			int byteLength = base.GetByteLength();
			return byteLength;
		}
		#endregion GetByteLength

		#region Clone
		/// <summary>
		/// Create a clone of this
		/// </summary>
		/// <returns>Clone of this</returns>
		public GetLinkEncryptionModeResponse Clone() {
			GetLinkEncryptionModeResponse _clone = new GetLinkEncryptionModeResponse();
			// Only the MAC needs a clone, since the mode and the timeout are value types.
			_clone.TargetLink = TargetLink.Clone();
			_clone.Mode = this.Mode;
			_clone.KeyExchangeTimeout = this.KeyExchangeTimeout;
			return _clone;
		}

		object ICloneable.Clone() {
			return Clone();
		}
		#endregion Clone

		#region ToSetRequest
		/// <summary>
		/// Create a set request that is populated with the matching values from this
		/// </summary>
		/// <returns>Clone of this, with values appropriate to a set request</returns>
		public SetLinkEncryptionModeRequest ToSetRequest() {
			// Copies every field into a set request, so the current settings can be edited and
			// resent.
			SetLinkEncryptionModeRequest _clone = new SetLinkEncryptionModeRequest();
			_clone.TargetLink = TargetLink.Clone();
			_clone.Mode = this.Mode;
			_clone.KeyExchangeTimeout = this.KeyExchangeTimeout;
			return _clone;
		}
		#endregion ToSetRequest
	}
}
