using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

#pragma warning disable 1591 // disable warnings for xml documentation tags
namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// GetEponLoopTiming Request Message.
	/// </summary>
	public sealed class GetEponLoopTimingRequest : PackableBase, IMessageRequest, IEquatable<GetEponLoopTimingRequest>
	{
#pragma warning restore 1591
		#region GetEponLoopTiming Request Field Allocation
		/// <summary>
		/// The port is the only request field and also the ID field checked against the reply.
		/// </summary>
		private Structures.PortLabel port;
		#endregion GetEponLoopTiming Request Field Allocation

		#region Response Type

		/// <summary>
		/// Type Safe Response Class.
		/// </summary>
		public sealed class SendResult : SendMessageResponse
		{
			/// <summary>
			/// Runs the constructor.
			/// </summary>
			/// <param name="result">The result to process.</param>
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// A successful reply for a different port than the one asked about is refused by
				// throwing, so callers never read another port's timing; a failed send skips the
				// check.
				if(base.IsSuccess && !Request.Port.Equals(Response.Port))
				{
					throw new IDFieldMismatchException(String.Format("ID field mismatch! Port value was {0}, is now {1}",
						Request.Port,
						Response.Port));
				}
			}

			/// <summary>
			/// Gets the converted Request of this operation.
			/// </summary>
			/// <value>The request.</value>
			public new GetEponLoopTimingRequest Request
			{
				// The cast holds because each Send overload passes this request to the base.
				get { return (GetEponLoopTimingRequest)base.Request; }
			}
			/// <summary>
			/// Gets the converted Response.
			/// </summary>
			/// <value>The response.</value>
			public new GetEponLoopTimingResponse Response
			{
				// The cast holds because each Send overload supplies a new
				// GetEponLoopTimingResponse to be filled.
				get { return (GetEponLoopTimingResponse)base.Response; }
			}
		}
		#endregion Response Type

		#region Constructor(s)
		/// <summary>
		/// Creates a new GetEponLoopTiming Request. with all values set to default values.
		/// </summary>
		public GetEponLoopTimingRequest()
		{
			port = new Structures.PortLabel();
		}

		/// <summary>
		/// Creates a new GetEponLoopTiming Request.
		/// </summary>
		/// <param name="port">OLT EPON port to control.</param>
		public GetEponLoopTimingRequest(Structures.PortLabel port) : this()
		{
			// Going through the property means a null port throws ArgumentNullException instead of
			// being stored.
			Port = port;
		}
		#endregion Constructor(s)

		#region GetEponLoopTiming Request Fields

		/// <summary>
		/// OLT EPON port to control.
		/// </summary>
		public Structures.PortLabel Port
		{
			get { return port; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				port = value;
			}
		}
		#endregion GetEponLoopTiming Request Fields

		#region Methods

		/// <summary>
		/// The ID 358 is shared with the response class so the two pair up.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 358; } }

		#region Send methods
		/// <summary>
		/// Sends the GetEponLoopTiming Message.
		/// </summary>
		/// <param name="olt">The olt is the OltCommunication object in which Send method is called.</param>
		/// <returns>A SendResult object.</returns>
		public SendResult Send(OltCommunication olt)
		{
			// A fresh response object is handed over each time so that no earlier reply's values
			// are reused.
			return new SendResult(olt.Send(this, new GetEponLoopTimingResponse()));
		}

		/// <summary>
		/// Sends the GetEponLoopTiming Message.
		/// </summary>
		/// <param name="olt">The olt is the OltCommunication object in which Send method is called.</param>
		/// <param name="timeout">The timeout.</param>
		/// <returns>A SendResult object.</returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetEponLoopTimingResponse(), timeout));
		}

		/// <summary>
		/// Sends the GetEponLoopTiming Message.
		/// </summary>
		/// <param name="olt">The olt is the OltCommunication object in which Send method is called.</param>
		/// <param name="timeoutMs">The timeout in ms.</param>
		/// <returns>A SendResult object.</returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetEponLoopTimingResponse(), timeoutMs));
		}
		#endregion // Send methods

		#region IEquatable implementations
		/// <summary>
		/// Checks Equality.
		/// </summary>
		/// <param name="other">The other.</param>
		/// <returns>True, if Equal.</returns>
		public bool Equals(GetEponLoopTimingRequest other)
		{
			if(other == null)
				return false;
			if(!Port.Equals(other.Port))
				return false;
			return true;
		}

		#endregion IEquatable implementations

		#region IPackable Methods
		/// <summary>
		/// Packs to the specified writer.
		/// </summary>
		/// <param name="writer">The writer.</param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			Port.Pack(writer);
		}
        /// <summary>
        /// Unpacks the specified reader.
        /// </summary>
        /// <param name="reader">The reader.</param>
        public override void Unpack(System.IO.BinaryReader reader)
		{
			Port.Unpack(reader);
		}
		#endregion IPackable Methods

		#region IHasByteLength Methods

		/// <summary>
		/// Gets the length in bytes.
		/// </summary>
		/// <returns></returns>
		public int GetByteLength()
		{
			int result = 0;
			result += Port.GetByteLength();
			return result;
		}
		#endregion IHasByteLength Methods

		#region IClonable<T> Methods
		/// <summary>
		/// Returns a copy of this Instance.
		/// </summary>
		/// <returns>
		/// A copy of GetEponLoopTiming Request.
		/// </returns>
		public GetEponLoopTimingRequest Clone()
		{
			GetEponLoopTimingRequest result = new GetEponLoopTimingRequest();
			result.Port = Port.Clone();
			return result;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion // IClonable<GetEponLoopTiming Request> Methods

		#region ToMethods

		/// <summary>
		/// Converts a GetEponLoopTiming Request to a SetEponLoopTiming Response.
		/// </summary>
		/// <returns>
		/// A SetEponLoopTiming Response.
		/// </returns>
		public SetEponLoopTimingResponse ToSetResponse()
		{
			// Only the port carries over, since this request has no timing values to copy.
			SetEponLoopTimingResponse result = new SetEponLoopTimingResponse();
			result.Port = Port.Clone();
			return result;
		}
		#endregion ToMethods
		#endregion Methods
	}
}
#pragma warning restore 1591 // re-enable warnings for xml documentation tags
#pragma warning disable 1591 // disable warnings for xml documentation tags
namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// GetEponLoopTiming Response Message.
	/// </summary>
	public sealed class GetEponLoopTimingResponse : PackableBase, IMessageResponse, IEquatable<GetEponLoopTimingResponse>
	{
#pragma warning restore 1591
		#region GetEponLoopTiming Response Field Allocation
		/// <summary>
		/// The wire order is port, three unsigned 16-bit delays, then one signed 16-bit offset;
		/// Pack, Unpack and GetByteLength all follow it.
		/// </summary>
		private Structures.PortLabel port;
		private ushort minPropDelay;
		private ushort maxPropDelay;
		private ushort onuDelay;
		/// <summary>
		/// Signed, unlike the three delays, so the offset can be negative; it covers -32768 to
		/// 32767.
		/// </summary>
		private short oltUpDnDelayOffset;

		#endregion GetEponLoopTiming Response Field Allocation

		#region Constructor(s)
		/// <summary>
		/// Creates a new GetEponLoopTiming Response. with all values set to default values.
		/// </summary>
		public GetEponLoopTimingResponse()
		{
			port = new Structures.PortLabel();
			minPropDelay = 0;
			maxPropDelay = 0;
			onuDelay = 0;
			oltUpDnDelayOffset = 0;
		}

		#endregion Constructor(s)

		#region GetEponLoopTiming Response Fields

		/// <summary>
		/// OLT EPON port to control.
		/// </summary>
		public Structures.PortLabel Port
		{
			get { return port; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				port = value;
			}
		}
		/// <summary>
		/// Desired delay.
		/// </summary>
		public ushort MinPropDelay
		{
			get { return minPropDelay; }
			set { minPropDelay = value; }
		}
		/// <summary>
		/// Desired delay.
		/// </summary>
		public ushort MaxPropDelay
		{
			get { return maxPropDelay; }
			set { maxPropDelay = value; }
		}
		/// <summary>
		/// Desired delay.
		/// </summary>
		public ushort OnuDelay
		{
			get { return onuDelay; }
			set { onuDelay = value; }
		}
		/// <summary>
		/// Desired delay.
		/// </summary>
		public short OltUpDnDelayOffset
		{
			get { return oltUpDnDelayOffset; }
			set { oltUpDnDelayOffset = value; }
		}
		#endregion GetEponLoopTiming Response Fields

		#region Methods

		ushort IMessagePart.MessageID { get { return 358; } }
		#region IEquatable implementations
		/// <summary>
		/// Checks Equality.
		/// </summary>
		/// <param name="other">The other.</param>
		/// <returns>True, if Equal.</returns>
		public bool Equals(GetEponLoopTimingResponse other)
		{
			if(other == null)
				return false;
			if(!Port.Equals(other.Port))
				return false;
			if(!MinPropDelay.Equals(other.MinPropDelay))
				return false;
			if(!MaxPropDelay.Equals(other.MaxPropDelay))
				return false;
			if(!OnuDelay.Equals(other.OnuDelay))
				return false;
			if(!OltUpDnDelayOffset.Equals(other.OltUpDnDelayOffset))
				return false;
			return true;
		}

		#endregion IEquatable implementations

		#region IPackable Methods
		/// <summary>
		/// Packs to the specified writer.
		/// </summary>
		/// <param name="writer">The writer.</param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			Port.Pack(writer);
			// BinaryWriter writes each value little-endian in two bytes, matching ReadUInt16 and
			// ReadInt16 in Unpack.
			writer.Write(MinPropDelay);
			writer.Write(MaxPropDelay);
			writer.Write(OnuDelay);
			writer.Write(OltUpDnDelayOffset);
		}
        /// <summary>
        /// Unpacks the specified reader.
        /// </summary>
        /// <param name="reader">The reader.</param>
        public override void Unpack(System.IO.BinaryReader reader)
		{
			Port.Unpack(reader);
			MinPropDelay = reader.ReadUInt16();
			MaxPropDelay = reader.ReadUInt16();
			OnuDelay = reader.ReadUInt16();
			// Read as signed to match the short written by Pack; reading it as unsigned would turn
			// -1 into 65535.
			OltUpDnDelayOffset = reader.ReadInt16();
		}
		#endregion IPackable Methods

		#region IHasByteLength Methods

		/// <summary>
		/// Gets the length in bytes.
		/// </summary>
		/// <returns></returns>
		public int GetByteLength()
		{
			int result = 0;
			result += Port.GetByteLength();
			// Each of the four timing values adds 2 bytes, so the total is the port length plus 8.
			result += 2; // MinPropDelay
			result += 2; // MaxPropDelay
			result += 2; // OnuDelay
			result += 2; // OltUpDnDelayOffset
			return result;
		}
		#endregion IHasByteLength Methods

		#region IClonable<T> Methods
		/// <summary>
		/// Returns a copy of this Instance.
		/// </summary>
		/// <returns>
		/// A copy of GetEponLoopTiming Response.
		/// </returns>
		public GetEponLoopTimingResponse Clone()
		{
			GetEponLoopTimingResponse result = new GetEponLoopTimingResponse();
			// The port is a reference and is cloned; the four numbers are value types and copy on
			// assignment.
			result.Port = Port.Clone();
			result.MinPropDelay = MinPropDelay;
			result.MaxPropDelay = MaxPropDelay;
			result.OnuDelay = OnuDelay;
			result.OltUpDnDelayOffset = OltUpDnDelayOffset;
			return result;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion // IClonable<GetEponLoopTiming Response> Methods

		#region ToMethods

		/// <summary>
		/// Converts a GetEponLoopTiming Response to a SetEponLoopTiming Request.
		/// </summary>
		/// <returns>
		/// A SetEponLoopTiming Request.
		/// </returns>
		public SetEponLoopTimingRequest ToSetRequest()
		{
			SetEponLoopTimingRequest result = new SetEponLoopTimingRequest();
			// Every timing value is carried over, so sending the result writes back exactly what
			// was read for the same port.
			result.Port = Port.Clone();
			result.MinPropDelay = MinPropDelay;
			result.MaxPropDelay = MaxPropDelay;
			result.OnuDelay = OnuDelay;
			result.OltUpDnDelayOffset = OltUpDnDelayOffset;
			return result;
		}
		#endregion ToMethods
		#endregion Methods
	}
}
#pragma warning restore 1591 // re-enable warnings for xml documentation tags
