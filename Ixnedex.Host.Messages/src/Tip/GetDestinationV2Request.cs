/*
 * Request for message 0x0294 that carries only an Id and sends itself over an OLT connection. Each
 * TrySend overload pairs the request with a fresh empty response, lets the connection fill it, and
 * wraps the outcome in SendResult. Each Send overload calls TrySend and then raises any error the
 * result holds. SendResult also checks that a successful reply echoes the request's Id.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	public class GetDestinationV2Request : GetDestinationV2RequestBase, IMessageRequest, IEquatable<GetDestinationV2Request>
	{
		public GetDestinationV2Request()
		{
		}

		public GetDestinationV2Request(ushort id) : this()
		{
			this.Id = id;
		}

		# region IMessagePart Members

		ushort IMessagePart.MessageID
		{
			get
			{
				return 0x0294;
			}
		}
		# endregion

		/// <summary>
		/// TrySend returns failures inside the result, while Send throws them. The three overload
		/// pairs differ only in the timeout they pass on.
		/// </summary>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetDestinationV2Response()));
		}
		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			var result = this.TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetDestinationV2Response(), timeout));
		}
		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			var result = this.TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetDestinationV2Response(), timeoutMs));
		}
		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			var result = this.TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}


		#region IEquatable<GetDestinationV2Request> Members

		public bool Equals(GetDestinationV2Request other)
		{
			if (other == null)
				return false;
			if (!base.Equals(other))
				return false;
			return true;
		}

		#endregion

		#region PackableBase overrides

		/// <summary>
		/// Packing, unpacking and the length count are all left to the base class, and this class
		/// adds no bytes of its own.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		public override int GetByteLength()
		{
			var byteLength = base.GetByteLength();
			return byteLength;
		}
		#endregion

		public GetDestinationV2Request Clone()
		{
			var clone = new GetDestinationV2Request();
			clone.Id = this.Id;
			return clone;
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Seeds a Set response with this request's Id, which is what the descriptor's request
		/// converter uses.
		/// </summary>
		public SetDestinationV2Response ToSetResponse()
		{
			var result = new SetDestinationV2Response();
			result.Id = this.Id;
			return result;
		}
		# region SendResult

		public class SendResult : OltCommunicationLib.SendMessageResponse
		{
			internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
			{
				// Runs only on success, when a response exists. A reply with a different Id throws
				// IDFieldMismatchException from the constructor, so the caller never receives that
				// result.
				if (this.IsSuccess)
					if (!this.Request.Id.Equals(this.Response.Id))
						throw new IDFieldMismatchException(string.Format("ID field mismatch! Id value was {0}, is now {1}", this.Request.Id, this.Response.Id));
			}

			/// <summary>
			/// Hides the base property to return the concrete request type. The cast relies on the
			/// result having been built by this class's TrySend.
			/// </summary>
			public new GetDestinationV2Request Request
			{
				get
				{
					return (GetDestinationV2Request) base.Request;
				}
			}
			public new GetDestinationV2Response Response
			{
				get
				{
					return (GetDestinationV2Response) base.Response;
				}
			}
		}
		# endregion
	}
}
