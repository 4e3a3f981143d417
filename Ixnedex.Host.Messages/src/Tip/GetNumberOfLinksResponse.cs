using System;
using System.IO;

using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip {
	/// <summary>
	/// Get reply; Port and MaxLinks are inherited from the base, and this class adds the message ID
	/// and the conversions.
	/// </summary>
	public class GetNumberOfLinksResponse : GetNumberOfLinksResponseBase, IMessageResponse, ICloneable, IEquatable<GetNumberOfLinksResponse> {
		/// <summary>
		/// Constructor
		/// </summary>
		public GetNumberOfLinksResponse() : base() { }

		#region IMessagePart
		/// <summary>
		/// This must match the request's ID, 368, so the reply is paired with the right request.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 368; } }
		#endregion

		#region Equals
		/// <summary>
		/// Determine if this is equivalent to another message part
		/// </summary>
		/// <param name="other">Message Part to compare this to</param>
		/// <returns>True if this is equivalent to other</returns>
		public bool Equals(GetNumberOfLinksResponse other) {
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
		public GetNumberOfLinksResponse Clone() {
			GetNumberOfLinksResponse _clone = new GetNumberOfLinksResponse();
			// MaxLinks is a value type and is copied as is; only the port needs a clone.
			_clone.Port = Port.Clone();
			_clone.MaxLinks = MaxLinks;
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
		public SetNumberOfLinksRequest ToSetRequest() {
			// Makes a set request that writes back the values just read, which is handy for
			// editing and resending them.
			SetNumberOfLinksRequest _clone = new SetNumberOfLinksRequest();
			_clone.Port = Port.Clone();
			_clone.MaxLinks = MaxLinks;
			return _clone;
		}
		#endregion ToSetRequest
	}
}
