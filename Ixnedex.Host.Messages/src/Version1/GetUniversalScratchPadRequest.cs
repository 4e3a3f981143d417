/*
 * Defines the request half of message 77, which adds no fields of its own: packing, unpacking,
 * byte length and equality all defer to GetUniversalScratchPadRequestBase. Each TrySend overload
 * passes the request and a fresh GetUniversalScratchPadResponse to OltCommunication.Send and wraps
 * the outcome in SendResult, whose Request and Response properties cast back to the concrete
 * types. Each Send overload runs the matching TrySend and then calls ThrowErrorExceptions on the
 * result before returning it.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    public partial class GetUniversalScratchPadRequest : GetUniversalScratchPadRequestBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetUniversalScratchPadRequest>
    {
        public GetUniversalScratchPadRequest()
        {
        }

        /// <summary>
        /// GetUniversalScratchPadResponse returns the same ID, 77, so change both together.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 77;
            }
        }

        /// <summary>
        /// The three TrySend overloads differ only in timeout: none, a TimeSpan, or a count of
        /// milliseconds, each passed straight through to OltCommunication.Send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetUniversalScratchPadResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetUniversalScratchPadResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetUniversalScratchPadResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// A null argument gives false before the base comparison runs; this class declares no
        /// state of its own to compare.
        /// </summary>
        public bool Equals(GetUniversalScratchPadRequest other)
        {
            if ((object)other == null)
            {
                return false;
            }
            return base.Equals(other);
        }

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
            int length = base.GetByteLength();
            return length;
        }

        /// <summary>
        /// Builds a fresh instance without copying anything, including any state the base class
        /// holds.
        /// </summary>
        public GetUniversalScratchPadRequest Clone()
        {
            GetUniversalScratchPadRequest clone = new GetUniversalScratchPadRequest();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// The result of sending this message.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }

            /// <summary>
            /// The cast throws InvalidCastException if the underlying request is of another type; a
            /// null request comes back as null.
            /// </summary>
            public new GetUniversalScratchPadRequest Request
            {
                get
                {
                    return (GetUniversalScratchPadRequest)base.Request;
                }
            }

            public new GetUniversalScratchPadResponse Response
            {
                get
                {
                    return (GetUniversalScratchPadResponse)base.Response;
                }
            }
        }
    }
}
