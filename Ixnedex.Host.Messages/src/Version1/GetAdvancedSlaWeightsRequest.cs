/*
 * Request payload for message 180, holding the Target and Dir inherited from
 * GetAdvancedSlaWeightsRequestBase. Each TrySend passes this request together with a new
 * GetAdvancedSlaWeightsResponse to OltCommunication.Send and wraps the outcome in a SendResult.
 * The Send variants then call ThrowErrorExceptions. On success, the SendResult constructor checks
 * that the response echoes both ID fields and throws IDFieldMismatchException if either differs,
 * so even TrySend can throw. Clone and ToSetResponse copy Target through LogLink.Clone, so the
 * copy does not share the LogLink instance with this request.
 */
using System;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Payload of the GetAdvancedSlaWeights request message.
    /// </summary>
    public class GetAdvancedSlaWeightsRequest : GetAdvancedSlaWeightsRequestBase, IMessageRequest, ICloneable,
                                                IEquatable<GetAdvancedSlaWeightsRequest>
    {
        public GetAdvancedSlaWeightsRequest()
        {
        }
        /// <summary>
        /// Goes through the property setters, so a null target raises ArgumentNullException after
        /// the default LogLink was already set by this().
        /// </summary>
        public GetAdvancedSlaWeightsRequest(LogLink target,
                                         Direction dir)
            : this()
        {
            this.Target = target;
            this.Dir = dir;
        }
        /// <summary>
        /// Implemented explicitly, so the ID 180 is seen only through IMessagePart; it matches the
        /// descriptor and the response class.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 180; }
        }

        #region Send methods

        /// <summary>
        /// Creates a new SendResult containing the results of the send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            // No timeout argument is passed here, unlike the two other TrySend overloads.
            return new SendResult(olt.Send(this, new GetAdvancedSlaWeightsResponse()));
        }

        /// <summary>
        /// Creates a new SendResult containing the results of the send.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            // Error handling is left to ThrowErrorExceptions on the base result; an ID mismatch
            // has already thrown inside the SendResult constructor.
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Creates a new SendResult containing the results of the send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the parameterless-timeout variant, but the TimeSpan is forwarded to
            // OltCommunication.Send.
            return new SendResult(olt.Send(this, new GetAdvancedSlaWeightsResponse(), timeout));
        }

        /// <summary>
        /// Creates a new SendResult containing the results of the send.
        /// </summary>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Creates a new SendResult containing the results of the send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // The timeout in milliseconds is forwarded as an int, the third form Send accepts.
            return new SendResult(olt.Send(this, new GetAdvancedSlaWeightsResponse(), timeoutMs));
        }

        /// <summary>
        /// Creates a new SendResult containing the results of the send.
        /// </summary>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #endregion Send methods

        /// <summary>
        /// Adds no fields of its own, so equality is the base comparison of Target and Dir.
        /// </summary>
        public bool Equals(GetAdvancedSlaWeightsRequest other)
        {
            if (other == null)
                return false;
            return base.Equals(other);
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The request adds no bytes beyond the base layout, so Pack, Unpack and GetByteLength
            // only forward to the base.
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            // Yields the base's 11 bytes: 10 for Target and 1 for Dir.
            int length = base.GetByteLength();
            return length;
        }

        #region Conversion methods and classes

        public GetAdvancedSlaWeightsRequest Clone()
        {
            GetAdvancedSlaWeightsRequest newClone = new GetAdvancedSlaWeightsRequest();
            // Target is a reference type, so it is cloned to keep the copy independent, while Dir
            // is an enum and is copied by value.
            newClone.Target = Target.Clone();
            newClone.Dir = Dir;
            return newClone;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        public SetAdvancedSlaWeightsResponse ToSetResponse()
        {
            SetAdvancedSlaWeightsResponse newSetResponse = new SetAdvancedSlaWeightsResponse();
            // Only the ID fields are copied, so the new Set response's other members keep the
            // values its constructor gives them.
            newSetResponse.Target = this.Target.Clone();
            newSetResponse.Dir = this.Dir;
            return newSetResponse;
        }

        #endregion

        /// <summary>
        /// Contains the results of sending a GetAdvancedSlaWeightsRequest message.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            /// <summary>
            /// The base constructor copies the raw result, and the typed Request and Response
            /// properties below cast it back to this message's types.
            /// </summary>
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // The ID fields are compared only after a successful send, so a failed send never
                // throws IDFieldMismatchException from here.
                if (IsSuccess)
                {
                    // LogLink.Equals decides the match; the message names the value sent and the
                    // value that came back.
                    if (!Request.Target
                                .Equals(Response.Target))
                        throw new IDFieldMismatchException(
                            String.Format("ID field mismatch! Target value was {0}, is now {1}",
                                          Request.Target, Response.Target));
                    // Dir is compared the same way once Target has matched, so the Target check
                    // throws first if both differ.
                    if (!Request.Dir
                                .Equals(Response.Dir))
                        throw new IDFieldMismatchException(
                            String.Format("ID field mismatch! Dir value was {0}, is now {1}", Request.Dir,
                                          Response.Dir));
                }
            }

            /// <summary>
            /// The new modifier hides the untyped base property; the cast throws
            /// InvalidCastException if the stored request is of another type.
            /// </summary>
            public new GetAdvancedSlaWeightsRequest Request
            {
                get { return (GetAdvancedSlaWeightsRequest)base.Request; }
            }
            /// <summary>
            /// Hides the base Response with a cast to this message's response type, the type
            /// TrySend passed to OltCommunication.Send.
            /// </summary>
            public new GetAdvancedSlaWeightsResponse Response
            {
                get { return (GetAdvancedSlaWeightsResponse)base.Response; }
            }
        }
    }
}
