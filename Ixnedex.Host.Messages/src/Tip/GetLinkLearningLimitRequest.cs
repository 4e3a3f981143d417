/*
 * Request part of message 0x021C. Link and its packing come from GetLinkLearningLimitRequestBase,
 * so Pack, Unpack, Equals and GetByteLength here just defer to the base. TrySend hands the request
 * and a fresh response to OltCommunication.Send and wraps the outcome in SendResult, and each Send
 * overload adds ThrowErrorExceptions. On success, SendResult also checks that the OLT answered for
 * the same Link that was asked about.
 */
using System;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetLinkLearningLimitRequest : GetLinkLearningLimitRequestBase, IMessageRequest, ICloneable, IEquatable<GetLinkLearningLimitRequest>
    {
        #region Constructors


        /// <summary>
        /// Initializes a new instance of the <see cref="GetLinkLearningLimitRequest"/> class.
        /// </summary>
        public GetLinkLearningLimitRequest()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetLinkLearningLimitRequest"/> class with initialized values
        /// </summary>

        public GetLinkLearningLimitRequest(MacAddress link)
            : this()
        {
            // Goes through the Link setter, so a null link throws ArgumentNullException.
            Link = link;

        }

        #endregion

        #region IMessageRequest Members

        UInt16 IMessagePart.MessageID
        {
            get { return 0x021C; }
        }

        /// <summary>
        /// The response object passed in is new on every call, so separate sends never share one.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {

            return new SendResult(olt.Send(this, new GetLinkLearningLimitResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// The overloads differ only in how the timeout is passed on: none, a TimeSpan, or
        /// milliseconds.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {

            return new SendResult(olt.Send(this, new GetLinkLearningLimitResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {

            return new SendResult(olt.Send(this, new GetLinkLearningLimitResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }


        /// <summary>
        /// Hides the inherited SendResult so that Request and Response come back with this
        /// message's types.
        /// </summary>
        public new class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // This check runs inside the constructor, so even TrySend throws
                // IDFieldMismatchException when a successful reply names a different Link, for
                // example a request for one MAC answered with another. Failed sends skip the
                // check.
                if (IsSuccess)
                {
                    if (!Request.Link.Equals(Response.Link))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", Request.Link, Response.Link));

                }
            }

            public new GetLinkLearningLimitRequest Request
            {
                get { return (GetLinkLearningLimitRequest)base.Request; }
            }

            public new GetLinkLearningLimitResponse Response
            {
                get { return (GetLinkLearningLimitResponse)base.Response; }
            }

        }

        #endregion

        #region IEquatable<GetLinkLearningLimitRequest> Members

        public bool Equals(GetLinkLearningLimitRequest other)
        {
            if (other == null)
                return false;

            // Only Link is compared, through the base Equals.
            return base.Equals(other);
        }
        #endregion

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
            int len = base.GetByteLength();

            return len;
        }

        #region ICloneable Members

        public GetLinkLearningLimitRequest Clone()
        {
            GetLinkLearningLimitRequest copy = new GetLinkLearningLimitRequest();
            // Link is passed through MacAddress.Clone rather than assigned directly, unlike TryGet
            // in LinkLearningLimitUtil.
            copy.Link = Link.Clone();

            return copy;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

#pragma warning disable 612, 618

        /// <summary>
        /// Builds the Set response that the descriptor's converter needs. Warnings 612 and 618,
        /// about use of members marked Obsolete, are silenced around it. Only Link is copied,
        /// because the request has no limit to carry.
        /// </summary>
        public SetLinkLearningLimitResponse ToSetResponse()
        {
            var copy = new SetLinkLearningLimitResponse();
            copy.Link = Link.Clone();
            return copy;
        }
#pragma warning restore 612, 618

    }

}
