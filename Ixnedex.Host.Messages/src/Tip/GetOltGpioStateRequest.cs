/*
 * Request for message 0x0120 that asks for the state of the GPIO selected by Purpose. Purpose and
 * its wire format live in GetOltGpioStateRequestBase, and Pack, Unpack, GetByteLength and Equals
 * here only forward to that base. The TrySend overloads pair the request with a fresh
 * GetOltGpioStateResponse and wrap the reply in SendResult, which checks that Purpose was echoed;
 * the Send overloads also throw on any error.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetOltGpioStateRequest : GetOltGpioStateRequestBase, IMessageRequest, ICloneable, IEquatable<GetOltGpioStateRequest>
    {
        public GetOltGpioStateRequest()
        {
        }

        /// <summary>
        /// Chains to the parameterless constructor, then sets Purpose through the base property.
        /// </summary>
        public GetOltGpioStateRequest(OltGpioPurpose purpose)
            : this()
        {
            Purpose = purpose;
        }

        ushort IMessagePart.MessageID
        {
            get { return 0x0120; }
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // The fresh response object is the one the connection fills from the reply.
            return new SendResult(olt.Send(this, new GetOltGpioStateResponse()));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // Same as TrySend, except that error results become exceptions before the result is
            // returned.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOltGpioStateResponse(), timeout));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOltGpioStateResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        public bool Equals(GetOltGpioStateRequest other)
        {
            if ((object)other == null) return false;

            // Equality is decided by the base comparison alone, because this class adds no fields.
            return base.Equals((GetOltGpioStateRequestBase)other);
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
            int len = 0;

            // No fields are added here, so the length is exactly the base length.
            len += base.GetByteLength();

            return len;
        }

        public GetOltGpioStateRequest Clone()
        {
            GetOltGpioStateRequest other = new GetOltGpioStateRequest();

            other.Purpose = this.Purpose;

            return other;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Copies only Purpose into a new set response; GetOltGpioStateDescriptor's request
        /// converter calls this.
        /// </summary>
        public SetOltGpioStateResponse ToSetResponse()
        {
            SetOltGpioStateResponse result = new SetOltGpioStateResponse();
            result.Purpose = this.Purpose;
            return result;
        }

        /// <summary>
        /// For a successful exchange only, throws IDFieldMismatchException when the reply's Purpose
        /// differs from the request's, so a constructed result always refers to the GPIO that was
        /// asked for.
        /// </summary>
        public new class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                if (this.IsSuccess)
                {
                    if (!this.Request.Purpose.Equals(this.Response.Purpose))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Purpose"
                 + " value was {0}, is now {1}", this.Request.Purpose, this.Response.Purpose));
                }
            }

            /// <summary>
            /// Typed views of the base Request and Response, relying on TrySend having paired this
            /// request with a GetOltGpioStateResponse.
            /// </summary>
            public new GetOltGpioStateRequest Request
            {
                get { return (GetOltGpioStateRequest)base.Request; }
            }

            public new GetOltGpioStateResponse Response
            {
                get { return (GetOltGpioStateResponse)base.Response; }
            }
        }
    }
}
