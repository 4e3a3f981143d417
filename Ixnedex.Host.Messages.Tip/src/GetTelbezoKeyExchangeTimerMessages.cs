/*
 * Reads a 16-bit timer value for one link, named by its MAC address, as message 230. The request
 * carries only the 6-byte MAC, and the response carries the MAC followed by a UInt16 timer. Each
 * Send overload hands the request and a new empty response to OltCommunication.Send, then wraps
 * the outcome in SendResult. On a successful send, SendResult throws IDFieldMismatchException if
 * the returned MAC differs from the one sent. Conversion methods turn either half into the
 * matching Set message, so a value that was read can be written back.
 */
using System;
using System.Threading;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class GetTelbezoKeyExchangeTimerLegacyRequest : PackableBase,
		IMessageRequest, IEquatable<GetTelbezoKeyExchangeTimerLegacyRequest>
	{
		#region Private Fields

		/// <summary>
		/// Never null: the constructor creates a MacAddress and the setter rejects null, so Pack,
		/// Unpack and Equals can dereference it without a check.
		/// </summary>
		private MacAddress targetLink;

		#endregion // Private Fields

		#region Constructors

		public GetTelbezoKeyExchangeTimerLegacyRequest()
		{
			this.targetLink = new MacAddress();
		}

		public GetTelbezoKeyExchangeTimerLegacyRequest(
			MacAddress targetLink)
			:
			this()
		{
			// Assigned through the property, so a null argument throws ArgumentNullException
			// instead of replacing the default MAC that this() created.
			this.TargetLink = targetLink;
		}

		#endregion // Constructors

		public MacAddress TargetLink
		{
			get
			{
				return this.targetLink;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}

				this.targetLink = value;
			}
		}

		#region IMessagePart Implementation

		/// <summary>
		/// ID 230 must be the same on this request and on GetTelbezoKeyExchangeTimerLegacyResponse.
		/// </summary>
		UInt16 IMessagePart.MessageID
		{
			get
			{
				return 230;
			}
		}

		#endregion // IMessagePart Implementation

		#region IMessageRequest Implementation

		#region SendResult

		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// Only successful sends are compared, and a failed result is returned unchanged. A
				// mismatch throws from the constructor, so the caller gets the exception instead
				// of a SendResult.
				if (this.IsSuccess && !this.Request.TargetLink.Equals(
					this.Response.TargetLink))
				{
					throw new IDFieldMismatchException(String.Format(
						"ID field mismatch! TargetLink " +
						"value was {0}, is now {1}",
						this.Request.TargetLink,
						this.Response.TargetLink));
				}
			}

			public new GetTelbezoKeyExchangeTimerLegacyRequest Request
			{
				get
				{
					// This cast and the one on Response rely on the result coming from this
					// class's Send overloads, which pass this request and a
					// GetTelbezoKeyExchangeTimerLegacyResponse.
					return (GetTelbezoKeyExchangeTimerLegacyRequest)base.Request;
				}
			}

			public new GetTelbezoKeyExchangeTimerLegacyResponse Response
			{
				get
				{
					return (GetTelbezoKeyExchangeTimerLegacyResponse)
						base.Response;
				}
			}
		}

		#endregion // SendResult

		/// <summary>
		/// Each overload builds a new response object, so no response instance is shared between
		/// sends.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			return new SendResult(
				olt.Send(this, new GetTelbezoKeyExchangeTimerLegacyResponse()));
		}
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(
				olt.Send(this, new GetTelbezoKeyExchangeTimerLegacyResponse(),
				timeout));
		}

		public SendResult Send(OltCommunication olt, Int32 timeoutMs)
		{
			return new SendResult(
				olt.Send(this, new GetTelbezoKeyExchangeTimerLegacyResponse(),
				timeoutMs));
		}

		#endregion // IMessageRequest Implementation

		#region IEquatable<GetTelbezoKeyExchangeTimerLegacyRequest> Implementation

		public Boolean Equals(GetTelbezoKeyExchangeTimerLegacyRequest other)
		{
			if (other == null)
			{
				return false;
			}

			// Equality looks only at the MAC, because that is the request's whole payload.
			return this.TargetLink.Equals(
				other.TargetLink);
		}

		#endregion // IEquatable<GetTelbezoKeyExchangeTimerLegacyRequest>
		// Implementation

		#region IBytePackable Implementation

		public override void Pack(System.IO.BinaryWriter writer)
		{
			// The wire form is just the MAC, which is the 6 bytes counted in GetByteLength.
			this.TargetLink.Pack(writer);
		}

		public override void Unpack(System.IO.BinaryReader reader)
		{
			// Fills the existing MacAddress in place instead of replacing it, so any holder of a
			// TargetLink reference sees the new value.
			this.TargetLink.Unpack(reader);
		}

		#endregion // IBytePackable Implementation

		#region IHasByteLength Implementation

		public Int32 GetByteLength()
		{
			Int32 length = 0;

			// This constant is the 6 bytes the MAC takes in Pack, and the two must be kept in
			// step.
			length += 6;

			return length;
		}

		#endregion // IHasByteLength Implementation

		#region ICloneable Implementation

		public GetTelbezoKeyExchangeTimerLegacyRequest Clone()
		{
			GetTelbezoKeyExchangeTimerLegacyRequest clone =
				new GetTelbezoKeyExchangeTimerLegacyRequest();

			// Cloning the MAC keeps the copy from sharing the mutable MacAddress with the
			// original.
			clone.TargetLink = this.TargetLink.Clone();

			return clone;
		}
		Object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion // ICloneable Implementation

		#region Conversion Methods

		/// <summary>
		/// Builds the Set response for the same link, and only the MAC is carried over because that
		/// is all either message holds.
		/// </summary>
		public SetTelbezoKeyExchangeTimerLegacyResponse ToSetResponse()
		{
			SetTelbezoKeyExchangeTimerLegacyResponse target =
				new SetTelbezoKeyExchangeTimerLegacyResponse();

			target.TargetLink = this.TargetLink.Clone();

			return target;
		}

		#endregion // Conversion Methods
	}

	public sealed class GetTelbezoKeyExchangeTimerLegacyResponse : PackableBase,
		IMessageResponse, IEquatable<GetTelbezoKeyExchangeTimerLegacyResponse>
	{
		#region Private Fields

		private MacAddress targetLink;
		private UInt16 timer;

		#endregion // Private Fields

		#region Constructors

		public GetTelbezoKeyExchangeTimerLegacyResponse()
		{
			this.targetLink = new MacAddress();
			// A timer of 0 stands until Unpack or the setter overwrites it.
			this.timer = 0;
		}

		#endregion // Constructors

		public MacAddress TargetLink
		{
			get
			{
				return this.targetLink;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}

				this.targetLink = value;
			}
		}

		public UInt16 Timer
		{
			get
			{
				return this.timer;
			}
			set
			{
				this.timer = value;
			}
		}

		#region IMessagePart Implementation

		UInt16 IMessagePart.MessageID
		{
			get
			{
				return 230;
			}
		}

		#endregion // IMessagePart Implementation

		#region IEquatable<GetTelbezoKeyExchangeTimerLegacyResponse> Members

		public Boolean Equals(GetTelbezoKeyExchangeTimerLegacyResponse other)
		{
			if (other == null)
			{
				return false;
			}

			// Both the MAC and the timer must match for two responses to be equal.
			if (this.TargetLink.Equals(
				other.TargetLink))
			{
				return this.Timer.Equals(
					other.Timer);
			}

			return false;
		}

		#endregion // IEquatable<GetTelbezoKeyExchangeTimerLegacyResponse> Members

		#region IBytePackable Implementation

		public override void Pack(System.IO.BinaryWriter writer)
		{
			this.TargetLink.Pack(writer);
			// The layout is the 6-byte MAC followed by the timer as 2 bytes, little-endian as
			// BinaryWriter writes it. Unpack reads them back in the same order.
			writer.Write(this.Timer);
		}

		public override void Unpack(System.IO.BinaryReader reader)
		{
			this.TargetLink.Unpack(reader);
			this.Timer = reader.ReadUInt16();
		}

		#endregion // IBytePackable Implementation

		#region IHasByteLength Members

		public Int32 GetByteLength()
		{
			Int32 length = 0;

			length += 6;
			// That gives 6 + 2 = 8 bytes in total, which matches Pack.
			length += 2;

			return length;
		}

		#endregion // IHasByteLength Members

		#region ICloneable Implementation

		public GetTelbezoKeyExchangeTimerLegacyResponse Clone()
		{
			GetTelbezoKeyExchangeTimerLegacyResponse clone =
				new GetTelbezoKeyExchangeTimerLegacyResponse();

			clone.TargetLink = this.TargetLink.Clone();
			clone.Timer = this.Timer;

			return clone;
		}
		Object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion // ICloneable Implementation

		#region Conversion Methods

		/// <summary>
		/// Builds a Set request that carries the link and timer just read, for example to write a
		/// previously read value back.
		/// </summary>
		public SetTelbezoKeyExchangeTimerLegacyRequest ToSetRequest()
		{
			SetTelbezoKeyExchangeTimerLegacyRequest target =
				new SetTelbezoKeyExchangeTimerLegacyRequest();

			target.TargetLink = this.TargetLink.Clone();
			target.Timer = this.Timer;

			return target;
		}

		#endregion // Conversion Methods
	}
}
