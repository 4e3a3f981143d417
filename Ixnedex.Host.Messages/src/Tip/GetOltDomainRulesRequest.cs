/*
 * Builds the request for message 402, which carries only a domain ID, and sends it over an
 * OltCommunication connection. Each TrySend overload pairs the request with an empty
 * GetOltDomainRulesResponse for the connection to fill and wraps the outcome in SendResult.
 * SendResult rejects a successful reply whose DomainId differs from the request's. The Send
 * overloads do the same and then raise any recorded errors. Packing, length and equality come from
 * the base type, and the To methods give new Set and Delete responses the same domain.
 */
using System;
using System.IO;

using Utilities;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetOltDomainRulesRequest : GetOltDomainRulesRequestBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetOltDomainRulesRequest>
    {
        public GetOltDomainRulesRequest()
        {
        }

        public GetOltDomainRulesRequest(UInt16 domainId)
            : this()
        {
            DomainId = domainId;
        }

        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            get { return 402; }
        }

        #endregion IMessagePart Members

        /// <summary>
        /// Reports send errors in the result instead of throwing, so the caller checks IsSuccess. A
        /// new response object is handed over each time, so a reply from an earlier send is not
        /// reused.
        /// </summary>
        public GetOltDomainRulesRequest.SendResult TrySend(OltCommunication olt)
        {
            return new GetOltDomainRulesRequest.SendResult(olt.Send(this,
                new GetOltDomainRulesResponse()));
        }

        /// <summary>
        /// Same as TrySend, but calls ThrowErrorExceptions so that a failed exchange surfaces as an
        /// exception rather than only in the result.
        /// </summary>
        public GetOltDomainRulesRequest.SendResult Send(OltCommunication olt)
        {
            GetOltDomainRulesRequest.SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public GetOltDomainRulesRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new GetOltDomainRulesRequest.SendResult(olt.Send(this,
                new GetOltDomainRulesResponse(), timeout));
        }

        public GetOltDomainRulesRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            GetOltDomainRulesRequest.SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public GetOltDomainRulesRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new GetOltDomainRulesRequest.SendResult(olt.Send(this,
                new GetOltDomainRulesResponse(), timeoutMs));
        }

        public GetOltDomainRulesRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            GetOltDomainRulesRequest.SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// The ID check runs only when the exchange succeeded. A mismatch, for example request
            /// DomainId 5 answered with DomainId 7, throws IDFieldMismatchException from this
            /// constructor, so TrySend throws in that case too instead of returning a result.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
                {
                    if (IsSuccess)
                    {
                        if (!Request.DomainId.Equals(Response.DomainId))
                        {
                            throw new IDFieldMismatchException(
                                string.Format("ID field mismatch! DomainId value was {0}, is now {1}",
                                Request.DomainId, Response.DomainId));
                        }
                    }

                }

            /// <summary>
            /// Hides the base property with the concrete type. The cast relies on the base holding
            /// this class, which TrySend ensures by passing this.
            /// </summary>
            new public GetOltDomainRulesRequest Request
            {
                get { return (GetOltDomainRulesRequest)base.Request; }
            }

            new public GetOltDomainRulesResponse Response
            {
                get { return (GetOltDomainRulesResponse)base.Response; }
            }
        }





        /// <summary>
        /// A null argument compares unequal; any other case is decided by the base type's Equals.
        /// </summary>
        public bool Equals(GetOltDomainRulesRequest other)
        {
            if (other == null)
                return false;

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

        override public int GetByteLength()
        {
            int ret = base.GetByteLength();

            return ret;
        }

        /// <summary>
        /// A new request with the same DomainId; there are no list fields to copy.
        /// </summary>
        public GetOltDomainRulesRequest Clone()
        {
            GetOltDomainRulesRequest ret = new GetOltDomainRulesRequest();


            ret.DomainId = DomainId;

            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Only DomainId is copied; the Set response gets nothing else from the request.
        /// </summary>
        public SetOltDomainRulesResponse ToSetResponse()
        {
            SetOltDomainRulesResponse ret = new SetOltDomainRulesResponse();


            ret.DomainId = DomainId;

            return ret;
        }

        public DeleteOltDomainRulesResponse ToDeleteResponse()
        {
            DeleteOltDomainRulesResponse ret = new DeleteOltDomainRulesResponse();


            ret.DomainId = DomainId;

            return ret;
        }
    }

}
