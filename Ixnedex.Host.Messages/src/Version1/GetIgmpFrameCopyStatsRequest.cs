namespace Ixnedex.Host.Messages.Version1
{
	using System;
	using System.IO;

	using Ixnedex.WebRipper;
	using OltCommunicationLib;

	using Utilities;
 
	using Ixnedex.Host.MessageFramework;

	/// <summary>
	/// GetIgmpFrameCopyStats message's request part.
	/// </summary>
	public class GetIgmpFrameCopyStatsRequest : PackableNotifyBase, IMessageRequest, IEquatable<GetIgmpFrameCopyStatsRequest>
	{
		/// <summary>
		/// Public default constructor for GetIgmpFrameCopyStatsRequest.
		/// Initializes members to the default values.
		/// </summary>
		public GetIgmpFrameCopyStatsRequest()
		{
			// NO OP
		}

		#region IMessagePart Interface
		/// <summary>
		/// Gets the MessageId for this message
		/// </summary>
		ushort IMessagePart.MessageID
		{
			// The request and the response must report the same ID, 215, which is also registered
			// in the descriptor.
			get { return 215; }
		}
		#endregion
		
		/// <summary>
		/// Send the request to the OLT, waiting for a response.
		/// </summary>
		/// <param name="olt">OltCommunication object to use to send message.</param>
		/// <returns>SendResult object linking request and returned values.</returns>
		public SendResult TrySend(OltCommunication olt)
		{
			// A fresh response object is passed to be filled, so each send yields its own response
			// instance.
			return new SendResult(olt.Send(this, new GetIgmpFrameCopyStatsResponse()));
		}

		/// <summary>
		/// Send the request to the OLT, waiting for a response.
		/// Throw exception on failure.
		/// </summary>
		/// <param name="olt">OltCommunication object to use to send message.</param>
		/// <returns>SendResult object linking request and returned values.</returns>
		public SendResult Send(OltCommunication olt)
		{
			SendResult result = this.TrySend(olt);
			// Send differs from TrySend only in turning an error result into an exception.
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Send the request to the OLT, waiting for a response with a specific timeout.
		/// </summary>
		/// <param name="olt">OltCommunication object to use to send message.</param>
		/// <param name="timeout">Timespan specifying the length of time to wait for a response.</param>
		/// <returns>SendResult object linking request and returned values.</returns>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetIgmpFrameCopyStatsResponse(), timeout));
		}

		/// <summary>
		/// Send the request to the OLT, waiting for a response with a specific timeout.
		/// Throw exception on failure.
		/// </summary>
		/// <param name="olt">OltCommunication object to use to send message.</param>
		/// <param name="timeout">Timespan specifying the length of time to wait for a response.</param>
		/// <returns>SendResult object linking request and returned values.</returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = this.TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Send the request to the OLT, waiting for a response with a specific timeout.
		/// </summary>
		/// <param name="olt">OltCommunication object to use to send message.</param>
		/// <param name="timeoutMs">Length of time in milliseconds to wait for a response.</param>
		/// <returns>SendResult object linking request and returned values.</returns>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetIgmpFrameCopyStatsResponse(), timeoutMs));
		}

		/// <summary>
		/// Send the request to the OLT, waiting for a response with a specific timeout.
		/// Throw exception on failure.
		/// </summary>
		/// <param name="olt">OltCommunication object to use to send message.</param>
		/// <param name="timeoutMs">Length of time in milliseconds to wait for a response.</param>
		/// <returns>SendResult object linking request and returned values.</returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = this.TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Tests for equality with another object.
		/// </summary>
		/// <param name="other">The other GetIgmpFrameCopyStats to test.</param>
		/// <returns>True if equal, false if not equal.</returns>
		public bool Equals(GetIgmpFrameCopyStatsRequest other)
		{
			if (other == null)
			{
				return false;
			}
			
			// The request has no fields, so any two non-null requests are equal.
			return true;
		}

		/// <summary>
		/// Pack message into binary data.
		/// </summary>
		/// <param name="writer">BinaryWriter to write data into.</param>
		public override void Pack(BinaryWriter writer)
		{
		}

		/// <summary>
		/// Unpack message from binary data.
		/// </summary>
		/// <param name="reader">BinaryReader to read data from.</param>
		public override void Unpack(BinaryReader reader)
		{
		}
		
		/// <summary>
		/// Gets the length of this object if it were packed into binary data.
		/// </summary>
		public virtual int GetByteLength()
		{
			// The request body is empty, consistent with Pack writing nothing.
			int length = 0;
			return length;
		}		

		/// <summary>
		/// Create a new GetIgmpFrameCopyStatsRequest that is a deep copy of the current instance.
		/// </summary>
		public GetIgmpFrameCopyStatsRequest Clone()
		{
			GetIgmpFrameCopyStatsRequest clone = new GetIgmpFrameCopyStatsRequest();
			return clone;
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		

		/// <summary>
		/// Class representing the preferred SendResult with messages.
		/// </summary>
		public class SendResult : OltCommunicationLib.SendMessageResponse
		{
			/// <summary>
			/// SendResult constructor
			/// </summary>
			/// <param name="result">OltCommunication result object to base on.</param>
			internal SendResult(SendMessageResponse result) : base(result)
			{
				// NO OP
			}

			/// <summary>
			/// Gets the request message
			/// </summary>
			public new GetIgmpFrameCopyStatsRequest Request
			{
				// The cast assumes the base request is this type, which holds when it was built by
				// TrySend.
				get { return (GetIgmpFrameCopyStatsRequest)base.Request; }
			}

			/// <summary>
			/// Gets the response message.
			/// </summary>
			public new GetIgmpFrameCopyStatsResponse Response
			{
				get { return (GetIgmpFrameCopyStatsResponse)base.Response; }
			}
		}
	}
}
