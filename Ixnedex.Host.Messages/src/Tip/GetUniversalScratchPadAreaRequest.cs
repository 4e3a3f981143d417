namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using Ixnedex.Host.MessageFramework;
    using OltCommunicationLib;
    using Utilities;
    using System.IO;

    /// <summary>
    /// Request to read all area settings
    /// </summary>
    public class GetUniversalScratchPadAreaRequest : GetUniversalScratchPadAreaRequestBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetUniversalScratchPadAreaRequest>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public GetUniversalScratchPadAreaRequest()
        {
        }

        /// <summary>
        /// ID of the message
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                // Message ID 77 identifies this request to the line terminal.
                return 77;
            }
        }

    /// <summary>
    /// Tests for structure equality
    /// </summary>
    public bool Equals(GetUniversalScratchPadAreaRequest other)
    {
        if (other == null) 
        {
            return false;
        }

        // The request adds no fields of its own, so equality, packing and length are all those of
        // the base class.
        return base.Equals(other);
    }

        /// <summary>
        /// Packs the data structure using the binary format.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks the data structure from the binary format.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Gets the byte length of the data structure
        /// </summary>
        public override int GetByteLength()
        {
            int byteLength = base.GetByteLength();
            return byteLength;
        }

        /// <summary>
        /// Clone this structure
        /// </summary>
        public GetUniversalScratchPadAreaRequest Clone()
        {
            GetUniversalScratchPadAreaRequest clone = new GetUniversalScratchPadAreaRequest();
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Create a suitable response for this request
        /// </summary>
        public SetUniversalScratchPadAreaResponse ToSetResponse()
        {
            SetUniversalScratchPadAreaResponse response = new SetUniversalScratchPadAreaResponse();
            return response;
        }

        /// <summary>
        /// Result type for Send and TrySend
        /// </summary>
        public new class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Wraps the raw result so Request and Response come back as the scratch-pad types.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }

            /// <summary>
            /// Gets the request
            /// </summary>
            public new GetUniversalScratchPadAreaRequest Request
            {
                get
                {
                    // The cast throws InvalidCastException if the stored request is of another
                    // type. A null value passes through as null.
                    return (GetUniversalScratchPadAreaRequest)base.Request;
                }
            }

            /// <summary>
            /// Gets the response
            /// </summary>
            public new GetUniversalScratchPadAreaResponse Response
            {
                get
                {
                    // Same rule as Request: a response object of another type throws
                    // InvalidCastException.
                    return (GetUniversalScratchPadAreaResponse)base.Response;
                }
            }
        }

        /// <summary>
        /// Send this message 
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is created for each send, so separate sends never share one.
            // TrySend does not call ThrowErrorExceptions, so callers inspect the result
            // themselves.
            return new SendResult(olt.Send(this, new GetUniversalScratchPadAreaResponse()));
        }

        /// <summary>
        /// Send this message 
        /// </summary>
        /// <exception cref="IOCommunication.SendException">Thrown if send failed</exception>
        /// <exception cref="ResponseMessageException">Thrown if unexpected response type is received</exception>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = this.TrySend(olt);
            // This is the only difference from TrySend: error results are turned into exceptions
            // here.
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Send this message 
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Same as TrySend above, with the wait bounded by the given timeout.
            return new SendResult(olt.Send(this, new GetUniversalScratchPadAreaResponse(), timeout));
        }

        /// <summary>
        /// Send this message 
        /// </summary>
        /// <exception cref="IOCommunication.SendException">Thrown if send failed</exception>
        /// <exception cref="ResponseMessageException">Thrown if unexpected response type is received</exception>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Send this message 
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // Same as the TimeSpan overload, with the timeout in milliseconds.
            return new SendResult(olt.Send(this, new GetUniversalScratchPadAreaResponse(), timeoutMs));
        }

        /// <summary>
        /// Send this message 
        /// </summary>
        /// <exception cref="IOCommunication.SendException">Thrown if send failed</exception>
        /// <exception cref="ResponseMessageException">Thrown if unexpected response type is received</exception>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
    }
}
