using System;
using System.IO;
using System.Linq;
using Utilities;

#pragma warning disable 1591 // warning CS1591: Missing XML comment for publicly visible type or member

namespace Ixnedex.Host.Messages.Tip {
	// Begin build-time generated code section

	#region Message Part Classes

	/// <summary>
	///  The Get Shaper Drop Down Weights request message. This command is sent from the host to the device to retreive the configuration.
	/// </summary>
	public sealed class GetShaperDropDownWeightsRequest : Ixnedex.Host.MessageFramework.PackableBase, Ixnedex.Host.MessageFramework.IMessageRequest, Ixnedex.Host.MessageFramework.IMessagePart, Ixnedex.Host.MessageFramework.IBytePackable, Utilities.IPackable, Ixnedex.Host.MessageFramework.IHasByteLength, System.ICloneable, System.IEquatable<GetShaperDropDownWeightsRequest> {
		#region Fields

		private Ixnedex.Host.Messages.Tip.Structures.PortLabel port;
		#endregion // Fields

		public GetShaperDropDownWeightsRequest() {
			this.port = new Ixnedex.Host.Messages.Tip.Structures.PortLabel();
		}

		/// <summary>
		///  Creates a new instance of GetShaperDropDownWeightsRequest with the specified members.
		/// </summary>
		public GetShaperDropDownWeightsRequest(Ixnedex.Host.Messages.Tip.Structures.PortLabel port)
			: this() {
			this.Port = port;
		}

		#region Properties

		/// <summary>
		///  Gets or sets the port label to be queried. The PortLabel.Port field must be a valid, connected OLT port.
		///  Valid labels are represented by ranges of hex bytes.
		///  
		///  PortLabel.PortType             Port Range for OLT                 Port Range for LSA
		///            0x01:        Virtual ports 0x00 - 0x3F               Virtual ports 0x00 to 0xBF
		///            0x02:        EPON ports    0x00 - 0x07               EPON ports    0x00 to 0x0F
		///            0x03:        RPON ports    0x00 - 0x07               RPON ports    0x00 to 0x0F
		///            0x04:        GPON ports    0x00 - 0x07               GPON ports    0x00 to 0x07
		///            0x05:        MNGIP ports   0x00 - 0x01               MNGIP ports   0x00 to 0x01
		///  
		///  When PortType has a value of 0x04 (GPON port),PortLabel.SubPort has the following definitions:
		///  
		///      SubType      Range          Description
		///      0x01        0x01 to 0x80    T-CONT identifiers for an upstream direction
		/// </summary>
		/// <exception cref="System.ArgumentNullException">
		///  Value being set is null.
		/// </exception>
		public Ixnedex.Host.Messages.Tip.Structures.PortLabel Port {
			get {
				return this.port;
			}
			set {
				// Rejecting null keeps Pack, Unpack, GetByteLength and Clone from hitting a null
				// port.
				if ((object)value == null) throw new System.ArgumentNullException();
				this.port = value;
			}
		}

		// Hide from IntelliSense
		ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID {
			// Message 350 is shared by the request and the reply. This is the identifier the
			// framework uses to pair them.
			get {
				return 350;
			}
		}
		#endregion // Properties

		#region Sending


		/// <summary>
		///  Sends this Get Shaper Drop Down Weights request to the specified OLT and blocks until a reply is received or the default timeout expires.
		/// </summary>
		/// <returns>
		///  A <see cref="GetShaperDropDownWeightsRequest.SendResult" /> with the reply from the OLT. Several fields are accessible via this return value. Please see <see cref="OltCommunicationLib.SendMessageResponse" /> for more details.
		/// </returns>
		public GetShaperDropDownWeightsRequest.SendResult Send(OltCommunicationLib.OltCommunication olt) {
			// A fresh reply object is passed in each time, so separate sends never share a reply
			// instance.
			return new GetShaperDropDownWeightsRequest.SendResult(olt.Send(this, new GetShaperDropDownWeightsResponse()));
		}
		/// <summary>
		///  Sends this Get Shaper Drop Down Weights request to the specified OLT and blocks until a reply is received or the specified timeout expires.
		/// </summary>
		/// <returns>
		///  A <see cref="GetShaperDropDownWeightsRequest.SendResult" /> with the reply from the OLT. Several fields are accessible via this return value. Please see <see cref="OltCommunicationLib.SendMessageResponse" /> for more details.
		/// </returns>
		public GetShaperDropDownWeightsRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout) {
			return new GetShaperDropDownWeightsRequest.SendResult(olt.Send(this, new GetShaperDropDownWeightsResponse(), timeout));
		}
		/// <summary>
		///  Sends this Get Shaper Drop Down Weights request to the specified OLT and blocks until a reply is received or the specified timeout expires.
		/// </summary>
		/// <returns>
		///  A <see cref="GetShaperDropDownWeightsRequest.SendResult" /> with the reply from the OLT. Several fields are accessible via this return value. Please see <see cref="OltCommunicationLib.SendMessageResponse" /> for more details.
		/// </returns>
		public GetShaperDropDownWeightsRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs) {
			return new GetShaperDropDownWeightsRequest.SendResult(olt.Send(this, new GetShaperDropDownWeightsResponse(), timeoutMs));
		}

		#endregion // Sending

		#region Result

		/// <summary>
		/// Wraps the generic send result so callers get typed Request and Response properties.
		/// </summary>
		public sealed class SendResult : OltCommunicationLib.SendMessageResponse {
			internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result) {
				// Check IDs match in request and response
				if (this.IsSuccess && !this.Request.Port.Equals(this.Response.Port))
					throw new Ixnedex.Host.MessageFramework.IDFieldMismatchException(String.Format("ID field mismatch! Port value was {0}, is now {1}", this.Request.Port, this.Response.Port));
			}

			/// <summary>
			/// This cast holds because every Send overload passes this request instance.
			/// </summary>
			public new GetShaperDropDownWeightsRequest Request {
				get {
					return (GetShaperDropDownWeightsRequest)base.Request;
				}
			}
			/// <summary>
			/// This cast holds because every Send overload passes a new
			/// GetShaperDropDownWeightsResponse for the reply to be unpacked into.
			/// </summary>
			public new GetShaperDropDownWeightsResponse Response {
				get {
					return (GetShaperDropDownWeightsResponse)base.Response;
				}
			}
		}
		#endregion // Result

		#region Equals

		/// <summary>
		///  Compares this Get Shaper Drop Down Weights request to another. Two messages are equivalent if they have the same values for all members.
		/// </summary>
		public bool Equals(GetShaperDropDownWeightsRequest other) {
			if ((object)other == null) return false;
			// Port is the request's only member, so equality here is port equality alone.
			return Port.Equals(other.Port);
		}
		#endregion

		#region Pack/Unpack/Length

		public override void Pack(BinaryWriter writer) {
			Port.Pack(writer);
		}

		public override void Unpack(BinaryReader reader) {
			Port.Unpack(reader);
		}

		public int GetByteLength() {
			int size = 0;
			size += Port.GetByteLength();
			return size;
		}
		#endregion // Pack/Unpack/Length

		#region Clone

		/// <summary>
		///  Returns a new instance of Get Shaper Drop Down Weights request that is a deep copy of this instance.
		/// </summary>
		public GetShaperDropDownWeightsRequest Clone() {
			GetShaperDropDownWeightsRequest retval = new GetShaperDropDownWeightsRequest();
			// Cloning the port keeps the copy independent, so changing one message's port never
			// alters the other.
			retval.Port = Port.Clone();
			return retval;
		}

		object System.ICloneable.Clone() {
			return Clone();
		}
		#endregion // Clone

		#region Response Generation
		/// <summary>
		/// Builds a set reply for the same port. Only the ID field carries over; the reply has no
		/// weights to copy.
		/// </summary>
		public SetShaperDropDownWeightsResponse ToSetResponse() {
			SetShaperDropDownWeightsResponse retval = new SetShaperDropDownWeightsResponse();
			retval.Port = Port.Clone();
			return retval;
		}
		#endregion // ToSetResponse
	}

	/// <summary>
	///  The Get Shaper Drop Down Weights response message. This command is sent from the device to the host in response to a Get Shaper Drop Down Weights request.
	/// </summary>
	public sealed class GetShaperDropDownWeightsResponse : Ixnedex.Host.MessageFramework.PackableBase, Ixnedex.Host.MessageFramework.IMessageResponse, Ixnedex.Host.MessageFramework.IMessagePart, Ixnedex.Host.MessageFramework.IBytePackable, Utilities.IPackable, Ixnedex.Host.MessageFramework.IHasByteLength, System.ICloneable, System.IEquatable<GetShaperDropDownWeightsResponse> {
		#region Fields

		private Ixnedex.Host.Messages.Tip.Structures.PortLabel port;
		private Ixnedex.Host.MessageFramework.BoundedList<ushort> weights;
		#endregion // Fields

		public GetShaperDropDownWeightsResponse() {
			this.port = new Ixnedex.Host.Messages.Tip.Structures.PortLabel();
			// Minimum and maximum are both 7, so the list always holds exactly seven weights. The
			// Weights setter keeps those bounds fixed.
			this.weights = new Ixnedex.Host.MessageFramework.BoundedList<ushort>(7, 7);
		}

		#region Properties

		/// <summary>
		///  Gets or sets the port label queried.
		/// </summary>
		/// <exception cref="System.ArgumentNullException">
		///  Value being set is null.
		/// </exception>
		public Ixnedex.Host.Messages.Tip.Structures.PortLabel Port {
			get {
				return this.port;
			}
			set {
				if ((object)value == null) throw new System.ArgumentNullException();
				this.port = value;
			}
		}

		/// <summary>
		///  Gets or sets the shaper drop down weights for each queue.
		/// </summary>
		/// <exception cref="System.ArgumentNullException">
		///  Value being set is null.
		/// </exception>
		/// <exception cref="System.ArgumentException">
		///  Value has MinimumEntries/MaximumEntries different from those specified in the message format.
		/// </exception>
		public Ixnedex.Host.MessageFramework.BoundedList<ushort> Weights {
			get {
				return this.weights;
			}
			set {
				if ((object)value == null) throw new System.ArgumentNullException();
				// Only the bounds are compared, not the entries. A replacement list must also be
				// bounded to exactly 7..7, or Pack and GetByteLength would change the wire size.
				if (value.MinimumEntries != this.weights.MinimumEntries || value.MaximumEntries != this.weights.MaximumEntries) throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
				this.weights = value;
			}
		}

		// Hide from IntelliSense
		ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID {
			get {
				return 350;
			}
		}
		#endregion // Properties

		#region Equals

		/// <summary>
		///  Compares this Get Shaper Drop Down Weights response to another. Two messages are equivalent if they have the same values for all members.
		/// </summary>
		public bool Equals(GetShaperDropDownWeightsResponse other) {
			if ((object)other == null) return false;
			// Weights are compared by their entries, so two lists with equal values match even
			// when they are different instances.
			return Port.Equals(other.Port) && Weights.EntriesEqual(other.Weights);
		}
		#endregion

		#region Pack/Unpack/Length

		public override void Pack(BinaryWriter writer) {
			Port.Pack(writer);
			// Writes each weight as 2 bytes in little-endian order (BinaryWriter's format)
			// directly after the port label.
			for (int i = 0; i < Weights.Count; i++) writer.Write(Weights[i]);
		}

		public override void Unpack(BinaryReader reader) {
			Port.Unpack(reader);
			// Overwrites the existing entries in place, so it reads exactly Count values. With 7
			// entries that is 14 bytes after the port label.
			for (int i = 0; i < Weights.Count; i++) Weights[i] = reader.ReadUInt16();
		}

		public int GetByteLength() {
			int size = 0;
			size += Port.GetByteLength();
			// Two bytes per weight. For 7 weights this adds 14 bytes to the port label's own
			// length.
			size += 2 * Weights.Count;
			return size;
		}
		#endregion // Pack/Unpack/Length

		#region Clone

		/// <summary>
		///  Returns a new instance of Get Shaper Drop Down Weights response that is a deep copy of this instance.
		/// </summary>
		public GetShaperDropDownWeightsResponse Clone() {
			GetShaperDropDownWeightsResponse retval = new GetShaperDropDownWeightsResponse();
			retval.Port = Port.Clone();
			// Goes through the Weights setter, so the cloned list must keep the 7..7 bounds or an
			// ArgumentException is thrown.
			retval.Weights = Weights.Clone();
			return retval;
		}

		object System.ICloneable.Clone() {
			return Clone();
		}
		#endregion // Clone

		#region Request Generation
		/// <summary>
		/// Builds a set request that writes back the weights just read. Port and weights are cloned
		/// so the two messages share no state.
		/// </summary>
		public SetShaperDropDownWeightsRequest ToSetRequest() {
			SetShaperDropDownWeightsRequest retval = new SetShaperDropDownWeightsRequest();
			retval.Port = Port.Clone();
			retval.Weights = Weights.Clone();
			return retval;
		}
		#endregion // ToSetRequest
	}
	#endregion  // Message Part Classes
}
