using System;
using System.IO;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This command reads the OAM transmit rate control configuration.
    /// </summary>
    public class GetLinkOamRateControlRequest : 
        GetLinkOamRateControlRequestBase, 
        IMessageRequest,
        IMessagePart,
        ICloneable,
        IEquatable<GetLinkOamRateControlRequest>
    {

        #region Instance Constructors

        /// <summary>
        /// Instantiate a new instance of the GetLinkOamRateControlRequest request MessagePart for a particular Link.
        /// </summary>
        /// <param name="link">Unique identifier of the link connected to the ONU.</param>
        public GetLinkOamRateControlRequest(MacAddress link)
            : this()
        {
            // The link is the ID field; a reply whose link differs from this value is rejected
            // when the result is built.
            Link = link;
        }

        /// <summary>
        /// Instantiate a new instance of the GetLinkOamRateControlRequest request MessagePart. This should only be used when creating an instance that will be unpacked. Useful in list fields.
        /// </summary>
        public GetLinkOamRateControlRequest()
            : base()
        {
        }

        #endregion Instance Constructors

        #region MessagePart Implementation

        /// <summary>
        /// Must equal the ID in GetLinkOamRateControlResponse and in the descriptor (153), so
        /// request, reply and descriptor stay paired.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 153; } }

        #endregion MessagePart Implementation

        #region Send Methods Generic

        /// <summary>
        /// Attempts to send the message with the default timeout.
        /// </summary>
        /// 
        /// <param name="olt">The OLT to send the message to.</param>
        /// <returns>A result describing the response includes the request and response as properties</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is handed over each time so the reply is unpacked into it,
            // and the result can check its Link against this request.
            return new SendResult(olt.Send(this, new GetLinkOamRateControlResponse()));
        }


        /// <summary>
        /// Attempts to send the message with the default timeout, if any error is detected, throws an OltSendMessageException
        /// </summary>
        /// 
        /// <param name="olt">The OLT to send the message to.</param>
        /// <returns>The response if the command succeeds, otherwise throws an OltSendMessageException</returns>
        public SendResult Send(OltCommunication olt)
        {
            // Same as TrySend, except that errors recorded in the result are thrown instead of
            // returned.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Attempts to send the message with the specified timeout
        /// </summary>
        /// 
        /// <param name="olt">The OLT to send the message to.</param>
        /// <param name="timeout">The amount of time ot wait for the OLT to reply.</param>
        /// 
        /// <returns>A result describing the response includes the request and response as properties</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // The same as the default-timeout TrySend, but the caller chooses how long to wait for
            // the OLT.
            return new SendResult(olt.Send(this, new GetLinkOamRateControlResponse(), timeout));
        }

        /// <summary>
        /// Attempts to send the message with the specified timeout, if any error is detected, throws an OltSendMessageException
        /// </summary>
        /// 
        /// <param name="olt">The OLT to send the message to.</param>
        /// <param name="timeout">The amount of time ot wait for the OLT to reply.</param>
        /// 
        /// <returns>The response if the command succeeds, otherwise throws an OltSendMessageException</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Attempts to send the message with the specified timeout (in ms)
        /// </summary>
        /// 
        /// <param name="olt">The OLT to send the message to.</param>
        /// <param name="timeoutMs">The number of milliseconds ot wait for the OLT to reply.</param>
        /// 
        /// <returns>A result describing the response includes the request and response as properties</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // The timeout is in milliseconds; the send and the link check are the same as in the
            // other overloads.
            return new SendResult(olt.Send(this, new GetLinkOamRateControlResponse(), timeoutMs));
        }

        /// <summary>
        /// Attempts to send the message with the specified timeout (in ms), if any error is detected, throws an OltSendMessageException
        /// </summary>
        /// 
        /// <param name="olt">The OLT to send the message to.</param>
        /// <param name="timeoutMs">The number of milliseconds ot wait for the OLT to reply.</param>
        /// 
        /// <returns>The response if the command succeeds, otherwise throws an OltSendMessageException</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #endregion Send Methods Generic

        #region SendResult Class

        /// <summary>
        /// Class used to hold the result of a .Send call to indicate success in the event that we don't want the .Send call to throw an exception.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The link check runs only on success, since a failed send may carry no usable
                // response. On a mismatch the constructor throws, so no result is ever returned
                // for a reply about another link.
                if (IsSuccess && !Request.Link.Equals(Response.Link))
                {
                    throw new IDFieldMismatchException(
                        string.Format(
                        "ID field mismatch! Link value was {0}, is now {1}",
                        Request.Link,
                        Response.Link));
                }
            }

            /// <summary>
            /// Hides the base property with the concrete type; the cast holds because TrySend
            /// always pairs this request with a GetLinkOamRateControlResponse.
            /// </summary>
            public new GetLinkOamRateControlRequest Request
            {
                get { return (GetLinkOamRateControlRequest)base.Request; }
            }

            public new GetLinkOamRateControlResponse Response
            {
                get { return (GetLinkOamRateControlResponse)base.Response; }
            }
        }

        #endregion SendResult Class

        #region Equatable

        /// <summary>
        /// Equality is whatever the base type compares; this adds only the null guard, so a null
        /// argument gives false rather than an exception.
        /// </summary>
        public bool Equals(GetLinkOamRateControlRequest other)
        {
            if ((object)other == null)
                return false;
            return base.Equals(other);
        }

        #endregion Equatable

        #region Packable

        /// <summary>
        /// This type adds no fields, so the wire layout is the base layout; any field added here
        /// must be packed, unpacked and counted in GetByteLength in the same order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Must stay in step with Pack, since callers may size buffers from it.
        /// </summary>
        public override int GetByteLength()
        {
            int length = 0;

            length += base.GetByteLength();

            return length;
        }

        #endregion Packable

        #region ICloneable

        /// <summary>
        /// Creates an deep copy of this instance.
        /// </summary>
        public GetLinkOamRateControlRequest Clone()
        {
            // Only the link is copied, because the request holds no other field; cloning it keeps
            // the copy's link apart from this instance's.
            GetLinkOamRateControlRequest clone = new GetLinkOamRateControlRequest();
            clone.Link = Link.Clone();
            return clone;
        }

        /// <summary>
        /// Creates a deep copy of this instance.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion ICloneable

        #region Converter Methods

        /// <summary>
        /// Builds the matching set reply (ID 154) carrying only the link, because the request has
        /// no rate values to copy.
        /// </summary>
        public SetLinkOamRateControlResponse ToSetResponse()
        {
            SetLinkOamRateControlResponse found = new SetLinkOamRateControlResponse();
            //Copy ID fields
            found.Link = Link.Clone();
            return found;
        }

        #endregion Converter Methods

    }
}
