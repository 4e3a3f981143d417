using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Contains messages used to manage Multicast Vlans on a ONU
	/// </summary>
	public sealed class DeleteTelbezoMulticastVlanResponse : PackableBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<DeleteTelbezoMulticastVlanResponse>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the DeleteTelbezoMulticastVlanResponse class.
		/// </summary>
		public DeleteTelbezoMulticastVlanResponse()
		{
			targetPort = new TelbezoOnuPortLabel();
		}
		#endregion


		#region Fields

		/// <summary>
		/// Target ONU port
		/// </summary>
		private TelbezoOnuPortLabel targetPort;


		/// <summary>
		/// Gets or sets the value of the TargetPort field.
		/// </summary>
		public TelbezoOnuPortLabel TargetPort
		{
			get { return targetPort; }
			set
			{
				if (value == null) { throw new ArgumentNullException(); }
				targetPort = value;
			}
		}

		UInt16 IMessagePart.MessageID { get { return 0x0116; } }


		#endregion


		#region IEquatable<DeleteTelbezoMulticastVlanResponse> Members

		/// <summary>
		/// Determines if this message is equal to another.
		/// </summary>
		public bool Equals(DeleteTelbezoMulticastVlanResponse other)
		{
			if (other == null) { return false; }
			// The response has no tag list, so only the port decides equality.
			return TargetPort.Equals(other.TargetPort);
		}

		#endregion


		#region PackableBase members

		/// <summary>
		/// Serializes the message contents to the binary writer.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			// Only the port is on the wire for the delete response.
			TargetPort.Pack(writer);
		}

		/// <summary>
		/// Deserializes the message contents from the binary reader.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			// Reads only the port; any bytes after it are left unread.
			TargetPort.Unpack(reader);
		}

		/// <summary>
		/// Gets the number of bytes required to serialize the contents of this message.
		/// </summary>
		public int GetByteLength()
		{
			int length = 0;
			length += TargetPort.GetByteLength();
			return length;
		}

		/// <summary>
		/// Gets a deep copy of this message.
		/// </summary>
		public new DeleteTelbezoMulticastVlanResponse Clone()
		{
			DeleteTelbezoMulticastVlanResponse clone = new DeleteTelbezoMulticastVlanResponse();
			clone.TargetPort = TargetPort.Clone();
			return clone;
		}

		object ICloneable.Clone() { return Clone(); }

		#endregion

		#region Utility methods

		/// <summary>
		/// Creates a new request message based on this message.
		/// </summary>
		/// <returns>A request message based on this message.</returns>
		public GetTelbezoMulticastVlanRequest ToGetRequest()
		{
			GetTelbezoMulticastVlanRequest created = new GetTelbezoMulticastVlanRequest();
			created.TargetPort = TargetPort.Clone();
			return created;
		}

		/// <summary>
		/// Creates a new response message based on this message.
		/// </summary>
		/// <returns>A response message based on this messsage.</returns>
		public AddTelbezoMulticastVlanResponse ToAddResponse()
		{
			// Only the port is copied, since neither response type holds tags.
			AddTelbezoMulticastVlanResponse created = new AddTelbezoMulticastVlanResponse();
			created.TargetPort = TargetPort.Clone();
			return created;
		}
		#endregion

	}
}
