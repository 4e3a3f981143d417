/*
 * Holds the outgoing get request for message 366, which carries only the Port inherited from its
 * base. It sends itself over an OltCommunication together with a new empty response object. Each
 * TrySend overload (default, TimeSpan or millisecond timeout) wraps the raw result in SendResult,
 * whose constructor checks that the reply names the same port. The matching Send overload then
 * calls ThrowErrorExceptions on that result before returning it.
 */
#pragma warning disable 1591

using System;
using System.IO;

using JetBrains.Annotations;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// GetMpcpDeregistrationTimeoutRequest
    /// </summary>
    [PublicAPI]
    public class GetMpcpDeregistrationTimeoutRequest : GetMpcpDeregistrationTimeoutRequestBase, IMessageRequest, ICloneable, IEquatable<GetMpcpDeregistrationTimeoutRequest>
    {
        public GetMpcpDeregistrationTimeoutRequest()
        {
        }
        public GetMpcpDeregistrationTimeoutRequest(PortLabel port) 
            : this()
        {
            Port           = port;
        }

        UInt16 IMessagePart.MessageID // interface implementation
        {
            get { return 366; }
        }

        public SendResult TrySend(OltCommunication olt)
        {
            // A new response instance is created for every send, so no two sends share a response
            // object.
            return new SendResult(olt.Send(this, new GetMpcpDeregistrationTimeoutResponse()));
        }

        /// <summary>
        /// TrySend never calls ThrowErrorExceptions, so a caller that uses it must inspect the
        /// returned result. The one exception is an ID mismatch, which the SendResult constructor
        /// throws.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);

            result.ThrowErrorExceptions();

            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetMpcpDeregistrationTimeoutResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);

            result.ThrowErrorExceptions();

            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetMpcpDeregistrationTimeoutResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);

            result.ThrowErrorExceptions();

            return result;
        }

        public bool Equals(GetMpcpDeregistrationTimeoutRequest other)
        {
            if(other == null) return false;

            return base.Equals(other);
        }

        /// <summary>
        /// Pack, Unpack and GetByteLength add nothing to the base, so the payload is just the Port.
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
            var retVal = base.GetByteLength();
            return retVal;
        }

        [PublicAPI]
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Only a successful exchange is checked. If the request asked for port A and the reply
            /// carries port B, IDFieldMismatchException is thrown with both values, so even TrySend
            /// can throw.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                if(IsSuccess && !Request.Port.Equals(Response.Port))
                {
                    throw new IDFieldMismatchException(string.Format(
                        "ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
                }
            }

            /// <summary>
            /// These properties hide the base ones with typed casts, which rely on the stored
            /// request and response having the types that the TrySend overloads pass in.
            /// </summary>
            public new GetMpcpDeregistrationTimeoutRequest Request
            {
                get { return (GetMpcpDeregistrationTimeoutRequest) base.Request; }
            }

            public new GetMpcpDeregistrationTimeoutResponse Response
            {
                get { return (GetMpcpDeregistrationTimeoutResponse) base.Response; }
            }
        }

        /// <summary>
        /// Copies Port through Port.Clone() instead of sharing the reference, as ToSetResponse
        /// below also does.
        /// </summary>
        public new GetMpcpDeregistrationTimeoutRequest Clone()
        {
            var newObj     = new GetMpcpDeregistrationTimeoutRequest();
            newObj.Port    = Port.Clone();

            return newObj;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        public SetMpcpDeregistrationTimeoutResponse ToSetResponse()
        {
            var retVal = new SetMpcpDeregistrationTimeoutResponse();
            retVal.Port = Port.Clone();
            return retVal;
        }
    }
}
