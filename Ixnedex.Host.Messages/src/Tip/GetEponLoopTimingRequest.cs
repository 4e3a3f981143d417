/*
 * Implements the request side of message 0x0166, which asks the OLT for loop timing on one Port.
 * Its three TrySend overloads pass the request and an empty GetEponLoopTimingResponse to
 * OltCommunication.Send, using either the default timeout, a TimeSpan or milliseconds, and wrap
 * the reply in SendResult. Each Send overload calls the matching TrySend and then
 * ThrowErrorExceptions. SendResult checks that a successful reply names the same Port as the
 * request. Packing and equality defer to GetEponLoopTimingRequestBase.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Implements the GetEponLoopTiming_Request message
    /// </summary>
    public class GetEponLoopTimingRequest :
        GetEponLoopTimingRequestBase,
        IMessageRequest,
        ICloneable<GetEponLoopTimingRequest>,
        IEquatable<GetEponLoopTimingRequest>
    {
        public GetEponLoopTimingRequest()
        {
        }

        public GetEponLoopTimingRequest(PortLabel port)
            : this()
        {
            this.Port = port;
        }

        #region IMessagePart Members
        ushort IMessagePart.MessageID { get { return 0x0166; } }
        #endregion

        #region TrySend(...) and Send(...) implementations

        #region default no timeout

        /// <summary>
        /// The fresh response object is the one Send fills in. TrySend reports failures through the
        /// result instead of throwing, except for the Port mismatch raised in SendResult's
        /// constructor.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(
                olt.Send(
                    this,
                    new GetEponLoopTimingResponse()
                    )
                );
        }

        /// <summary>
        /// Same as TrySend but calls ThrowErrorExceptions on the result, so a failed exchange
        /// surfaces as an exception; the TimeSpan and int overloads below follow the same pattern.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion


        #region TimeSpan timeout

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(
                olt.Send(
                    this,
                    new GetEponLoopTimingResponse(),
                    timeout
                    )
                );
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion

        #region int timeout

        /// <summary>
        /// The timeout here is in milliseconds, while the TimeSpan overload above goes to a
        /// separate Send overload.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(
                olt.Send(
                    this,
                    new GetEponLoopTimingResponse(),
                    timeoutMs
                    )
                );
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion


        #endregion


        #region IEquatable<GetEponLoopTimingRequest> Members

        /// <summary>
        /// A null argument is unequal; otherwise the comparison falls to the base class, which
        /// holds Port.
        /// </summary>
        public bool Equals(GetEponLoopTimingRequest other)
        {
            if (other == null)
            {
                return false;
            }
            return base.Equals(other);
        }
        #endregion

        #region IPackable Members

        /// <summary>
        /// The request adds no fields of its own, so packing, unpacking and size are exactly those
        /// of the base.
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
            int size = base.GetByteLength();
            return size;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Hides the base Clone to return the derived type; only Port is copied, via Port.Clone,
        /// since it is the only request field.
        /// </summary>
        public new GetEponLoopTimingRequest Clone()
        {
            GetEponLoopTimingRequest result = new GetEponLoopTimingRequest();
            result.Port = this.Port.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Builds the Set response that the descriptor's request converter returns; only Port
        /// carries over.
        /// </summary>
        public SetEponLoopTimingResponse ToSetResponse()
        {
            SetEponLoopTimingResponse result = new SetEponLoopTimingResponse();
            result.Port = this.Port.Clone();
            return result;
        }

        /// <summary>
        /// Stores the result of a Send request, providing response fields (if successful)
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Runs when TrySend wraps the reply. On success it throws IDFieldMismatchException if
            /// the reply's Port differs from the request's, for example when a request for one port
            /// is answered for another. Unsuccessful results are not checked.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (IsSuccess && !Request.Port.Equals(Response.Port))
                {
                    throw new IDFieldMismatchException(
                        string.Format(
                        "ID field mismatch! Port value was {0}, is now {1}",
                        Request.Port, Response.Port
                        ));
                }
            }

            /// <summary>
            /// Typed views of the base Request and Response; the casts hold because TrySend always
            /// supplies this request and a GetEponLoopTimingResponse.
            /// </summary>
            public new GetEponLoopTimingRequest Request
            {
                get { return (GetEponLoopTimingRequest)base.Request; }
            }
            public new GetEponLoopTimingResponse Response
            {
                get { return (GetEponLoopTimingResponse)base.Response; }
            }
        }

    }
}
