/*
 * Request half of the maximum-group-number get message (ID 0x11A), addressed by a TargetPort label
 * held in the base class. Each TrySend overload passes itself and a fresh response object to
 * OltCommunication.Send and wraps the outcome in a SendResult, which checks that the reply names
 * the same port. The Send overloads do the same, then call ThrowErrorExceptions so failures
 * surface as exceptions rather than staying in the result. Packing, length and equality add
 * nothing to the base class; Clone and ToSetResponse deep-copy the port label.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetTelbezoGroupNumberMaxRequest : GetTelbezoGroupNumberMaxRequestBase, IMessageRequest, IEquatable<GetTelbezoGroupNumberMaxRequest>
    {
        public GetTelbezoGroupNumberMaxRequest() : base() { }

        /// <summary>
        /// Chains to the default constructor first so base initialisation runs before TargetPort is
        /// assigned.
        /// </summary>
        public GetTelbezoGroupNumberMaxRequest(TelbezoOnuPortLabelBase targetPort)
            : this()
        {
            TargetPort = targetPort;
        }

        #region IMessagePart Members

        /// <summary>
        /// Explicit interface member; the response type reports the same ID 0x11A.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 0x11A; }
        }
        #endregion


        /// <summary>
        /// Typed view of a send outcome that also validates the echoed ID field on construction.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Checked only after a successful send; a reply for another port throws
                // IDFieldMismatchException even from TrySend, which otherwise leaves errors inside
                // the result.
                if (IsSuccess && !Request.TargetPort.Equals(Response.TargetPort))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetPort value was {0}, is now {1}", Request.TargetPort, Response.TargetPort));
                }
            }

            /// <summary>
            /// Hides the base property with a typed cast, which holds because only this class's
            /// TrySend builds these results.
            /// </summary>
            public new GetTelbezoGroupNumberMaxRequest Request
            {
                get { return (GetTelbezoGroupNumberMaxRequest)base.Request; }
            }

            public new GetTelbezoGroupNumberMaxResponse Response
            {                
                get { return (GetTelbezoGroupNumberMaxResponse)base.Response; }
            }        }

        public SendResult TrySend(OltCommunication olt)
        {
            // A new, empty response object is handed to Send for the reply, so results never share
            // a response instance.
            return new SendResult(olt.Send(this, new GetTelbezoGroupNumberMaxResponse()));
        }

        public GetTelbezoGroupNumberMaxRequest.SendResult Send(OltCommunication olt)
        {
            // Send is TrySend followed by throwing any recorded error.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Same as the plain overload but passes a TimeSpan timeout to Send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetTelbezoGroupNumberMaxResponse(), timeout));
        }

        public GetTelbezoGroupNumberMaxRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Timeout given in milliseconds instead of a TimeSpan.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetTelbezoGroupNumberMaxResponse(), timeoutMs));
        }

        public GetTelbezoGroupNumberMaxRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Null gives false; otherwise comparison is left entirely to the base class fields.
        /// </summary>
        public bool Equals(GetTelbezoGroupNumberMaxRequest other)
        {
            if (other == null)

                return false;

            return base.Equals(other);
        }

        /// <summary>
        /// This class adds no fields of its own, so the wire layout is exactly the base class's.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override Int32 GetByteLength()
        {
            Int32 byteLength = base.GetByteLength();

            return byteLength;
        }

        public GetTelbezoGroupNumberMaxRequest Clone()
        {
            var pkt = new GetTelbezoGroupNumberMaxRequest();

            // Deep-copies the port label so the clone and the original can be changed
            // independently; Clone returns object, hence the cast.
            pkt.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();

            return pkt;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Builds the set response for the converter; it carries only the port, since the get
        /// request holds no other values.
        /// </summary>
        public SetTelbezoGroupNumberMaxResponse ToSetResponse()
        {
            var pkt = new SetTelbezoGroupNumberMaxResponse();

            pkt.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();

            return pkt;
        }
    }
}
