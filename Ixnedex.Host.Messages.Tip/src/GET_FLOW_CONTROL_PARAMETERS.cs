/*
 * Defines the request/response pair for message 14, which asks for one port's flow-control
 * settings and gets back that port plus a queue size and two watermark values. A caller builds the
 * request with a port and calls one of the Send overloads, which returns a SendResult holding both
 * sides. When the exchange succeeds, the result's constructor compares the echoed port with the
 * one requested. Both classes serialize field by field through BinaryWriter/BinaryReader in a
 * fixed order that GetByteLength must match. Each class can also clone itself and convert into the
 * matching Set message.
 */
using System;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class GetFlowControlParametersRequest : PackableBase, IMessageRequest, IEquatable<GetFlowControlParametersRequest>
	{
		/// <summary>
		/// Never null: the constructor creates a default instance and the Port setter rejects null,
		/// so Pack, Unpack, Equals and Clone use it without checks.
		/// </summary>
		PortLabel port;
		#region Constructors
		
		public GetFlowControlParametersRequest()
		{
			port = new PortLabel();
		}
		/// <summary>
		/// Chains to the parameterless constructor first, so the field is set before the setter
		/// runs; passing null throws ArgumentNullException from the setter.
		/// </summary>
		public GetFlowControlParametersRequest(PortLabel port) : this()
		{
			Port = port;
		}
		#endregion

		public PortLabel Port {
			get {
				return port;
			}
			set {
				if (value == null) {
					throw new ArgumentNullException();
				}
				port = value;
			}
		}		

		#region IMessagePart fields
		/// <summary>
		/// Explicit implementation, so the ID is reached only through IMessagePart; the response
		/// returns the same 14, so both halves name one message.
		/// </summary>
		ushort IMessagePart.MessageID {
			get {
				return 14;
			}
        }
		#endregion

		#region Send Method
		

		/// <summary>
		/// Each overload hands the connection a fresh, empty response object alongside this request
		/// and wraps what comes back; the overloads differ only in how the timeout is given.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetFlowControlParametersResponse()));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetFlowControlParametersResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs) 
		{
			return new SendResult(olt.Send(this, new GetFlowControlParametersResponse(), timeoutMs));
		}

		public sealed class SendResult : SendMessageResponse
		{
			new public GetFlowControlParametersRequest Request {
				get {
					return (GetFlowControlParametersRequest)base.Request;
				}
			}
			
			new public GetFlowControlParametersResponse Response {
				get {
					return (GetFlowControlParametersResponse)base.Response;
				}
			}

			/// <summary>
			/// On a successful exchange the response's port must equal the requested port, or
			/// construction throws IDFieldMismatchException, so a caller never gets a successful
			/// result for another port; failed results skip the check.
			/// </summary>
			internal SendResult(SendMessageResponse result) : base(result)
			{
				if (IsSuccess && !Request.Port.Equals(Response.Port))
					throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
			}
		}
		#endregion
		
		#region System.IEquatable implementation
		
		public bool Equals(GetFlowControlParametersRequest other)
		{
			if (other == null) {
				return false;
			}
			return this.Port.Equals(other.Port);
		}

		#endregion

		#region Packing & Unpacking Methods
		public override void Pack(BinaryWriter writer)
		{
			Port.Pack(writer);
		}
		/// <summary>
		/// Unpacks into the existing PortLabel object rather than replacing it, so the reference
		/// already held by Port now carries the read values.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			Port.Unpack(reader);
		}
		#endregion

		#region Byte Length Methods
		public int GetByteLength()
		{
			int length = 0;
			length += Port.GetByteLength();
			return length;
		}
		#endregion
		
		#region System.ICloneable Implementation
		
		/// <summary>
		/// The port is cloned rather than shared, so editing the copy's port leaves this request
		/// untouched.
		/// </summary>
		public GetFlowControlParametersRequest Clone()
		{
			GetFlowControlParametersRequest returnValue = new GetFlowControlParametersRequest();
			returnValue.Port = this.Port.Clone();
			return returnValue;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
		
		#region Converter To Other Message
		/// <summary>
		/// Only the port carries across, since that is all this request holds.
		/// </summary>
		public SetFlowControlParametersResponse ToSetResponse()
		{
			SetFlowControlParametersResponse returnValue = new SetFlowControlParametersResponse();
			returnValue.Port = this.Port.Clone();
			return returnValue;
		}
		#endregion
	}

	public sealed class GetFlowControlParametersResponse : PackableBase, IMessageResponse, IEquatable<GetFlowControlParametersResponse>
	{
		PortLabel port;
		/// <summary>
		/// The three ushorts stay zero until set or unpacked.
		/// </summary>
		ushort queueSize;
		ushort highWm;
		ushort lowLm;
		#region Constructors
		
		public GetFlowControlParametersResponse()
		{
			port = new PortLabel();
			queueSize = 0;
			highWm = 0;
			lowLm = 0;
		}
		#endregion

		public PortLabel Port {
			get {
				return port;
			}
			set {
				if (value == null) {
					throw new ArgumentNullException();
				}
				port = value;
			}
		}		
		public ushort QueueSize {
			get {
				return queueSize;
			}
			set {
				queueSize = value;
			}
		}		
		public ushort HighWm {
			get {
				return highWm;
			}
			set {
				highWm = value;
			}
		}		
		public ushort LowLm {
			get {
				return lowLm;
			}
			set {
				lowLm = value;
			}
		}		

		#region IMessagePart fields
		ushort IMessagePart.MessageID {
			get {
				return 14;
			}
        }
		#endregion

		#region System.IEquatable implementation
		
		public bool Equals(GetFlowControlParametersResponse other)
		{
			if (other == null) {
				return false;
			}
			// The nested ifs return true only when port, queue size, high and low values all
			// match; the first difference returns false.
			if (this.Port.Equals(other.Port))
			if (this.QueueSize.Equals(other.QueueSize))
			if (this.HighWm.Equals(other.HighWm))
			if (this.LowLm.Equals(other.LowLm))
				return true;
			else
				return false;
			else
				return false;
			else
				return false;
			else
				return false;
		}

		#endregion

		#region Packing & Unpacking Methods
		/// <summary>
		/// Wire order is port, then QueueSize, HighWm, LowLm, each ushort as two bytes; Unpack
		/// reads in exactly this order, so reordering either side breaks round trips.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			Port.Pack(writer);
			writer.Write(this.QueueSize);
			writer.Write(this.HighWm);
			writer.Write(this.LowLm);
		}
		public override void Unpack(BinaryReader reader)
		{
			Port.Unpack(reader);
			QueueSize = reader.ReadUInt16();
			HighWm = reader.ReadUInt16();
			LowLm = reader.ReadUInt16();
		}
		#endregion

		#region Byte Length Methods
		/// <summary>
		/// Port bytes plus two per ushort: a port that packs to 4 bytes gives 4 + 2 + 2 + 2 = 10.
		/// </summary>
		public int GetByteLength()
		{
			int length = 0;
			length += Port.GetByteLength();
			length += 2;
			length += 2;
			length += 2;
			return length;
		}
		#endregion
		
		#region System.ICloneable Implementation
		
		public GetFlowControlParametersResponse Clone()
		{
			GetFlowControlParametersResponse returnValue = new GetFlowControlParametersResponse();
			returnValue.Port = this.Port.Clone();
			returnValue.QueueSize = this.QueueSize;
			returnValue.HighWm = this.HighWm;
			returnValue.LowLm = this.LowLm;
			return returnValue;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

		#region Converter To Other Message
		/// <summary>
		/// Copies every field, with the port cloned, so the received settings can be sent back as a
		/// Set request.
		/// </summary>
		public SetFlowControlParametersRequest ToSetRequest()
		{
			SetFlowControlParametersRequest returnValue = new SetFlowControlParametersRequest();
			returnValue.Port = this.Port.Clone();
			returnValue.QueueSize = this.QueueSize;
			returnValue.HighWm = this.HighWm;
			returnValue.LowLm = this.LowLm;
			return returnValue;
		}
		#endregion
	}
}
