/*
 * Request for message 567, carrying one 16-bit DestID that is packed as two bytes. Each Send
 * overload passes the request and a newly built empty response to OltCommunication.Send, then
 * wraps the outcome in SendResult. On success, SendResult checks that the response echoes the same
 * DestID. Equals, Clone and the byte length all depend on that single field.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class GetDestinationRuleBlockUsageRequest : PackableBase , IMessageRequest, IEquatable<GetDestinationRuleBlockUsageRequest>, ICloneable
	{

		/// <summary>
		/// Gives typed access to the request and response, and validates the ID echo while it is
		/// being constructed.
		/// </summary>
		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
				if (IsSuccess)
				{
					// The check runs only on success. For example, if the request had DestID 5 and
					// the response came back with 7, the constructor throws
					// IDFieldMismatchException and Send returns no result.
					if (!Request.DestID.Equals(Response.DestID))
					{
						throw new IDFieldMismatchException(string.Format("ID field mismatch! DestID value was {0}, is now {1}",Request.DestID, Response.DestID));
					}
				}
			}
			
			public GetDestinationRuleBlockUsageRequest Request
			{
				get
				{
					return (GetDestinationRuleBlockUsageRequest) base.Request;
				}
			}

			public GetDestinationRuleBlockUsageResponse Response
			{
				get
				{
					return (GetDestinationRuleBlockUsageResponse) base.Response;
				}
			}

		}

		public GetDestinationRuleBlockUsageRequest() : base()
		{
			destID = (ushort) (0);
		}

		public GetDestinationRuleBlockUsageRequest(ushort destID) : this()
		{
			DestID = destID;
		}

		ushort IMessagePart.MessageID
		{
			get
			{
				return 		567;
			}
		}

		/// <summary>
		/// A fresh response object is created on each call, so a result never shares a response
		/// with an earlier send.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			SendMessageResponse result = olt.Send(this, new GetDestinationRuleBlockUsageResponse());
			return new SendResult(result);
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendMessageResponse result = olt.Send(this, new GetDestinationRuleBlockUsageResponse(), timeout);
			return new SendResult(result);
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendMessageResponse result = olt.Send(this, new GetDestinationRuleBlockUsageResponse(), timeoutMs);
			return new SendResult(result);
		}
		
		public bool Equals(GetDestinationRuleBlockUsageRequest other)
		{
			if (other == null) return false;
			if (!DestID.Equals(other.DestID)) return false;
			return true;
		}

		/// <summary>
		/// BinaryWriter writes the ushort as two little-endian bytes, which is the entire request
		/// payload.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write(DestID);
		}

		public override void Unpack(BinaryReader reader)
		{
			DestID = reader.ReadUInt16();
		}

		/// <summary>
		/// Must stay equal to the bytes written by Pack; a DestID takes exactly 2.
		/// </summary>
		public Int32 GetByteLength()
		{
			Int32 length = 0;
			length += 2;
			return length;
		}

		/// <summary>
		/// Only DestID needs copying, since it is the request's only state.
		/// </summary>
		public GetDestinationRuleBlockUsageRequest Clone()
		{
			GetDestinationRuleBlockUsageRequest clone = new GetDestinationRuleBlockUsageRequest();
			clone.DestID = DestID;
			return clone;
		}

		Object ICloneable.Clone()
		{
			return Clone();
		}

		private ushort destID;
		public ushort DestID
		{
			get
			{
				return destID;
			}
			set
			{
				destID = value;
			}
		}

	}
}
