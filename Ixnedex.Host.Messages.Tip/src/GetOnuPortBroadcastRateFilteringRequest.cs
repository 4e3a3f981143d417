/*
 * Request for message 573 that names one UNI port by a PortLabel and is sent to get that port's
 * broadcast rate filtering. Each Send overload creates an empty
 * GetOnuPortBroadcastRateFilteringResponse, hands both messages to OltCommunication.Send, and
 * wraps the result in SendResult. On success SendResult checks that the reply echoes the same port
 * and otherwise throws. The payload is only the packed port label, and ToSetResponse builds the
 * set reply that carries a clone of that port.
 */
using System;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class GetOnuPortBroadcastRateFilteringRequest : PackableBase, IMessageRequest, IEquatable<GetOnuPortBroadcastRateFilteringRequest>
	{
		#region Properties

		private PortLabel uniPort;
		public PortLabel UniPort
		{
			get { return uniPort; }
			// Rejecting null keeps UniPort non-null, which Pack, Equals, Clone and SendResult
			// depend on; the default constructor seeds it with a new PortLabel.
			set { if (((Object)value) == null) throw new ArgumentNullException(); uniPort = value; }
		}



		UInt16 IMessagePart.MessageID { get { return 573; } }
		#endregion

		#region Constructors

		public GetOnuPortBroadcastRateFilteringRequest()
		{
			uniPort = new PortLabel();
		}

		/// <summary>
		/// Runs this() first and then assigns through the setter, so a null port throws
		/// ArgumentNullException.
		/// </summary>
		public GetOnuPortBroadcastRateFilteringRequest(PortLabel uniPort)
			: this()
		{
			UniPort = uniPort;
		}
		#endregion

		#region Send

		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// The check runs only on success, inside the constructor, so a reply for a
				// different port makes Send throw IDFieldMismatchException instead of returning a
				// result.
				if (IsSuccess)
					if (!Request.UniPort.Equals(Response.UniPort))
						throw new IDFieldMismatchException(String.Format("ID field mismatch! UniPort value was {0}, is now {1}",
							Request.UniPort,
							Response.UniPort));
			}

			/// <summary>
			/// Hides the base properties with typed casts, so callers get the concrete request and
			/// response without casting.
			/// </summary>
			public new GetOnuPortBroadcastRateFilteringRequest Request { get { return (GetOnuPortBroadcastRateFilteringRequest)base.Request; } }
			public new GetOnuPortBroadcastRateFilteringResponse Response { get { return (GetOnuPortBroadcastRateFilteringResponse)base.Response; } }
		}

		/// <summary>
		/// The three overloads differ only in how a timeout, if any, is passed on to
		/// OltCommunication.Send.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			var response = new GetOnuPortBroadcastRateFilteringResponse();
			var ret = olt.Send(this, response);
			return new SendResult(ret);
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var response = new GetOnuPortBroadcastRateFilteringResponse();
			var ret = olt.Send(this, response, timeout);
			return new SendResult(ret);
		}

		public SendResult Send(OltCommunication olt, Int32 timeoutMs)
		{
			var response = new GetOnuPortBroadcastRateFilteringResponse();
			var ret = olt.Send(this, response, timeoutMs);
			return new SendResult(ret);
		}

		#endregion

		#region IEquatable

		/// <summary>
		/// Two requests are equal when their ports are equal; a null argument gives false.
		/// </summary>
		public Boolean Equals(GetOnuPortBroadcastRateFilteringRequest other)
		{
			if (((Object)other) == null)	return false;
			return
				UniPort.Equals(other.UniPort);
		}
		#endregion

		#region Packing

		/// <summary>
		/// The wire form is just the port label. Unpack fills the existing PortLabel in place
		/// rather than replacing it.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			UniPort.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			UniPort.Unpack(reader);
		}

		/// <summary>
		/// The length equals the port label's own byte length, since nothing else is packed.
		/// </summary>
		public Int32 GetByteLength()
		{
			Int32 length = 0;

			length += UniPort.GetByteLength();

			return length;
		}
		#endregion

		#region ICloneable

		/// <summary>
		/// Assigns UniPort.Clone() rather than the same reference, so changing the clone's port
		/// object leaves this request's port untouched.
		/// </summary>
		public GetOnuPortBroadcastRateFilteringRequest Clone()
		{
			var clone = new GetOnuPortBroadcastRateFilteringRequest();

			clone.UniPort = UniPort.Clone();

			return clone;
		}

		Object ICloneable.Clone() { return Clone(); }
		#endregion

		#region IConvertible

		/// <summary>
		/// Used by the descriptor's request converter; the set response gets a cloned port and no
		/// other data.
		/// </summary>
		public SetOnuPortBroadcastRateFilteringResponse ToSetResponse()
		{
			var target = new SetOnuPortBroadcastRateFilteringResponse();

			target.UniPort = UniPort.Clone();

			return target;
		}
		#endregion
	}
}
