/*
 * Request for message 406, holding a DestId, a DomainId and a list of links. The fields and their
 * packing live in SetDestinationRequestBase, and this class adds sending, cloning and conversion.
 * Each TrySend overload sends the request with a fresh SetDestinationResponse to fill and wraps
 * the outcome in SendResult. Each Send does the same and then throws on error.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using System.IO;

namespace Ixnedex.Host.Messages.Tip
{
    public class SetDestinationRequest : SetDestinationRequestBase, IMessageRequest, IEquatable<SetDestinationRequest>
    {
        #region Constructors
        public SetDestinationRequest() { }
        public SetDestinationRequest(UInt16 destId, UInt16 domainId, IEnumerable<DestinationLink> links) : this()
        {
            this.DestId = destId;
            this.DomainId = domainId;
            // Links are appended to the list the base provides, so any entries already there stay
            // in front.
            this.Links.AddRange(links);
        }
        public SetDestinationRequest(UInt16 destId, UInt16 domainId, params DestinationLink[] links) : this()
        {
            this.DestId = destId;
            this.DomainId = domainId;
            this.Links.AddRange(links);
        }
        #endregion

        #region IMessagePart Members

        UInt16 IMessagePart.MessageID { get { return 406; } }

        #endregion

        #region Convenience Methods
        /// <summary>
        /// The three TrySend overloads differ only in how the timeout is given: none, a TimeSpan,
        /// or milliseconds.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetDestinationResponse()));
        }
        /// <summary>
        /// Returns the result after ThrowErrorExceptions, so on success the caller still gets the
        /// typed Request and Response.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            var result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetDestinationResponse(), timeout));
        }
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            var result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetDestinationResponse(), timeoutMs));
        }
        public SendResult Send(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
        {
            var result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #region Result Class
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
            {
                // The DestId check runs only on success and throws from the constructor, so even
                // TrySend throws IDFieldMismatchException when a reply echoes a different ID. A
                // request with DestId 7 answered with 9 yields "DestId value was 7, is now 9".
                if (this.IsSuccess)
                {
                    if (!this.Request.DestId.Equals(this.Response.DestId))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! DestId value was {0}, is now {1}", this.Request.DestId, this.Response.DestId));
                }
            }

            /// <summary>
            /// Hides the base properties behind typed casts, which rely on the base holding the
            /// objects that TrySend passed to olt.Send.
            /// </summary>
            public new SetDestinationRequest Request { get { return (SetDestinationRequest)base.Request; } }
            public new SetDestinationResponse Response { get { return (SetDestinationResponse)base.Response; } }
        }
        #endregion
        #endregion

        #region IPackable Members

        /// <summary>
        /// Pack, Unpack and GetByteLength add nothing to the base layout.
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
            Int32 length = base.GetByteLength();
            return length;
        }

        #endregion

        #region IEquatable Members

        public bool Equals(SetDestinationRequest other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// LinksCount is not assigned, and the clone gets its own list through Links.Clone.
        /// </summary>
        public SetDestinationRequest Clone()
        {
            var clone = new SetDestinationRequest();
            clone.DestId = DestId;
            clone.DomainId = DomainId;
            clone.Links = Links.Clone();
            return clone;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        #region Conversion Methods
        /// <summary>
        /// Builds the get reply this request implies. It uses a cloned Links list, so the two
        /// objects do not share one list instance. The descriptor's request converter calls this
        /// method.
        /// </summary>
        public GetDestinationResponse ToGetResponse()
        {
            var response = new GetDestinationResponse();
            response.DestId = this.DestId;
            response.DomainId = this.DomainId;
            response.Links = this.Links.Clone();
            return response;
        }
        #endregion
    }
}
