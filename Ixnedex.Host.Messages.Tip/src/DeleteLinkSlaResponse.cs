using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip {
	/// <summary>
	/// Deletes a link and its associated SLA parameters
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	public sealed class DeleteLinkSlaResponse : PackableBase, IMessageResponse, IEquatable<DeleteLinkSlaResponse> {

		/// <summary>
		/// Target is the only field; the constructor and the setter keep it non-null.
		/// </summary>
		private MacAddress target;
		/// <summary>
		/// Constructs a DeleteLinkSlaResponse with all values zeroed
		/// </summary>
		public DeleteLinkSlaResponse() {
			target = new MacAddress();
		}

		/// <summary>
		/// Logical link to delete; must not be null
		/// </summary>
		public MacAddress Target {
			get { return this.target; }
			set {
				if(value == null) {
					throw new ArgumentNullException();
				}
				target = value;
			}
		}


		/// <summary>
		/// The Message ID value
		/// </summary>
		ushort IMessagePart.MessageID { get { return 398; } }

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type
		/// </summary>
		/// <param name="other">An object to compare with this object</param>
		public bool Equals(DeleteLinkSlaResponse other) {
			if(other == null) { return false; }
			// Equality compares Target by value, the same way SendResult checks the echoed link.
			return
				Target.Equals(other.Target);
		}

		/// <summary>
		/// Packs a message into a binary writer object
		/// </summary>
		/// <param name="writer">The writer object to write to</param>
		public override void Pack(BinaryWriter writer) {
			Target.Pack(writer);
		}

		/// <summary>
		/// Unpacks a message from a binary reader object
		/// </summary>
		/// <param name="reader">The reader object to read from</param>
		public override void Unpack(BinaryReader reader) {
			Target.Unpack(reader);
		}

		/// <summary>
		/// The length of the DeleteLinkSlaResponse object in bytes
		/// </summary>
		/// <returns>The byte length of the object</returns>
		public int GetByteLength() {
			int byteLength = 0;
			// Only the 6-byte Target is packed, so the length is fixed.
			byteLength += 6;
			return byteLength;
		}

		/// <summary>
		/// Clones the DeleteLinkSlaResponse object
		/// </summary>
		/// <returns>A clone of the DeleteLinkSlaResponse object</returns>
		public DeleteLinkSlaResponse Clone() {
			DeleteLinkSlaResponse clone = new DeleteLinkSlaResponse();
			clone.Target = this.Target.Clone();
			return clone;
		}

		/// <summary>
		/// Clones the DeleteLinkSlaResponse object
		/// </summary>
		/// <returns>A clone of the DeleteLinkSlaResponse object</returns>
		object ICloneable.Clone() {
			return this.Clone();
		}
	}
}
