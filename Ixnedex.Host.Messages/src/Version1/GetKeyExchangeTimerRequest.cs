/*
 * Builds and sends the request half of the Get Key Exchange Timer exchange, which carries only the
 * Link it inherits from its base. TrySend hands the request and a fresh empty response to
 * OltCommunication.Send and wraps the outcome in SendResult, whose constructor checks that a
 * successful reply names the same Link. Send does the same and then raises any error the result
 * holds. Packing, length and equality add nothing of their own and defer to the base class. Clone
 * and ToSetResponse each build a new object whose Link comes from Link.Clone().
 */
namespace Ixnedex.Host.Messages.Version1
{
    using System;
    using System.IO;
    using OltCommunicationLib;
    using Ixnedex.Host.Messages.Version1.Structures;
    using Ixnedex.Host.MessageFramework;
    using Utilities;

    public class GetKeyExchangeTimerRequest : GetKeyExchangeTimerRequestBase, IMessageRequest, IEquatable<GetKeyExchangeTimerRequest>
    {
        public GetKeyExchangeTimerRequest() : base() {}

        public GetKeyExchangeTimerRequest(LogLink link) : this()
        {
            this.Link = link;
        }

        #region IMessagePart methods

        UInt16 IMessagePart.MessageID
        {
            // 0x42 is 66, the number the descriptor registers for this message, and the response
            // reports the same value.
            get { return 0x42; }
        }

        #endregion

        #region CommunicationExtension methods

        /// <summary>
        /// A new empty response object is passed on every call. TrySend never calls
        /// ThrowErrorExceptions, but it can still throw IDFieldMismatchException, because that
        /// check runs inside the SendResult constructor.
        /// </summary>
        public GetKeyExchangeTimerRequest.SendResult TrySend(OltCommunication olt)
        {
            return new GetKeyExchangeTimerRequest.SendResult(olt.Send(this, new GetKeyExchangeTimerResponse()));
        }

        /// <summary>
        /// Same as TrySend(olt) followed by ThrowErrorExceptions. The result comes back only if no
        /// error exception was raised.
        /// </summary>
        public GetKeyExchangeTimerRequest.SendResult Send(OltCommunication olt)
        {
            GetKeyExchangeTimerRequest.SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// The timeout overloads differ only in passing either a TimeSpan or a count of
        /// milliseconds on to OltCommunication.Send.
        /// </summary>
        public GetKeyExchangeTimerRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new GetKeyExchangeTimerRequest.SendResult(olt.Send(this, new GetKeyExchangeTimerResponse(), timeout));
        }

        public GetKeyExchangeTimerRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            GetKeyExchangeTimerRequest.SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public GetKeyExchangeTimerRequest.SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
        {
            return new GetKeyExchangeTimerRequest.SendResult(olt.Send(this, new GetKeyExchangeTimerResponse(), timeoutMs));
        }

        public GetKeyExchangeTimerRequest.SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            GetKeyExchangeTimerRequest.SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #endregion

        #region IEquatable Members

        /// <summary>
        /// A null argument gives false. Otherwise the base comparison decides, since this class
        /// adds no fields.
        /// </summary>
        public bool Equals(GetKeyExchangeTimerRequest other)
        {
            if (other == null)
            {
                return false;
            }
            return base.Equals(other);
        }

        #endregion

        #region Data Serialization Methods

        /// <summary>
        /// Delegates to the base, so the wire layout is exactly the base's; Unpack and
        /// GetByteLength follow the same rule.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion

        #region IHasByteLength Members

        public override int GetByteLength()
        {
            Int32 byteLength = base.GetByteLength();
            return byteLength;
        }

        #endregion

        #region IRequest methods

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Builds a new instance and takes Link through Link.Clone() instead of copying the
        /// reference.
        /// </summary>
        public new GetKeyExchangeTimerRequest Clone()
        {
            GetKeyExchangeTimerRequest clone = new GetKeyExchangeTimerRequest();
            clone.Link = this.Link.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion ICloneable Members

        /// <summary>
        /// Hides the base ToSetResponse so it can return the concrete SetKeyExchangeTimerResponse.
        /// Only Link is assigned; nothing else is set on the result.
        /// </summary>
        public new SetKeyExchangeTimerResponse ToSetResponse()
        {
            SetKeyExchangeTimerResponse result = new SetKeyExchangeTimerResponse();

            result.Link = this.Link.Clone();

            return result;
        }
        #region SendResult Class

        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// When the result is successful but the response Link differs from the request's, this
            /// constructor throws IDFieldMismatchException, so a reply about another link never
            /// reaches the caller. Failed results skip the check.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base (result)
            {
                if (this.IsSuccess &&
                    !this.Request.Link.Equals(this.Response.Link))
                {
                    throw new IDFieldMismatchException(String.Format(
                        "ID field mismatch! Link value was {0}, is now {1}",
                        this.Request.Link,
                        this.Response.Link));;
                }
            }

            /// <summary>
            /// Narrows the base Request to this message's type with a cast, which throws
            /// InvalidCastException if the base holds another type; Response below works the same
            /// way.
            /// </summary>
            public new GetKeyExchangeTimerRequest Request
            {
                get { return (GetKeyExchangeTimerRequest)base.Request; }
            }

            public new GetKeyExchangeTimerResponse Response
            {
                get { return (GetKeyExchangeTimerResponse)base.Response; }
            }
        }
        #endregion SendResult Class
    }
}
