using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Set Multicast Link Configuration
    /// </summary>
    public class SetMulticastLinkConfigurationLegacyRequest : GetMulticastLinkConfigurationLegacyResponseBase, IMessageRequest, IEquatable<SetMulticastLinkConfigurationLegacyRequest>
    {
        /// <summary>
        /// Initializes an empty <see cref="SetMulticastLinkConfigurationLegacyRequest" />.
        /// </summary>
        public SetMulticastLinkConfigurationLegacyRequest()
        {
        }

        /// <summary>
        /// Initializes the <see cref="SetMulticastLinkConfigurationLegacyRequest" /> with a <see cref="GetMulticastLinkConfigurationLegacyResponseBase.ReqQueueSizes" />.
        /// </summary>
        /// <param name="reqQueueSizes">The contents of <see cref="GetMulticastLinkConfigurationLegacyResponseBase.ReqQueueSizes" />.</param>
        public SetMulticastLinkConfigurationLegacyRequest(MacAddress link, IEnumerable<UInt16> reqQueueSizes) : this()
        {
            // The link is the ID field; the sent result checks that the response echoes this same
            // value.
            Link = link;
            // Appends to the list the base type holds rather than replacing it, so sizes already
            // present stay ahead of these.
            ReqQueueSizes.AddRange(reqQueueSizes);
        }

        /// <summary>
        /// Initializes the <see cref="SetMulticastLinkConfigurationLegacyRequest" /> with a <see cref="GetMulticastLinkConfigurationLegacyResponseBase.ReqQueueSizes" />.
        /// </summary>
        /// <param name="reqQueueSizes">The contents of <see cref="GetMulticastLinkConfigurationLegacyResponseBase.ReqQueueSizes" />.</param>
        public SetMulticastLinkConfigurationLegacyRequest(MacAddress link, params UInt16[] reqQueueSizes) : this()
        {
            // The link is the ID field; the sent result checks that the response echoes this same
            // value.
            Link = link;
            // Appends in argument order; an empty params array leaves the list unchanged.
            ReqQueueSizes.AddRange(reqQueueSizes);
        }
        #region Message ID

        /// <summary>
        /// Shares ID 0x0105 with the matching response, which is how the reply is paired with this
        /// request.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 0x0105; } }

        #endregion

        #region Send Extension Methods

        /// <summary>
        /// Attempts to send a <see cref="SetMulticastLinkConfigurationLegacyRequest" /> using an <see cref="OltCommunication" /> object.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The response to the sent <see cref="SetMulticastLinkConfigurationLegacyRequest" /> is either a <see cref="SetMulticastLinkConfigurationLegacyResponse" /> or it is a failed <see cref="SendMessageResponse" /> containing
        /// holding an exception which lead to the failure. Even if the send fails, if the response indicates a successful transaction and if a <see cref="SetMulticastLinkConfigurationLegacyResponse" /> was
        /// parsed from raw message data, it can still be accessed with <see cref="SendMessageResponse.RawMessageData" />.
        /// </para>
        /// <para>
        /// Unlike <see cref="SetMulticastLinkConfigurationLegacyRequest.Send" />, calling <see cref="SetMulticastLinkConfigurationLegacyRequest.TrySend" /> doesn't throw an exception if the send does not succeed.
        /// Instead, <see cref="SendResult.IsSuccess"/> signifies whether the send succeeded, and if not, <see cref="SendResult.RawResponse"/> will return the underlying exception. 
        /// </para>
        /// </remarks>
        /// <param name="olt">The <see cref="OltCommunication" /> instance to send the message.</param>
        /// <returns>A <see cref="SendResult" /> storing success information for sending the request.</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh empty response is passed for the connection to unpack the reply into.
            return new SendResult(olt.Send(this, new SetMulticastLinkConfigurationLegacyResponse()));
        }

        /// <summary>
        /// Sends a <see cref="SetMulticastLinkConfigurationLegacyRequest" /> using an <see cref="OltCommunication" /> object.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Since the <see cref="SetMulticastLinkConfigurationLegacyRequest" /> succeeded without throwing an exception, the response will be a <see cref="SetMulticastLinkConfigurationLegacyResponse" />, which is
        /// the response to the sent <see cref="SetMulticastLinkConfigurationLegacyRequest" />.
        /// </para>
        /// <para>
        /// Unlike <see cref="SetMulticastLinkConfigurationLegacyRequest.TrySend(OltCommunication)" />, calling <see cref="SetMulticastLinkConfigurationLegacyRequest.Send" /> will throw an exception if the send is
        /// unsuccessful.
        /// </para>
        /// </remarks>
        /// <param name="olt">The <see cref="OltCommunication" /> instance to send the message.</param>
        /// <returns>A <see cref="SendResult" /> containing the response to the <see cref="SetMulticastLinkConfigurationLegacyRequest" />.</returns>
        public SendResult Send(OltCommunication olt)
        {
            // Delegates to TrySend so both paths build the same result, including the link check.
            var result = TrySend(olt);
            // Turns a failed result into an exception; a successful one passes through unchanged.
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Attempts to send a <see cref="SetMulticastLinkConfigurationLegacyRequest" /> using an <see cref="OltCommunication" /> object.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The response to the sent <see cref="SetMulticastLinkConfigurationLegacyRequest" /> is either a <see cref="SetMulticastLinkConfigurationLegacyResponse" /> or it is a failed <see cref="SendMessageResponse" /> containing
        /// holding an exception which lead to the failure. Even if the send fails, if the response indicates a successful transaction and if a <see cref="SetMulticastLinkConfigurationLegacyResponse" /> was
        /// parsed from raw message data, it can still be accessed with <see cref="SendMessageResponse.RawMessageData" />.
        /// </para>
        /// <para>
        /// Unlike <see cref="SetMulticastLinkConfigurationLegacyRequest.Send" />, calling <see cref="SetMulticastLinkConfigurationLegacyRequest.TrySend" /> doesn't throw an exception if the send does not succeed.
        /// Instead, <see cref="SendResult.IsSuccess"/> signifies whether the send succeeded, and if not, <see cref="SendResult.RawResponse"/> will return the underlying exception. 
        /// </para>
        /// </remarks>
        /// <param name="olt">The <see cref="OltCommunication" /> instance to send the message.</param>
        /// <param name="timeout">The <see cref="TimeSpan"/> for how long the olt should block waiting for a response. To wait indefinitely, use <see cref="TimeSpanExtensions.InfiniteTimeSpan"/></param>
        /// <returns>A <see cref="SendResult" /> storing success information for sending the request.</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the untimed overload, with the wait bounded by the given span.
            return new SendResult(olt.Send(this, new SetMulticastLinkConfigurationLegacyResponse(), timeout));
        }

        /// <summary>
        /// Sends a <see cref="SetMulticastLinkConfigurationLegacyRequest" /> using an <see cref="OltCommunication" /> object.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Since the <see cref="SetMulticastLinkConfigurationLegacyRequest" /> succeeded without throwing an exception, the response will be a <see cref="SetMulticastLinkConfigurationLegacyResponse" />, which is
        /// the response to the sent <see cref="SetMulticastLinkConfigurationLegacyRequest" />.
        /// </para>
        /// <para>
        /// Unlike <see cref="SetMulticastLinkConfigurationLegacyRequest.TrySend(OltCommunication)" />, calling <see cref="SetMulticastLinkConfigurationLegacyRequest.Send" /> will throw an exception if the send is
        /// unsuccessful.
        /// </para>
        /// </remarks>
        /// <param name="olt">The <see cref="OltCommunication" /> instance to send the message.</param>
        /// <param name="timeout">The <see cref="TimeSpan"/> for how long the olt should block waiting for a response. To wait indefinitely, use <see cref="TimeSpanExtensions.InfiniteTimeSpan"/></param>
        /// <returns>A <see cref="SendResult" /> containing the response to the <see cref="SetMulticastLinkConfigurationLegacyRequest" />.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            // Delegates to TrySend so the link check runs before any error is thrown.
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Attempts to send a <see cref="SetMulticastLinkConfigurationLegacyRequest" /> using an <see cref="OltCommunication" /> object.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The response to the sent <see cref="SetMulticastLinkConfigurationLegacyRequest" /> is either a <see cref="SetMulticastLinkConfigurationLegacyResponse" /> or it is a failed <see cref="SendMessageResponse" /> containing
        /// holding an exception which lead to the failure. Even if the send fails, if the response indicates a successful transaction and if a <see cref="SetMulticastLinkConfigurationLegacyResponse" /> was
        /// parsed from raw message data, it can still be accessed with <see cref="SendMessageResponse.RawMessageData" />.
        /// </para>
        /// <para>
        /// Unlike <see cref="SetMulticastLinkConfigurationLegacyRequest.Send" />, calling <see cref="SetMulticastLinkConfigurationLegacyRequest.TrySend" /> doesn't throw an exception if the send does not succeed.
        /// Instead, <see cref="SendResult.IsSuccess"/> signifies whether the send succeeded, and if not, <see cref="SendResult.RawResponse"/> will return the underlying exception. 
        /// </para>
        /// </remarks>
        /// <param name="olt">The <see cref="OltCommunication" /> instance to send the message.</param>
        /// <param name="timeoutMs">The amount of milliseconds the olt will block waiting to receive a response. Use <see cref="OltCommunication.InfiniteTimeout" /> to not time out.</param>
        /// <returns>A <see cref="SendResult" /> storing success information for sending the request.</returns>
        public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
        {
            // Same as the untimed overload, with the wait bounded by the given number of
            // milliseconds.
            return new SendResult(olt.Send(this, new SetMulticastLinkConfigurationLegacyResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends a <see cref="SetMulticastLinkConfigurationLegacyRequest" /> using an <see cref="OltCommunication" /> object.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Since the <see cref="SetMulticastLinkConfigurationLegacyRequest" /> succeeded without throwing an exception, the response will be a <see cref="SetMulticastLinkConfigurationLegacyResponse" />, which is
        /// the response to the sent <see cref="SetMulticastLinkConfigurationLegacyRequest" />.
        /// </para>
        /// <para>
        /// Unlike <see cref="SetMulticastLinkConfigurationLegacyRequest.TrySend(OltCommunication)" />, calling <see cref="SetMulticastLinkConfigurationLegacyRequest.Send" /> will throw an exception if the send is
        /// unsuccessful.
        /// </para>
        /// </remarks>
        /// <param name="olt">The <see cref="OltCommunication" /> instance to send the message.</param>
        /// <param name="timeoutMs">The amount of milliseconds the olt will block waiting to receive a response. Use <see cref="OltCommunication.InfiniteTimeout" /> to not time out.</param>
        /// <returns>A <see cref="SendResult" /> containing the response to the <see cref="SetMulticastLinkConfigurationLegacyRequest" />.</returns>
        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            // Delegates to TrySend so the link check runs before any error is thrown.
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Represents the response to a sent <see cref="SetMulticastLinkConfigurationLegacyRequest" />.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// The base copies the outcome first, so Request and Response can be read in the check
            /// below.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // Only a successful reply is checked, since a failed one may carry no parsed
                // response.
                if (IsSuccess && !Request.Link.Equals(Response.Link))
                {
                    // This throws even from TrySend, so a reply for a different link never looks
                    // like success.
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! Link value was {0}, is now {1}", Request.Link, Response.Link));
                }
            }

            /// <summary>
            /// Gets the <see cref="SetMulticastLinkConfigurationLegacyRequest" /> that was sent.
            /// </summary>
            public new SetMulticastLinkConfigurationLegacyRequest Request { get { return (SetMulticastLinkConfigurationLegacyRequest)base.Request; } }

            /// <summary>
            /// Gets the <see cref="SetMulticastLinkConfigurationLegacyResponse" /> that was parsed from the raw response.
            /// </summary>
            public new SetMulticastLinkConfigurationLegacyResponse Response { get { return (SetMulticastLinkConfigurationLegacyResponse)base.Response; } }
        }

        #endregion

        #region Pack

        /// <summary>
        /// Packs the message into raw binary.
        /// </summary>
        /// <param name="writer">The binary stream to pack the message into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // This message adds no fields of its own, so the layout is exactly the shared base
            // layout.
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks the message from raw binary.
        /// </summary>
        /// <param name="reader">The binary stream to unpack the message from.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Reads the same fields, in the same order, as the base writes them.
            base.Unpack(reader);
        }
        #endregion

        public override int GetByteLength ()
        {
            int byteLength = 0;
            // Adds nothing beyond the base, matching Pack writing nothing extra.
            byteLength += base.GetByteLength();
            return byteLength;
        }
        #region Equals

        /// <summary>
        /// Determines whether the specified <see cref="SetMulticastLinkConfigurationLegacyRequest" /> is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="SetMulticastLinkConfigurationLegacyRequest" /> to compare to this instance.</param>
        /// <returns><c>true</c> if the specified <see cref="SetMulticastLinkConfigurationLegacyRequest" /> is equal to this instance; otherwise, <c>false</c>.</returns>
        public bool Equals(SetMulticastLinkConfigurationLegacyRequest other)
        {
            // A null argument is never equal; the base then compares the shared fields.
            if (other == null)
            {
                return false;
            }
            
            return base.Equals(other);
        }
        #endregion

        #region ICloneable

        public SetMulticastLinkConfigurationLegacyRequest Clone()
        {
            SetMulticastLinkConfigurationLegacyRequest ret = new SetMulticastLinkConfigurationLegacyRequest();
            // Copies the link and the list so later edits to the clone leave this message
            // untouched.
            ret.Link = this.Link.Clone();
            ret.ReqQueueSizes = this.ReqQueueSizes.Clone();
            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        /// <summary>
        /// Builds the query reply carrying the same values, as the descriptor converter uses it.
        /// </summary>
        public GetMulticastLinkConfigurationLegacyResponse ToGetResponse()
        {
            GetMulticastLinkConfigurationLegacyResponse ret = new GetMulticastLinkConfigurationLegacyResponse();
            // Copies rather than shares, so the two messages can change independently.
            ret.Link = this.Link.Clone();
            ret.ReqQueueSizes = this.ReqQueueSizes.Clone();
            return ret;
        }
    }
}
