namespace Ixnedex.Host.Messages.Tip {
	using System;
	using System.IO;
	using Ixnedex.Host.MessageFramework;
	using Utilities;

	/// <summary>
	/// DeleteTelbezoMulticastGroupsNI Response.
	/// </summary>
	public class DeleteTelbezoMulticastGroupsNIResponse : AddTelbezoMulticastGroupsNIResponseBase, IMessageResponse, ICloneable, IEquatable<DeleteTelbezoMulticastGroupsNIResponse> {
		/// <summary>
		/// Default Constructor.
		/// </summary>
		public DeleteTelbezoMulticastGroupsNIResponse()
			{
			}

		/// <summary>
		/// Must stay 325 to match the request and the descriptor.
		/// </summary>
		ushort IMessagePart.MessageID {
			get {
				return 325;
			}
		}

		#region IEquatable<DeleteTelbezoMulticastGroupsNIResponse> Members

		/// <summary>
		/// Tests an object for equality with this DeleteTelbezoMulticastGroupsNIResponse.
		/// </summary>
		public bool Equals(DeleteTelbezoMulticastGroupsNIResponse other) {
			if (other == null) {
				return false;
			}
			return base.Equals(other);
		}

		#endregion

		#region IPackable Members

		/// <summary>
		/// Packs this DeleteTelbezoMulticastGroupsNIResponse into a stream.
		/// </summary>
		/// <param name="writer">The stream to write to.</param>
		public override void Pack(BinaryWriter writer) {
			base.Pack(writer);
		}

		/// <summary>
		/// Unpacks this DeleteTelbezoMulticastGroupsNIResponse from a stream.
		/// </summary>
		/// <param name="reader">A stream to read from.</param>
		public override void Unpack(BinaryReader reader) {
			base.Unpack(reader);
		}

		#endregion

		#region IHasByteLength Members

		/// <summary>
		/// Gets the length of the byte stream length of this DeleteTelbezoMulticastGroupsNIResponse, in bytes.
		/// </summary>
		/// <returns>The byte length of this DeleteTelbezoMulticastGroupsNIResponse.</returns>
		public override int GetByteLength() {
			int lengthInBytes = base.GetByteLength();
			return lengthInBytes;
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// Create a deep clone of this object.
		/// </summary>
		public new DeleteTelbezoMulticastGroupsNIResponse Clone() {
			DeleteTelbezoMulticastGroupsNIResponse clone = new DeleteTelbezoMulticastGroupsNIResponse();
			// The address is cloned so the copy does not share it with this response.
			clone.TargetOnu = this.TargetOnu.Clone();
			return clone;
		}

		object ICloneable.Clone() {
			return this.Clone();
		}

		#endregion
		#region Converters

		/// <summary>
		/// Creates an AddTelbezoMulticastGroupsNIResponse based off the information in this DeleteTelbezoMulticastGroupsNIResponse.
		/// </summary>
		/// <returns>An AddTelbezoMulticastGroupsNIResponse initialized to the values loaded into this DeleteTelbezoMulticastGroupsNIResponse instance.</returns>
		public AddTelbezoMulticastGroupsNIResponse ToAddResponse() {
			AddTelbezoMulticastGroupsNIResponse newMsg = new AddTelbezoMulticastGroupsNIResponse();
			// The add response takes a cloned address, so the two messages stay independent.
			newMsg.TargetOnu = this.TargetOnu.Clone();
			return newMsg;
		}

		#endregion
	}
}
