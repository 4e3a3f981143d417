using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip {
	/// <summary>
	/// Creates or re-writes a link to manage SLA parameters
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	public sealed class SetLinkSlaResponse : PackableBase, IMessageResponse, IEquatable<SetLinkSlaResponse> {

		/// <summary>
		/// Target is the only payload; the constructor and the setter keep it non-null.
		/// </summary>
		private MacAddress target;
		/// <summary>
		/// Constructs a SetLinkSlaResponse with all values zeroed
		/// </summary>
		public SetLinkSlaResponse() {
			target = new MacAddress();
		}

		/// <summary>
		/// Logical link to manage; must not be null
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
		ushort IMessagePart.MessageID { get { return 397; } }

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type
		/// </summary>
		/// <param name="other">An object to compare with this object</param>
		public bool Equals(SetLinkSlaResponse other) {
			if(other == null) { return false; }
			return
				Target.Equals(other.Target);
		}

		/// <summary>
		/// Packs a message into a binary writer object
		/// </summary>
		/// <param name="writer">The writer object to write to</param>
		public override void Pack(BinaryWriter writer) {
			// The body is only the 6-byte Target, which GetByteLength must keep matching.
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
		/// The length of the SetLinkSlaResponse object in bytes
		/// </summary>
		/// <returns>The byte length of the object</returns>
		public int GetByteLength() {
			int byteLength = 0;
			byteLength += 6;
			return byteLength;
		}

		/// <summary>
		/// Clones the SetLinkSlaResponse object
		/// </summary>
		/// <returns>A clone of the SetLinkSlaResponse object</returns>
		public SetLinkSlaResponse Clone() {
			SetLinkSlaResponse clone = new SetLinkSlaResponse();
			clone.Target = this.Target.Clone();
			return clone;
		}

		/// <summary>
		/// Clones the SetLinkSlaResponse object
		/// </summary>
		/// <returns>A clone of the SetLinkSlaResponse object</returns>
		object ICloneable.Clone() {
			return this.Clone();
		}

		/// <summary>
		/// Converts this SetLinkSlaResponse to the corresponding GetLinkSlaRequest
		/// </summary>
		/// <returns>A request with the same parameters</returns>
		public GetLinkSlaRequest ToGetRequest() {
			// A write acknowledgement turns into a read of the same link, so the values just
			// written can be read back.
			GetLinkSlaRequest converted = new GetLinkSlaRequest();
			converted.Target = this.Target.Clone();
			return converted;
		}
	}
}
