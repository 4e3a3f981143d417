/*
 * Wraps the parameterless get-default-OAM-rate query for sending to an OLT. Each send is paired
 * with a new, empty GetDefaultOamRateResponse. The TrySend overloads return the result without
 * raising, while the Send overloads call TrySend and then ThrowErrorExceptions, so failures
 * surface as exceptions. Packing, unpacking and length all defer to the base, and the class
 * declares no fields of its own.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetDefaultOamRateRequest : GetDefaultOamRateRequestBase, IMessageRequest, ICloneable, IEquatable<GetDefaultOamRateRequest>
    {
        public GetDefaultOamRateRequest ()
            : base()
        {
        }

        /// <summary>
        /// Explicit interface implementation, visible only when the request is used through
        /// IMessagePart.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 0;
            }
        }

        public SendResult TrySend(OltCommunication olt)
        {
            // A new response instance is created for each send, so results from separate sends
            // never share a response object.
            return new SendResult(olt.Send(this, new GetDefaultOamRateResponse()));
        }

        /// <summary>
        /// Same as TrySend, but raises any error held in the result; the result is returned only
        /// when nothing is thrown.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult ret = TrySend(olt);
            ret.ThrowErrorExceptions();
            return ret;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetDefaultOamRateResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult ret = TrySend(olt, timeout);
            ret.ThrowErrorExceptions();
            return ret;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetDefaultOamRateResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult ret = TrySend(olt, timeoutMs);
            ret.ThrowErrorExceptions();
            return ret;
        }

        /// <summary>
        /// Narrows the base result's Request and Response to this message's types by casting; the
        /// casts hold for results built here because every TrySend overload passes this request and
        /// a GetDefaultOamRateResponse.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }

            public new GetDefaultOamRateRequest Request
            {
                get
                {
                    return (GetDefaultOamRateRequest)base.Request;
                }
            }

            public new GetDefaultOamRateResponse Response
            {
                get
                {
                    return (GetDefaultOamRateResponse)base.Response;
                }
            }
        }

        /// <summary>
        /// A null argument gives false; otherwise equality is decided entirely by the base.
        /// </summary>
        public bool Equals(GetDefaultOamRateRequest other)
        {
            if (other == null)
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
        /// Returns a new instance without copying anything, since this class declares no fields of
        /// its own.
        /// </summary>
        public new GetDefaultOamRateRequest Clone()
        {
            var clone = new GetDefaultOamRateRequest ();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Produces an empty set response; no values are carried over from the request.
        /// </summary>
        public SetDefaultOamRateResponse ToSetResponse ()
        {
            var response = new SetDefaultOamRateResponse ();
            return response;
        }
    }
}
