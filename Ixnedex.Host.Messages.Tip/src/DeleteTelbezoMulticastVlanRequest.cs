using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Contains messages used to manage Multicast Vlans on a ONU
	/// </summary>
	public sealed class DeleteTelbezoMulticastVlanRequest : PackableBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<DeleteTelbezoMulticastVlanRequest>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the DeleteTelbezoMulticastVlanRequest class.
		/// </summary>
		public DeleteTelbezoMulticastVlanRequest()
		{
			targetPort = new TelbezoOnuPortLabel();
			vlanTags = new BoundedList<VlanTag>();
		}

		/// <summary>
		/// Initializes a new instance of the DeleteTelbezoMulticastVlanRequest class,
		/// setting the specified field values.
		/// </summary>
		/// <param name="targetPort">The targetPort to create this message with.</param>
		/// <param name="vlanTags">The vlanTags to create this message with.</param>
		public DeleteTelbezoMulticastVlanRequest(TelbezoOnuPortLabel targetPort, IEnumerable<VlanTag> vlanTags) : this()
		{
			// The property setter rejects a null port; AddRange appends to the empty list the
			// constructor created, keeping its bounds.
			TargetPort = targetPort;
			VlanTags.AddRange(vlanTags);
		}
		#endregion


		#region Fields

		/// <summary>
		/// Target ONU port
		/// </summary>
		private TelbezoOnuPortLabel targetPort;

		/// <summary>
		/// Multicast VLAN tags
		/// </summary>
		private BoundedList<VlanTag> vlanTags;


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

		/// <summary>
		/// Gets or sets the value of the VlanTags field.
		/// </summary>
		public BoundedList<VlanTag> VlanTags
		{
			get { return vlanTags; }
			set
			{
				if (value == null) { throw new ArgumentNullException(); }
				// A replacement list must have the same MinimumEntries and MaximumEntries as the
				// current one, so bounds set at construction cannot be changed by assignment.
				if (value.MinimumEntries != vlanTags.MinimumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
				if (value.MaximumEntries != vlanTags.MaximumEntries) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
				vlanTags = value;
			}
		}

		UInt16 IMessagePart.MessageID { get { return 0x0116; } }


		#endregion

		#region Methods

		/// <summary>
		/// Sends this message to the connected OLT and handles the response.
		/// </summary>
		/// <param name="olt">The connection to send this message via.</param>
		/// <returns>A SendResult representing the status of the response.</returns>
		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			// The empty response instance is what the connection fills when the reply arrives;
			// SendResult then checks its port.
			return new SendResult(olt.Send(this, new DeleteTelbezoMulticastVlanResponse()));
		}

		/// <summary>
		/// Sends this message to the connected OLT and handles the response.
		/// </summary>
		/// <param name="olt">The connection to send this message via.</param>
		/// <param name="timeout">Timeout before aborting</param>
		/// <returns>A SendResult representing the status of the response.</returns>
		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new DeleteTelbezoMulticastVlanResponse(), timeout));
		}

		/// <summary>
		/// Sends this message to the connected OLT and handles the response.
		/// </summary>
		/// <param name="olt">The connection to send this message via.</param>
		/// <param name="timeoutMs">Timeout in milliseconds before aborting</param>
		/// <returns>A SendResult representing the status of the response.</returns>
		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new DeleteTelbezoMulticastVlanResponse(), timeoutMs));
		}

		#endregion


		#region IEquatable<DeleteTelbezoMulticastVlanRequest> Members

		/// <summary>
		/// Determines if this message is equal to another.
		/// </summary>
		public bool Equals(DeleteTelbezoMulticastVlanRequest other)
		{
			if (other == null) { return false; }
			// Equality ignores list bounds and compares only port and tag entries; a null other is
			// never equal.
			return TargetPort.Equals(other.TargetPort)
				&& VlanTags.EntriesEqual(other.VlanTags);
		}

		#endregion


		#region PackableBase members

		/// <summary>
		/// Serializes the message contents to the binary writer.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			TargetPort.Pack(writer);
			// Tags are written with no count prefix, so the reader has to infer their number from
			// the stream length.
			foreach (var item in VlanTags) { item.Pack(writer); }
		}

		/// <summary>
		/// Deserializes the message contents from the binary reader.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			// Every remaining byte after the port is read as tags until the end of the stream, so
			// the stream must hold only this message.
			TargetPort.Unpack(reader);
			VlanTags.Clear();
			while (reader.BaseStream.Position < reader.BaseStream.Length)
			{
				VlanTag item = new VlanTag();
				item.Unpack(reader);
				VlanTags.Add(item);
			}
		}

		/// <summary>
		/// Gets the number of bytes required to serialize the contents of this message.
		/// </summary>
		public int GetByteLength()
		{
			int length = 0;
			length += TargetPort.GetByteLength();
			// Each tag is counted as 2 bytes; for example a 4-byte port and 3 tags give 4 + 6 =
			// 10.
			length += 2 * VlanTags.Count;
			return length;
		}

		/// <summary>
		/// Gets a deep copy of this message.
		/// </summary>
		public new DeleteTelbezoMulticastVlanRequest Clone()
		{
			DeleteTelbezoMulticastVlanRequest clone = new DeleteTelbezoMulticastVlanRequest();
			clone.TargetPort = TargetPort.Clone();
			// The setter checks bounds against the fresh list, so the clone is accepted only if
			// its bounds equal a default list's.
			clone.VlanTags = VlanTags.Clone();
			return clone;
		}

		object ICloneable.Clone() { return Clone(); }

		#endregion

		#region Utility methods

		/// <summary>
		/// Creates a new response message based on this message.
		/// </summary>
		/// <returns>A response message based on this messsage.</returns>
		public GetTelbezoMulticastVlanResponse ToGetResponse()
		{
			GetTelbezoMulticastVlanResponse created = new GetTelbezoMulticastVlanResponse();
			created.TargetPort = TargetPort.Clone();
			created.VlanTags = VlanTags.Clone();
			return created;
		}

		/// <summary>
		/// Creates a new request message based on this message.
		/// </summary>
		/// <returns>A request message based on this messsage.</returns>
		public AddTelbezoMulticastVlanRequest ToAddRequest()
		{
			AddTelbezoMulticastVlanRequest created = new AddTelbezoMulticastVlanRequest();
			created.TargetPort = TargetPort.Clone();
			created.VlanTags = VlanTags.Clone();
			return created;
		}

		#endregion

		/// <summary>
		/// Represents the result of sending an OLT message.
		/// </summary>
		public sealed class SendResult : OltCommunicationLib.SendMessageResponse
		{
			internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
			{
				// Only successful sends are checked; a response for a different port throws
				// IDFieldMismatchException rather than returning.
				if (IsSuccess && !Request.TargetPort.Equals(Response.TargetPort)) { throw new IDFieldMismatchException($"ID field mismatch! TargetPort value was {Request.TargetPort}, is now {Response.TargetPort}"); }
			}

			/// <summary>
			/// Gets the request message.
			/// </summary>
			public new DeleteTelbezoMulticastVlanRequest Request
			{
				get { return (DeleteTelbezoMulticastVlanRequest)base.Request; }
			}

			/// <summary>
			/// Gets the response message.
			/// </summary>
			public new DeleteTelbezoMulticastVlanResponse Response
			{
				get { return (DeleteTelbezoMulticastVlanResponse)base.Response; }
			}
		} // class SendResult
	}
}
