using System;
using System.IO;
using System.ComponentModel;
 
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip {
	/// <summary>
	/// Carries the link MAC, the encryption mode and the key exchange timeout, in that wire order.
	/// </summary>
	public class GetLinkEncryptionModeResponseBase : PackableNotifyBase,
	 IEquatable<GetLinkEncryptionModeResponseBase> {
		private MacAddress targetLink;
		/// <summary>
		/// MAC address of target ONU's or VBO-LLID's queried link
		/// </summary>
		public MacAddress TargetLink {
			get { return targetLink; }
			set {
				if (value == TargetLink) return;
				if (value == null) throw new ArgumentNullException();
				targetLink = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TargetLink"));
			}
		}

		private EncryptMode mode;
		/// <summary>
		/// Link encryption mode
		/// </summary>
		public EncryptMode Mode {
			get { return mode; }
			set {
				if (value == Mode) return;
				mode = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Mode"));
			}
		}

		/// <summary>
		/// Given in seconds, so the largest value it can hold is 65535 s, about 18.2 hours.
		/// </summary>
		private UInt16 keyExchangeTimeout;
		/// <summary>
		/// Time in seconds between key exchanges
		/// </summary>
		public UInt16 KeyExchangeTimeout {
			get { return keyExchangeTimeout; }
			set {
				if (value == KeyExchangeTimeout) return;
				keyExchangeTimeout = value;
				OnPropertyChanged(new PropertyChangedEventArgs("KeyExchangeTimeout"));
			}
		}

		#region Constructors
		/// <summary>
		/// Basic constructor
		/// </summary>
		public GetLinkEncryptionModeResponseBase() : base() {
			targetLink = new MacAddress();
			// The defaults are no encryption and a timeout of 0.
			mode = EncryptMode.None;
			keyExchangeTimeout = 0;
		}

		/// <summary>
		/// Constructor with values for all fields
		/// </summary>
		public GetLinkEncryptionModeResponseBase(MacAddress targetLink, EncryptMode mode, UInt16 keyExchangeTimeout) : this() {
			TargetLink = targetLink;
			Mode = mode;
			KeyExchangeTimeout = keyExchangeTimeout;
		}
		#endregion Constructors

		#region Equals
		/// <summary>
		/// Determine if this is equivalent to another message part
		/// </summary>
		/// <param name="other">Message Part to compare this to</param>
		/// <returns>True if this is equivalent to other</returns>
		public bool Equals(GetLinkEncryptionModeResponseBase other) {
			if (other == null) return false;
			if (!TargetLink.Equals(other.TargetLink)) return false;
			if (!Mode.Equals(other.Mode)) return false;
			if (!KeyExchangeTimeout.Equals(other.KeyExchangeTimeout)) return false;
			return true;
		}
		#endregion Equals

		#region Pack/Unpack
		/// <summary>
		/// Pack as raw bytes
		/// </summary>
		/// <param name="writer">BinaryWriter to pack raw bytes into</param>
		public override void Pack(BinaryWriter writer) {
			TargetLink.Pack(writer);
			// The mode goes on the wire as one byte.
			writer.Write((byte)Mode);
			// The timeout takes two bytes, little-endian.
			writer.Write(KeyExchangeTimeout);
		}

		/// <summary>
		/// Unpack from raw bytes
		/// </summary>
		/// <param name="reader">BinaryReader to extract raw bytes from</param>
		/// <exception cref="MessageUnpackException">Failed to unpack raw bytes into this</exception>
		public override void Unpack(BinaryReader reader) {
			try { TargetLink.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("TargetLink"); }

			// The byte is cast without validation, so an undefined mode value is stored as it was
			// read.
			try { Mode = (EncryptMode)reader.ReadByte(); }
			catch (Exception) { throw new MessageUnpackException("Mode"); }

			try { KeyExchangeTimeout = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("KeyExchangeTimeout"); }
		}
		#endregion Pack/Unpack

		#region GetByteLength
		/// <summary>
		/// Get the length in bytes
		/// </summary>
		/// <returns>Length in bytes</returns>
		public virtual int GetByteLength() {
			// The total is 6 bytes of MAC, 1 byte of mode and 2 bytes of timeout, 9 bytes in all;
			// it must track Pack.
			int byteLength = 0;
			byteLength += 6;
			byteLength++;
			byteLength += 2;
			return byteLength;
		}
		#endregion GetByteLength
	}
}
