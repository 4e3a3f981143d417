/*
 * Sends a full destination record as message 661. The body layout, equality and sizing come from
 * GetDestinationV2ResponseBase; this type adds the message ID, send helpers, cloning and
 * conversion to a Get Destination V2 response. Each send pairs the request with a fresh
 * SetDestinationV2Response for the OltCommunication to fill, then wraps the outcome in SendResult,
 * which checks that the reply echoes the request's Id.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	public class SetDestinationV2Request : GetDestinationV2ResponseBase, IMessageRequest
	{
		#region Constructors

		public SetDestinationV2Request() : base()
		{
		}

		public SetDestinationV2Request(ushort id, ushort domainId, IEnumerable<DestLinkV2> links) : this()
		{
			Id = id;
			DomainId = domainId;
			Links.AddRange(links);
		}

		public SetDestinationV2Request(ushort id, ushort domainId, params DestLinkV2[] links) : this()
		{
			Id = id;
			DomainId = domainId;
			Links.AddRange(links);
		}

		#endregion

		#region IMessagePart Members

		ushort IMessagePart.MessageID
		{
			get
			{
				return 661;
			}
		}

		#endregion

		#region Send Methods

		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new SetDestinationV2Response()));
		}

		/// <summary>
		/// Send differs from TrySend only by calling ThrowErrorExceptions on the result before
		/// returning it.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetDestinationV2Response(), timeout));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetDestinationV2Response(), timeoutMs));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// RawMessageResponse returned from the Send() and TrySend() methods.  Contains the Response, if
		/// a valid response was received.
		/// </summary>
		public class SendResult : OltCommunicationLib.SendMessageResponse
		{
			/// <summary>
			/// On a successful exchange, a different Id in the reply throws
			/// IDFieldMismatchException from this constructor, so TrySend can throw too. For
			/// example, request Id 7 with reply Id 8 gives the message "Id value was 7, is now 8".
			/// </summary>
			internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
			{
				if (IsSuccess)
				{
					if (!Request.Id.Equals(Response.Id))
						throw new IDFieldMismatchException(String.Format("ID field mismatch! Id value was {0}, is now {1}", Request.Id, Response.Id));
				}
			}

			/// <summary>
			/// Gets the request message.
			/// </summary>
			/// <value>The request message.</value>
			public new SetDestinationV2Request Request
			{
				get
				{
					return (SetDestinationV2Request)base.Request;
				}
			}

			/// <summary>
			/// Gets the response message returned.  May be <c>null</c> if
			/// no valid response was received.
			/// </summary>
			public new SetDestinationV2Response Response
			{
				get
				{
					return (SetDestinationV2Response)base.Response;
				}
			}
		}

		#endregion

		#region IBytePackable Members

		public bool Equals(SetDestinationV2Request other)
		{
			if(other == null)
				return false;
			return base.Equals(other);
		}
#endregion

#region IPackable Members
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}
#endregion

#region IHasByteLength Members
		/// <summary>
		/// No fields are added here, so the length equals the base length: 5 bytes plus the links.
		/// </summary>
		public override int GetByteLength()
		{
			int length = 0;
			length += base.GetByteLength();
			return length;
		}
#endregion

		#region ICloneable Members

		public new SetDestinationV2Request Clone()
		{
			SetDestinationV2Request newObj = new SetDestinationV2Request();
			newObj.Id = Id;
			newObj.DomainId = DomainId;
			// Assigned through the Links setter, so the list returned by Links.Clone() must keep
			// the same entry bounds or the setter throws.
			newObj.Links = Links.Clone();
			return newObj;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion

		#region Message Converters
		/// <summary>
		/// The Get response of message 660 has the same fields, so each is copied across; Links
		/// goes through the setter with the same bound check as in Clone.
		/// </summary>
		public GetDestinationV2Response ToGetResponse()
		{
			GetDestinationV2Response result = new GetDestinationV2Response();
			result.Id = Id;
			result.DomainId = DomainId;
			result.Links = Links.Clone();

			return result;
		}
		#endregion
	}
}
