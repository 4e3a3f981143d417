using System;
using System.IO;
using System.ComponentModel;
 
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip {
	/// <summary>
	/// Holds the ID field shared by the link encryption mode get request and its derived types.
	/// </summary>
	public class GetLinkEncryptionModeRequestBase : PackableNotifyBase,
	 IEquatable<GetLinkEncryptionModeRequestBase> {
		private MacAddress targetLink;
		/// <summary>
		/// MAC address of target ONU's or VBO-LLID's queried link
		/// </summary>
		public MacAddress TargetLink {
			get { return targetLink; }
			set {
				// A repeated reference fires no change event; null is rejected only when it
				// differs from the current value.
				if (value == TargetLink) return;
				if (value == null) throw new ArgumentNullException();
				targetLink = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TargetLink"));
			}
		}

		#region Constructors
		/// <summary>
		/// Basic constructor
		/// </summary>
		public GetLinkEncryptionModeRequestBase() : base() {
			// Starts with an empty MacAddress so that Pack and Equals never meet a null.
			targetLink = new MacAddress();
		}

		/// <summary>
		/// Constructor with values for mandatory fields
		/// </summary>
		public GetLinkEncryptionModeRequestBase(MacAddress targetLink) : this() {
			TargetLink = targetLink;
		}
		#endregion Constructors

		#region Equals
		/// <summary>
		/// Determine if this is equivalent to another message part
		/// </summary>
		/// <param name="other">Message Part to compare this to</param>
		/// <returns>True if this is equivalent to other</returns>
		public bool Equals(GetLinkEncryptionModeRequestBase other) {
			if (other == null) return false;
			if (!TargetLink.Equals(other.TargetLink)) return false;
			return true;
		}
		#endregion Equals

		#region Pack/Unpack
		/// <summary>
		/// Pack as raw bytes
		/// </summary>
		/// <param name="writer">BinaryWriter to pack raw bytes into</param>
		public override void Pack(BinaryWriter writer) {
			// The target link's MAC is the whole of the payload.
			TargetLink.Pack(writer);
		}

		/// <summary>
		/// Unpack from raw bytes
		/// </summary>
		/// <param name="reader">BinaryReader to extract raw bytes from</param>
		/// <exception cref="MessageUnpackException">Failed to unpack raw bytes into this</exception>
		public override void Unpack(BinaryReader reader) {
			// Any failure, including the end of the stream, is rethrown as
			// MessageUnpackException("TargetLink").
			try { TargetLink.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("TargetLink"); }
		}
		#endregion Pack/Unpack

		#region GetByteLength
		/// <summary>
		/// Get the length in bytes
		/// </summary>
		/// <returns>Length in bytes</returns>
		public virtual int GetByteLength() {
			int byteLength = 0;
			// The MAC address takes 6 bytes, which must agree with what MacAddress.Pack writes.
			byteLength += 6;
			return byteLength;
		}
		#endregion GetByteLength
	}
}
