using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Reply to message 444. It carries only the ONU address, which the request checks against the
	/// ONU it sent.
	/// </summary>
	public sealed class AddOnuIgmpGroupsWithVidResponse : PackableBase, IMessageResponse, IEquatable<AddOnuIgmpGroupsWithVidResponse>
	{
		private Utilities.MacAddress onu;

		/// <summary>
		/// Create a new instance.
		/// </summary>
		public AddOnuIgmpGroupsWithVidResponse()
		{
			onu = new Utilities.MacAddress();
		}

		/// <summary>
		/// ONU to modify
		/// This is required when using this feature
		/// This specific ONU will be modified (including vport and Pon port)
		/// </summary>
		public Utilities.MacAddress Onu
		{
			get
			{
				return onu;
			}
			set
			{
				// Null is refused, so Pack, Equals and Clone can always dereference Onu.
				if (value == null)
					throw new ArgumentNullException();

				onu = value;
			}
		}

		#region IMessagePart Methods
		/// <summary>
		/// Gets the message ID value to send with this request.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			// Uses the same ID as the request, so the reply is matched to it by message ID.
			get { return 444; }
		}
		#endregion IMessagePart Methods

		#region IEquatable<AddOnuIgmpGroupsWithVidResponse> Members
		/// <summary>
		/// Compare this object to the provided object.
		/// </summary>
		/// <returns>True if the objects are equal.</returns>
		public bool Equals(AddOnuIgmpGroupsWithVidResponse other)
		{
			if (other == null)
				return false;

			return Onu.Equals(other.Onu);
		}
		#endregion IEquatable<AddOnuIgmpGroupsWithVidResponse> Members

		#region BytePackable
		/// <summary>
		/// Pack this structure using Little Endian.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			// The whole frame is the 6-byte ONU address, matching GetByteLength.
			Onu.Pack(writer);
		}

		/// <summary>
		/// Unpack this structure from the byte array in Little Endian.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			Onu.Unpack(reader);
		}

		/// <summary>
		/// Gets the length in bytes of the byte array representing this structure
		/// </summary>
		/// <returns>the length of the structure</returns>
		public int GetByteLength()
		{
			int length = 0;
			length += 6;							// Onu
			return length;
		}
		#endregion BytePackable

		/// <summary>
		/// Create a deep copy of the object.
		/// </summary>
		/// <returns>The copy.</returns>
		public AddOnuIgmpGroupsWithVidResponse Clone()
		{
			AddOnuIgmpGroupsWithVidResponse copy = new AddOnuIgmpGroupsWithVidResponse();
			copy.Onu = Onu.Clone();
			return copy;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Create a new DeleteOnuIgmpGroupWithVidResponse from the fields of this object.
		/// </summary>
		/// <returns>The new object.</returns>
		public DeleteOnuIgmpGroupWithVidResponse ToDeleteResponse()
		{
			// The ONU is cloned so that the new message does not share its address object with
			// this one.
			DeleteOnuIgmpGroupWithVidResponse result = new DeleteOnuIgmpGroupWithVidResponse();
			result.Onu = Onu.Clone();
			return result;
		}
		/// <summary>
		/// Create a new GetOnuIgmpGroupWithVidRequest from the fields of this object.
		/// </summary>
		/// <returns>The new object.</returns>
		public GetOnuIgmpGroupWithVidRequest ToGetRequest()
		{
			GetOnuIgmpGroupWithVidRequest result = new GetOnuIgmpGroupWithVidRequest();
			result.Onu = Onu.Clone();
			return result;
		}
	}
}
