/*
 * Sends the selector values for one domain as message 498, taking its body, equality and sizing
 * from GetDomainSelectorsResponseBase. It adds the message ID, send helpers, cloning and
 * conversions. Each send pairs the request with a fresh SetDomainSelectorsResponse for the
 * OltCommunication to fill and wraps the result in SendResult, which on success requires the
 * reply's DomainID to equal the request's. The converters copy DomainID and SelectorValues into a
 * Get Domain Selectors response or a Delete Domain Selectors request.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	public class SetDomainSelectorsRequest : GetDomainSelectorsResponseBase, IMessageRequest
	{
		#region Constructors

		public SetDomainSelectorsRequest() : base()
		{
		}

		public SetDomainSelectorsRequest(ushort domainID, IEnumerable<DomainSelectorValue> selectorValues) : this()
		{
			DomainID = domainID;
			SelectorValues.AddRange(selectorValues);
		}

		public SetDomainSelectorsRequest(ushort domainID, params DomainSelectorValue[] selectorValues) : this()
		{
			DomainID = domainID;
			SelectorValues.AddRange(selectorValues);
		}

		#endregion

		#region IMessagePart Members

		ushort IMessagePart.MessageID
		{
			get
			{
				return 498;
			}
		}

		#endregion

		#region Send Methods

		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new SetDomainSelectorsResponse()));
		}

		/// <summary>
		/// Send calls ThrowErrorExceptions on the TrySend result, so failures surface as exceptions
		/// instead of staying in the result.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetDomainSelectorsResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetDomainSelectorsResponse(), timeoutMs));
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
			/// A mismatched DomainID on a successful reply throws IDFieldMismatchException from
			/// this constructor, so TrySend can also throw. For example, request DomainID 3 with
			/// reply DomainID 4 yields "DomainID value was 3, is now 4".
			/// </summary>
			internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
			{
				if (IsSuccess)
				{
					if (!Request.DomainID.Equals(Response.DomainID))
						throw new IDFieldMismatchException(String.Format("ID field mismatch! DomainID value was {0}, is now {1}", Request.DomainID, Response.DomainID));
				}
			}

			/// <summary>
			/// Gets the request message.
			/// </summary>
			/// <value>The request message.</value>
			public new SetDomainSelectorsRequest Request
			{
				get
				{
					return (SetDomainSelectorsRequest)base.Request;
				}
			}

			/// <summary>
			/// Gets the response message returned.  May be <c>null</c> if
			/// no valid response was received.
			/// </summary>
			public new SetDomainSelectorsResponse Response
			{
				// The cast relies on TrySend having passed a SetDomainSelectorsResponse as the
				// reply object.
				get
				{
					return (SetDomainSelectorsResponse)base.Response;
				}
			}
		}

		#endregion

		#region IBytePackable Members

		public bool Equals(SetDomainSelectorsRequest other)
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
		/// No fields are added, so the length is the base length unchanged.
		/// </summary>
		public override int GetByteLength()
		{
			int length = 0;
			length += base.GetByteLength();
			return length;
		}
#endregion

		#region ICloneable Members

		/// <summary>
		/// DomainID and the selector list are the only state copied onto the new request.
		/// </summary>
		public new SetDomainSelectorsRequest Clone()
		{
			SetDomainSelectorsRequest newObj = new SetDomainSelectorsRequest();
			newObj.DomainID = DomainID;
			newObj.SelectorValues = SelectorValues.Clone();
			return newObj;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion

		#region Message Converters
		public GetDomainSelectorsResponse ToGetResponse()
		{
			GetDomainSelectorsResponse result = new GetDomainSelectorsResponse();
			result.DomainID = DomainID;
			result.SelectorValues = SelectorValues.Clone();

			return result;
		}

		/// <summary>
		/// A delete request built from this one targets the same domain and the same selector
		/// values.
		/// </summary>
		public DeleteDomainSelectorsRequest ToDeleteRequest()
		{
			DeleteDomainSelectorsRequest result = new DeleteDomainSelectorsRequest();
			result.DomainID = DomainID;
			result.SelectorValues = SelectorValues.Clone();

			return result;
		}
		#endregion
	}
}
