using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>Set Onu Port Broadcast Rate Filtering Request</summary>
	public class SetOnuPortBroadcastRateFilteringRequest : GetOnuPortBroadcastRateFilteringResponseBase, IMessageRequest, IEquatable<SetOnuPortBroadcastRateFilteringRequest>
	{/// <summary>Basic constructor.</summary>
		/// <summary>
		/// The type derives from the Get response base, so a Set request carries the same UniPort
		/// and Rate fields as a Get response.
		/// </summary>
		public SetOnuPortBroadcastRateFilteringRequest(){}

		/// <summary>Constructs SetOnuPortBroadcastRateFilteringRequest with initial values.</summary>
		public SetOnuPortBroadcastRateFilteringRequest(PortLabel uniPort, UInt32 rate)
		: this()
		{
			// Both values go through the inherited properties, so their checks and change events
			// still apply.
			UniPort = uniPort;
			Rate = rate;
		}

		/// <summary>Message ID</summary>
		ushort IMessagePart.MessageID { get { return 574; } }

		/// <summary>Sends a <see cref="SetOnuPortBroadcastRateFilteringRequest"/> using the specified <see cref="OltCommunication"/> and returns the result.</summary>
	    /// <param name="olt">The <see cref="OltCommunication"/> for the OLT to issue the request to.</param>
	    /// <returns>SendResult</returns>
		public SendResult TrySend(OltCommunication olt)
		{
			// A fresh response object is given for the reply to fill. The result wrapper then
			// checks that the port in the reply matches the request.
			return new SendResult(olt.Send(this, new SetOnuPortBroadcastRateFilteringResponse()));
		}

		/// <summary>Sends a <see cref="SetOnuPortBroadcastRateFilteringRequest"/> using the specified <see cref="OltCommunication"/>, throws an exception on failure, and returns the result.</summary>
	    /// <param name="olt">The <see cref="OltCommunication"/> for the OLT to issue the request to.</param>
	    /// <returns>SendResult</returns>
		public SendResult Send(OltCommunication olt)
		{
			// Same as TrySend, but error results become exceptions through ThrowErrorExceptions.
			var result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>Sends a <see cref="SetOnuPortBroadcastRateFilteringRequest"/> using the specified <see cref="OltCommunication"/> and timeout and returns the result.</summary>
	    /// <param name="olt">The <see cref="OltCommunication"/> for the OLT to issue the request to.</param>
		/// <param name="timeout">A <see cref="TimeSpan"/> object representing the desired timeout. TimeSpan.MinValue (0) signifies infinity.</param>
	    /// <returns>SendResult</returns>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			// Passes the TimeSpan timeout through to the send call.
			return new SendResult(olt.Send(this, new SetOnuPortBroadcastRateFilteringResponse(), timeout));
		}

		/// <summary>Sends a <see cref="SetOnuPortBroadcastRateFilteringRequest"/> using the specified <see cref="OltCommunication"/> and timeout, throws an exception on failure, and returns the result.</summary>
	    /// <param name="olt">The <see cref="OltCommunication"/> for the OLT to issue the request to.</param>
		/// <param name="timeout">A <see cref="TimeSpan"/> object representing the desired timeout. TimeSpan.MinValue (0) signifies infinity.</param>
	    /// <returns>SendResult</returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>Sends a <see cref="SetOnuPortBroadcastRateFilteringRequest"/> using the specified <see cref="OltCommunication"/> and timeout and returns the result.</summary>
	    /// <param name="olt">The <see cref="OltCommunication"/> for the OLT to issue the request to.</param>
		/// <param name="timeoutMs">Timeout in milliseconds. A value of &lt;= 0 signifies infinity.</param>
	    /// <returns>SendResult</returns>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			// Passes the millisecond timeout through to the send call.
			return new SendResult(olt.Send(this, new SetOnuPortBroadcastRateFilteringResponse(), timeoutMs));
		}

		/// <summary>Sends a <see cref="SetOnuPortBroadcastRateFilteringRequest"/> using the specified <see cref="OltCommunication"/> and timeout, throws an exception on failure, and returns the result.</summary>
	    /// <param name="olt">The <see cref="OltCommunication"/> for the OLT to issue the request to.</param>
		/// <param name="timeoutMs">Timeout in milliseconds. A value of &lt;= 0 signifies infinity.</param>
	    /// <returns>SendResult</returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

        /// <summary>Indicates whether this instance is equal to another instance.</summary>
		/// <param name="other">An instance to compare with this instance.</param>
		/// <returns>true if this instance represents the same value as another instance; otherwise, false.</returns>
		public new bool Equals(SetOnuPortBroadcastRateFilteringRequest other)
        {
            if (ReferenceEquals(other, null)) return false;
            // This type adds no fields, so equality is the base comparison after the null check.
            if (!base.Equals(other)) return false;
            
            return true;
        }

		/// <summary>Writes the message structure using a BinaryWriter.</summary>
        /// <param name="writer">The BinaryWriter to write data to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire layout is the base layout alone, with message ID 574.
            base.Pack(writer);
        }

		/// <summary>Reads the message structure using a BinaryReader.</summary>
        /// <param name="reader">The BinaryReader to read data from.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>Gets the total byte length of the object once packed.</summary>
        /// <returns>Byte length.</returns>
        public override int GetByteLength()
        {
            // The length equals the base length, because no fields are added.
            int length = base.GetByteLength();

            return length;
		}

        /// <summary>Creates a new copy of this <see cref="SetOnuPortBroadcastRateFilteringRequest"/> instance.</summary>
        /// <returns>A copy of this message instance.</returns>
        public SetOnuPortBroadcastRateFilteringRequest Clone()
        {
            SetOnuPortBroadcastRateFilteringRequest result = new SetOnuPortBroadcastRateFilteringRequest();
            // The port label is deep-copied and the rate is a value copy, so the clone shares no
            // mutable state with this instance.
            result.UniPort = UniPort.Clone();
            result.Rate = Rate;
            return result;
        }

		/// <summary>Creates a new copy of this <see cref="SetOnuPortBroadcastRateFilteringRequest"/> instance boxed as an object.</summary>
        /// <returns>A copy of this <see cref="SetOnuPortBroadcastRateFilteringRequest"/> instance boxed as an object.</returns>
		object ICloneable.Clone() { return Clone(); }

	    /// <summary>
	    /// Returns a copy of this message instance with its relevant fields and type set to the <see cref="GetOnuPortBroadcastRateFilteringResponse"/> equivalent
	    /// </summary>
	    /// <returns>A copy of this message instance converted to a <see cref="GetOnuPortBroadcastRateFilteringResponse"/></returns>
	    public GetOnuPortBroadcastRateFilteringResponse ToGetResponse()
	    {
	        GetOnuPortBroadcastRateFilteringResponse result = new GetOnuPortBroadcastRateFilteringResponse();
	        // Port and rate move across unchanged, so a Set request shows as the Get response it
	        // should produce.
	        result.UniPort = UniPort.Clone();
			result.Rate = Rate;
	        return result;
	    }

        /// <summary>Send result wrapper to expose casted request/response objects</summary>
		public new class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
                // Only successful replies are checked. A mismatched UniPort throws
                // IDFieldMismatchException, so a reply meant for a different port is never
                // accepted silently. The check runs in the constructor, before Send's error check.
                if(IsSuccess && !Request.UniPort.Equals(Response.UniPort))
                {
                    throw new IDFieldMismatchException(string.Format(
                        "ID field mismatch! UniPort value was {0}, is now {1}", Request.UniPort, Response.UniPort));
                }
			}

			/// <summary>Request in question</summary>
			public new SetOnuPortBroadcastRateFilteringRequest Request { get { return (SetOnuPortBroadcastRateFilteringRequest)base.Request; } }

			/// <summary>Response received</summary>
			public new SetOnuPortBroadcastRateFilteringResponse Response { get { return (SetOnuPortBroadcastRateFilteringResponse)base.Response; } }
		}
	}
}
