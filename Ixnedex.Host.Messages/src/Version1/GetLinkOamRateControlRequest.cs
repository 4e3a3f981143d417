using System;
using System.IO;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Gets the OAM rate limits for a link.
	/// </summary>
	public class GetLinkOamRateControlRequest : GetLinkOamRateControlRequestBase, IMessageRequest
	{
		/// <summary>
		/// Initializes an instance of <see cref="GetLinkOamRateControlRequest"/>.
		/// </summary>
		public GetLinkOamRateControlRequest()
			: base()
		{
		}

		/// <summary>
		/// Initializes an instance of <see cref="GetLinkOamRateControlRequest"/>.
		/// </summary>
		/// <param name="link">See corresponding field.</param>
		public GetLinkOamRateControlRequest(LogLink link)
			: this()
		{
			// Assigning through the property keeps the base class rules for Link in force.
			this.Link = link;
		}

		#region Message Info

		ushort IMessagePart.MessageID
		{
			// Must equal the response's ID and the descriptor's ID; the 'set' pair uses 154.
			get { return 153; }
		}

		#endregion

		#region Send Method

		/// <summary>
		/// Sends the message, returning the result of the transaction. Throws an exception in the event of a timeout.
		/// </summary>
		/// <param name="olt">Interface to the OLT to send to.</param>
		/// <returns>See above.</returns>
		public new SendResult TrySend(OltCommunication olt)
		{
			// A fresh response object is passed in for the framework to fill with the reply.
			return new SendResult(olt.Send(this, new GetLinkOamRateControlResponse()));
		}

		/// <summary>
		/// Sends the message, returning the result of the transaction. Throws an exception in the event of failure.
		/// </summary>
		/// <param name="olt">Interface to the OLT to send to.</param>
		/// <returns>See above.</returns>
		public new SendResult Send(OltCommunication olt)
		{
			// Errors are raised only after the SendResult is built, so an ID mismatch is thrown
			// before any other failure check.
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Sends the message, returning the result of the transaction. Throws an exception in the event of a timeout.
		/// </summary>
		/// <param name="olt">Interface to the OLT to send to.</param>
		/// <param name="timeout">Specific timeout for this request.</param>
		/// <returns>See above.</returns>
		public new SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetLinkOamRateControlResponse(), timeout));
		}

		/// <summary>
		/// Sends the message, returning the result of the transaction. Throws an exception in the event of failure.
		/// </summary>
		/// <param name="olt">Interface to the OLT to send to.</param>
		/// <param name="timeout">Specific timeout for this request.</param>
		/// <returns>See above.</returns>
		public new SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Sends the message, returning the result of the transaction. Throws an exception in the event of a timeout.
		/// </summary>
		/// <param name="olt">Interface to the OLT to send to.</param>
		/// <param name="timeoutMs">Specific timeout for this request, in milliseconds.</param>
		/// <returns>See above.</returns>
		public new SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetLinkOamRateControlResponse(), timeoutMs));
		}

		/// <summary>
		/// Sends the message, returning the result of the transaction. Throws an exception in the event of failure.
		/// </summary>
		/// <param name="olt">Interface to the OLT to send to.</param>
		/// <param name="timeoutMs">Specific timeout for this request, in milliseconds.</param>
		/// <returns>See above.</returns>
		public new SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}
		/// <summary>
		/// Contains the result of sending a <see cref="GetLinkOamRateControlRequest"/>.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			/// <summary>
			/// Construction fails when a successful reply names a different Link than the request
			/// did, so a caller never sees a reply for another link.
			/// </summary>
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				if (this.IsSuccess && !this.Request.Link.Equals(this.Response.Link))
					throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", this.Request.Link, this.Response.Link));
			}

			/// <summary>
			/// The request.
			/// </summary>
			public new GetLinkOamRateControlRequest Request
			{
				// The cast holds because TrySend always passes this request type.
				get { return (GetLinkOamRateControlRequest)base.Request; }
			}
			/// <summary>
			/// The response.
			/// </summary>
			public new GetLinkOamRateControlResponse Response
			{
				// The cast holds because TrySend always supplies a GetLinkOamRateControlResponse.
				get { return (GetLinkOamRateControlResponse)base.Response; }
			}
		}

		#endregion
		
		#region IEquatable
		
		/// <summary>
		/// Gets if this is equal to another instance.
		/// </summary>
		/// <param name="other">Instance to compare to.</param>
		/// <returns>True iff equal.</returns>
		public bool Equals(GetLinkOamRateControlRequest other)
		{
			if (other == null)
				return false;

			// All fields live in the base class, so equality is decided there.
			return base.Equals(other);
		}
		
		#endregion
		
		#region IBytePackable

		/// <summary>
		/// Packs the object to a binary writer.
		/// </summary>
		/// <param name="writer">Target to write to.</param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		/// <summary>
		/// Unpacks the object from a binary reader.
		/// </summary>
		/// <param name="reader">Source to read from.</param>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Calculates the number of bytes needed to pack the object.
		/// </summary>
		/// <returns>See above.</returns>
		public override int GetByteLength()
		{
			int length = base.GetByteLength();

			return length;
		}

		#endregion

		#region Clonable

		/// <summary>
		/// Creates a deep copy of the object.
		/// </summary>
		/// <returns>See above.</returns>
		public GetLinkOamRateControlRequest Clone()
		{
			GetLinkOamRateControlRequest clone = new GetLinkOamRateControlRequest();
			
			// Link is cloned so the copy shares no mutable object with this request.
			clone.Link = this.Link.Clone();

			return clone;
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

		/// <summary>
		/// Converts this message to a 'set' message.
		/// </summary>
		/// <returns>The corresponding 'set' message.</returns>
		public SetLinkOamRateControlResponse ToSetResponse()
		{
			// Only Link is copied because a get request carries no rate values.
			SetLinkOamRateControlResponse clone = new SetLinkOamRateControlResponse();

			clone.Link = this.Link.Clone();

			return clone;
		}
	}
}
