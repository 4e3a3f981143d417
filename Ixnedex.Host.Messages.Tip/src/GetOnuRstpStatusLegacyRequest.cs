/*
 * Models the request for message 196, which carries one ONU MAC address, and sends it over an
 * OltCommunication link. Each Send overload pairs the request with a new
 * GetOnuRstpStatusLegacyResponse for the link to fill in. It then wraps the outcome in SendResult,
 * which checks that a successful reply echoes the same MAC. Pack, Unpack and GetByteLength
 * together fix the wire form at the 6 bytes of that address.
 */
#pragma warning disable 1591

using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class GetOnuRstpStatusLegacyRequest : PackableBase,
						   IMessageRequest,
						   IHasByteLength,
						   ICloneable,
						   IEquatable<GetOnuRstpStatusLegacyRequest>
	{
		private MacAddress onuMac;

		public GetOnuRstpStatusLegacyRequest()
		{
			onuMac = new MacAddress();
		}

		/// <summary>
		/// Runs the parameterless constructor first and then goes through the OnuMac setter, so a
		/// null argument raises ArgumentNullException.
		/// </summary>
		public GetOnuRstpStatusLegacyRequest(MacAddress onuMac) : this()
		{
			OnuMac = onuMac;
		}




		public MacAddress OnuMac
		{
			get
			{
				return onuMac;
			}
			set
			{
				if (Object.Equals(value, null))
				{
					throw new ArgumentNullException();
				}
				onuMac = value;
			}
		}

		ushort IMessagePart.MessageID 
		{ 
			get 
			{ 
				return 196; 
			} 
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetOnuRstpStatusLegacyResponse()));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetOnuRstpStatusLegacyResponse(), timeout));
		}

		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetOnuRstpStatusLegacyResponse(), timeoutMs));
		}

		public sealed class SendResult : OltCommunicationLib.SendMessageResponse
		{
			/// <summary>
			/// Throws IDFieldMismatchException only when the exchange succeeded and the reply's
			/// OnuMac differs from the request's; a failed send is wrapped without this check.
			/// </summary>
			internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
			{
				// validate request ID field.
				if (this.IsSuccess && !this.Request.OnuMac.Equals(this.Response.OnuMac))
				{
					throw new IDFieldMismatchException(String.Format("ID field mismatch! OnuMac value was {0}, is now {1}", this.Request.OnuMac, this.Response.OnuMac));
				}
			}

			public new GetOnuRstpStatusLegacyRequest Request
			{
				get
				{
					return (GetOnuRstpStatusLegacyRequest)base.Request;
				}
			}

			public new GetOnuRstpStatusLegacyResponse Response
			{
				get
				{
					return (GetOnuRstpStatusLegacyResponse)base.Response;
				}
			}
		}
		
		public bool Equals(GetOnuRstpStatusLegacyRequest other)
		{
			if (Object.Equals(other, null))
			{
				return false;
			}
			return OnuMac.Equals(other.OnuMac);
		}

		public override void Pack(BinaryWriter writer)
		{
			OnuMac.Pack(writer);
		}
		
		public override void Unpack(BinaryReader reader)
		{
			// Reads into the MacAddress object already held instead of replacing it, so any other
			// reference to that object sees the new bytes.
			OnuMac.Unpack(reader);
		}
		
		public int GetByteLength()
		{
			int length = 0;
			length += 6;//OnuMac
			return length;
		}
		
		public GetOnuRstpStatusLegacyRequest Clone()
		{
			GetOnuRstpStatusLegacyRequest copy = new GetOnuRstpStatusLegacyRequest();
			copy.OnuMac = this.OnuMac.Clone();
			return copy;
		}
		
		object ICloneable.Clone()
		{
			return Clone();
		}
	}
}
#pragma warning restore 1591
