/*
 * Defines the request and response for message ID 0x5b. The request carries only an ONU MAC
 * address, counted as 6 bytes. The response carries the same MAC followed by a 32-bit Alerts
 * value, counted as 10 bytes. Sending goes through OltCommunication with a new, empty response
 * object. The wrapped SendResult then checks, on success, that the reply names the same MAC that
 * was asked about. Each side can also be copied into the matching Set message.
 */
#region Designer Notes
#pragma warning disable 1591 // Disable missing XML comment warnings
#endregion

using System;
using System.IO;

using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// OLT request GPIO mode
	/// </summary>
	public sealed class GetOnuGpioModeRequest : PackableBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetOnuGpioModeRequest>
	{
		/// <summary>
		/// Starts as a new MacAddress so that Unpack has an instance to fill in place.
		/// </summary>
		private MacAddress onu;

		public GetOnuGpioModeRequest()
		{
			this.onu = new MacAddress();
		}

		public GetOnuGpioModeRequest(MacAddress onu)
			: this()
		{
			this.Onu = onu;
		}

		public MacAddress Onu
		{
			get { return this.onu; }
			set
			{
				// Refusing null lets Pack, Unpack, Equals and Clone use the MAC without their own
				// null checks.
				if (value == null)
					throw new ArgumentNullException();
				this.onu = value;
			}
		}

		/// <summary>
		/// The messages ID.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			// Same ID as GetOnuGpioModeResponse, so the pair is matched under one message ID.
			get { return ( 0x5b ); }
		}

		public SendResult Send(OltCommunication olt)
		{
			// The response is a new, empty object for the link to fill. Wrapping the result in
			// SendResult makes its MAC echo check run on every send overload.
			return new SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)new GetOnuGpioModeResponse()));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)new GetOnuGpioModeResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)new GetOnuGpioModeResponse(), timeoutMs));
		}

		public bool Equals(GetOnuGpioModeRequest other)
		{
			if (other == null)
				return false;

			// Only the MAC is compared, since it is the request's only field.
			return this.Onu.Equals(other.Onu);
		}

		public override void Pack(BinaryWriter writer)
		{
			this.Onu.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			// Reads into the existing MacAddress instead of replacing it, which is why the field
			// must never be null.
			this.Onu.Unpack(reader);
		}

		public int GetByteLength()
		{
			int length = 0;

			// 6 bytes for the MAC address; the request has no other payload.
			length += (int)6;

			return length;
		}

		public GetOnuGpioModeRequest Clone()
		{
			GetOnuGpioModeRequest copy = new GetOnuGpioModeRequest();

			copy.Onu = (MacAddress)this.Onu.Clone();

			return copy;
		}

		object ICloneable.Clone()
		{
			return (object)this.Clone();
		}

		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// Only successful exchanges are checked. A reply that names a different ONU than
				// the request throws IDFieldMismatchException instead of being returned.
				if (this.IsSuccess &&
					!this.Request.Onu.Equals(this.Response.Onu))
				{
					throw new IDFieldMismatchException(String.Format(
						"ID field mismatch! Onu value was {0}, is now {1}",
						Request.Onu,
						Response.Onu));
				}
			}
			/// <summary>
			/// Typed views over the base members. The casts hold because every Send overload pairs
			/// this request with a GetOnuGpioModeResponse.
			/// </summary>
			public new GetOnuGpioModeRequest Request { get { return (GetOnuGpioModeRequest)base.Request; } }
			public new GetOnuGpioModeResponse Response { get { return (GetOnuGpioModeResponse)base.Response; } }
		}

		public SetOnuGpioModeResponse ToSetResponse()
		{
			SetOnuGpioModeResponse response = new SetOnuGpioModeResponse();

			// Only the MAC is copied into the Set response.
			response.Onu = this.Onu.Clone();

			return response;
		}

	}

	/// <summary>
	/// Response with GPIO mode
	/// </summary>
	public sealed class GetOnuGpioModeResponse : PackableBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetOnuGpioModeResponse>
	{
		private MacAddress onu;
		/// <summary>
		/// Raw 32-bit value, 0 until it is set or unpacked.
		/// </summary>
		private uint alerts;

		public GetOnuGpioModeResponse()
		{
			this.onu = new MacAddress();
			this.alerts = (uint)0;
		}

		public MacAddress Onu
		{
			get { return this.onu; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				this.onu = value;
			}
		}

		public uint Alerts
		{
			get { return this.alerts; }
			set { this.alerts = value; }
		}

		/// <summary>
		/// The messages ID.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get { return ( 0x5b ); }
		}

		public bool Equals(GetOnuGpioModeResponse other)
		{
			if (other == null)
				return false;

			// Equal only when both the MAC and Alerts match.
			return this.Onu.Equals(other.Onu)
				&& this.Alerts.Equals(other.Alerts);
		}

		public override void Pack(BinaryWriter writer)
		{
			this.Onu.Pack(writer);
			// Order matters: the MAC goes first, then Alerts as a 4-byte little-endian uint
			// written by BinaryWriter.
			writer.Write(this.Alerts);
		}

		public override void Unpack(BinaryReader reader)
		{
			this.Onu.Unpack(reader);
			// Reads in the same order that Pack writes.
			this.Alerts = (uint)reader.ReadUInt32();
		}

		public int GetByteLength()
		{
			int length = 0;

			length += (int)6;
			// 6 bytes for the MAC plus 4 for the uint Alerts gives 10.
			length += (int)4;

			return length;
		}

		public GetOnuGpioModeResponse Clone()
		{
			GetOnuGpioModeResponse copy = new GetOnuGpioModeResponse();

			copy.Onu = (MacAddress)this.Onu.Clone();
			copy.Alerts = this.Alerts;

			return copy;
		}

		object ICloneable.Clone()
		{
			return (object)this.Clone();
		}

		public SetOnuGpioModeRequest ToSetRequest()
		{
			SetOnuGpioModeRequest message = new SetOnuGpioModeRequest();

			message.Onu = this.Onu.Clone();
			// Both fields carry over, so a fetched mode can be sent back unchanged as a Set
			// request.
			message.Alerts = this.Alerts;

			return message;
		}
	}
}
