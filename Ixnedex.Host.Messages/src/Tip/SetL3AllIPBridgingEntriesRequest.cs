using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// L3 Set All IP Bridging Entries
    /// </summary>
    public class SetL3AllIPBridgingEntriesRequest : GetL3AllIPBridgingEntriesResponseBase, IMessageRequest, IEquatable<SetL3AllIPBridgingEntriesRequest>
    {
        /// <summary>
        /// Initializes an empty <see cref="SetL3AllIPBridgingEntriesRequest" />.
        /// </summary>
        public SetL3AllIPBridgingEntriesRequest()
        {
        }

        /// <summary>
        /// Initializes the <see cref="SetL3AllIPBridgingEntriesRequest" /> with a <see cref="GetL3AllIPBridgingEntriesResponseBase.SequenceNumber" />, a <see cref="GetL3AllIPBridgingEntriesResponseBase.MoreData" />, and a <see cref="GetL3AllIPBridgingEntriesResponseBase.LinkEntries" />.
        /// </summary>
        /// <param name="sequenceNumber">The contents of <see cref="GetL3AllIPBridgingEntriesResponseBase.SequenceNumber" />.</param>
        /// <param name="moreData">The contents of <see cref="GetL3AllIPBridgingEntriesResponseBase.MoreData" />.</param>
        /// <param name="linkEntries">The contents of <see cref="GetL3AllIPBridgingEntriesResponseBase.LinkEntries" />.</param>
        public SetL3AllIPBridgingEntriesRequest(Byte sequenceNumber, Boolean moreData, IEnumerable<OltL3LinkEntries> linkEntries) : this()
        {
            // Sequence number and more-data flag are copied as given; no range or order is checked
            // here.
            SequenceNumber = sequenceNumber;
            MoreData = moreData;
            // Appends to the list the base type holds rather than replacing it.
            LinkEntries.AddRange(linkEntries);
        }

        /// <summary>
        /// Initializes the <see cref="SetL3AllIPBridgingEntriesRequest" /> with a <see cref="GetL3AllIPBridgingEntriesResponseBase.SequenceNumber" />, a <see cref="GetL3AllIPBridgingEntriesResponseBase.MoreData" />, and a <see cref="GetL3AllIPBridgingEntriesResponseBase.LinkEntries" />.
        /// </summary>
        /// <param name="sequenceNumber">The contents of <see cref="GetL3AllIPBridgingEntriesResponseBase.SequenceNumber" />.</param>
        /// <param name="moreData">The contents of <see cref="GetL3AllIPBridgingEntriesResponseBase.MoreData" />.</param>
        /// <param name="linkEntries">The contents of <see cref="GetL3AllIPBridgingEntriesResponseBase.LinkEntries" />.</param>
        public SetL3AllIPBridgingEntriesRequest(Byte sequenceNumber, Boolean moreData, params OltL3LinkEntries[] linkEntries) : this()
        {
            // Sequence number and more-data flag are copied as given; no range or order is checked
            // here.
            SequenceNumber = sequenceNumber;
            MoreData = moreData;
            // Appends in argument order; an empty params array leaves the list unchanged.
            LinkEntries.AddRange(linkEntries);
        }
        #region Message ID

        /// <summary>
        /// Shares ID 0x00B3 with the matching response, which is how the reply is paired with this
        /// request.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 0x00B3; } }

        #endregion

        #region Send Extension Methods

        /// <summary>
        /// Attempts to send a <see cref="SetL3AllIPBridgingEntriesRequest" /> using an <see cref="OltCommunication" /> object.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The response to the sent <see cref="SetL3AllIPBridgingEntriesRequest" /> is either a <see cref="SetL3AllIPBridgingEntriesResponse" /> or it is a failed <see cref="SendMessageResponse" /> containing
        /// holding an exception which lead to the failure. Even if the send fails, if the response indicates a successful transaction and if a <see cref="SetL3AllIPBridgingEntriesResponse" /> was
        /// parsed from raw message data, it can still be accessed with <see cref="SendMessageResponse.RawMessageData" />.
        /// </para>
        /// <para>
        /// Unlike <see cref="SetL3AllIPBridgingEntriesRequest.Send" />, calling <see cref="SetL3AllIPBridgingEntriesRequest.TrySend" /> doesn't throw an exception if the send does not succeed.
        /// Instead, <see cref="SendResult.IsSuccess"/> signifies whether the send succeeded, and if not, <see cref="SendResult.RawResponse"/> will return the underlying exception. 
        /// </para>
        /// </remarks>
        /// <param name="olt">The <see cref="OltCommunication" /> instance to send the message.</param>
        /// <returns>A <see cref="SendResult" /> storing success information for sending the request.</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh empty response is passed for the connection to unpack the reply into.
            return new SendResult(olt.Send(this, new SetL3AllIPBridgingEntriesResponse()));
        }

        /// <summary>
        /// Sends a <see cref="SetL3AllIPBridgingEntriesRequest" /> using an <see cref="OltCommunication" /> object.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Since the <see cref="SetL3AllIPBridgingEntriesRequest" /> succeeded without throwing an exception, the response will be a <see cref="SetL3AllIPBridgingEntriesResponse" />, which is
        /// the response to the sent <see cref="SetL3AllIPBridgingEntriesRequest" />.
        /// </para>
        /// <para>
        /// Unlike <see cref="SetL3AllIPBridgingEntriesRequest.TrySend(OltCommunication)" />, calling <see cref="SetL3AllIPBridgingEntriesRequest.Send" /> will throw an exception if the send is
        /// unsuccessful.
        /// </para>
        /// </remarks>
        /// <param name="olt">The <see cref="OltCommunication" /> instance to send the message.</param>
        /// <returns>A <see cref="SendResult" /> containing the response to the <see cref="SetL3AllIPBridgingEntriesRequest" />.</returns>
        public SendResult Send(OltCommunication olt)
        {
            // Delegates to TrySend so both paths build the same result.
            var result = TrySend(olt);
            // Turns a failed result into an exception; a successful one passes through unchanged.
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Attempts to send a <see cref="SetL3AllIPBridgingEntriesRequest" /> using an <see cref="OltCommunication" /> object.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The response to the sent <see cref="SetL3AllIPBridgingEntriesRequest" /> is either a <see cref="SetL3AllIPBridgingEntriesResponse" /> or it is a failed <see cref="SendMessageResponse" /> containing
        /// holding an exception which lead to the failure. Even if the send fails, if the response indicates a successful transaction and if a <see cref="SetL3AllIPBridgingEntriesResponse" /> was
        /// parsed from raw message data, it can still be accessed with <see cref="SendMessageResponse.RawMessageData" />.
        /// </para>
        /// <para>
        /// Unlike <see cref="SetL3AllIPBridgingEntriesRequest.Send" />, calling <see cref="SetL3AllIPBridgingEntriesRequest.TrySend" /> doesn't throw an exception if the send does not succeed.
        /// Instead, <see cref="SendResult.IsSuccess"/> signifies whether the send succeeded, and if not, <see cref="SendResult.RawResponse"/> will return the underlying exception. 
        /// </para>
        /// </remarks>
        /// <param name="olt">The <see cref="OltCommunication" /> instance to send the message.</param>
        /// <param name="timeout">The <see cref="TimeSpan"/> for how long the olt should block waiting for a response. To wait indefinitely, use <see cref="TimeSpanExtensions.InfiniteTimeSpan"/></param>
        /// <returns>A <see cref="SendResult" /> storing success information for sending the request.</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the untimed overload, with the wait bounded by the given span.
            return new SendResult(olt.Send(this, new SetL3AllIPBridgingEntriesResponse(), timeout));
        }

        /// <summary>
        /// Sends a <see cref="SetL3AllIPBridgingEntriesRequest" /> using an <see cref="OltCommunication" /> object.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Since the <see cref="SetL3AllIPBridgingEntriesRequest" /> succeeded without throwing an exception, the response will be a <see cref="SetL3AllIPBridgingEntriesResponse" />, which is
        /// the response to the sent <see cref="SetL3AllIPBridgingEntriesRequest" />.
        /// </para>
        /// <para>
        /// Unlike <see cref="SetL3AllIPBridgingEntriesRequest.TrySend(OltCommunication)" />, calling <see cref="SetL3AllIPBridgingEntriesRequest.Send" /> will throw an exception if the send is
        /// unsuccessful.
        /// </para>
        /// </remarks>
        /// <param name="olt">The <see cref="OltCommunication" /> instance to send the message.</param>
        /// <param name="timeout">The <see cref="TimeSpan"/> for how long the olt should block waiting for a response. To wait indefinitely, use <see cref="TimeSpanExtensions.InfiniteTimeSpan"/></param>
        /// <returns>A <see cref="SendResult" /> containing the response to the <see cref="SetL3AllIPBridgingEntriesRequest" />.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            // Delegates to TrySend, then throws if the send failed.
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Attempts to send a <see cref="SetL3AllIPBridgingEntriesRequest" /> using an <see cref="OltCommunication" /> object.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The response to the sent <see cref="SetL3AllIPBridgingEntriesRequest" /> is either a <see cref="SetL3AllIPBridgingEntriesResponse" /> or it is a failed <see cref="SendMessageResponse" /> containing
        /// holding an exception which lead to the failure. Even if the send fails, if the response indicates a successful transaction and if a <see cref="SetL3AllIPBridgingEntriesResponse" /> was
        /// parsed from raw message data, it can still be accessed with <see cref="SendMessageResponse.RawMessageData" />.
        /// </para>
        /// <para>
        /// Unlike <see cref="SetL3AllIPBridgingEntriesRequest.Send" />, calling <see cref="SetL3AllIPBridgingEntriesRequest.TrySend" /> doesn't throw an exception if the send does not succeed.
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
            return new SendResult(olt.Send(this, new SetL3AllIPBridgingEntriesResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends a <see cref="SetL3AllIPBridgingEntriesRequest" /> using an <see cref="OltCommunication" /> object.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Since the <see cref="SetL3AllIPBridgingEntriesRequest" /> succeeded without throwing an exception, the response will be a <see cref="SetL3AllIPBridgingEntriesResponse" />, which is
        /// the response to the sent <see cref="SetL3AllIPBridgingEntriesRequest" />.
        /// </para>
        /// <para>
        /// Unlike <see cref="SetL3AllIPBridgingEntriesRequest.TrySend(OltCommunication)" />, calling <see cref="SetL3AllIPBridgingEntriesRequest.Send" /> will throw an exception if the send is
        /// unsuccessful.
        /// </para>
        /// </remarks>
        /// <param name="olt">The <see cref="OltCommunication" /> instance to send the message.</param>
        /// <param name="timeoutMs">The amount of milliseconds the olt will block waiting to receive a response. Use <see cref="OltCommunication.InfiniteTimeout" /> to not time out.</param>
        /// <returns>A <see cref="SendResult" /> containing the response to the <see cref="SetL3AllIPBridgingEntriesRequest" />.</returns>
        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            // Delegates to TrySend, then throws if the send failed.
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Represents the response to a sent <see cref="SetL3AllIPBridgingEntriesRequest" />.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// There is no ID field here, so the reply is not checked against the request.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {}

            /// <summary>
            /// Gets the <see cref="SetL3AllIPBridgingEntriesRequest" /> that was sent.
            /// </summary>
            public new SetL3AllIPBridgingEntriesRequest Request { get { return (SetL3AllIPBridgingEntriesRequest)base.Request; } }

            /// <summary>
            /// Gets the <see cref="SetL3AllIPBridgingEntriesResponse" /> that was parsed from the raw response.
            /// </summary>
            public new SetL3AllIPBridgingEntriesResponse Response { get { return (SetL3AllIPBridgingEntriesResponse)base.Response; } }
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
        /// Determines whether the specified <see cref="SetL3AllIPBridgingEntriesRequest" /> is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="SetL3AllIPBridgingEntriesRequest" /> to compare to this instance.</param>
        /// <returns><c>true</c> if the specified <see cref="SetL3AllIPBridgingEntriesRequest" /> is equal to this instance; otherwise, <c>false</c>.</returns>
        public bool Equals(SetL3AllIPBridgingEntriesRequest other)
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

        public SetL3AllIPBridgingEntriesRequest Clone()
        {
            SetL3AllIPBridgingEntriesRequest ret = new SetL3AllIPBridgingEntriesRequest();
            ret.SequenceNumber = this.SequenceNumber;
            ret.MoreData = this.MoreData;
            // The entry list is copied so later edits to the clone leave this message untouched.
            ret.LinkEntries = this.LinkEntries.Clone();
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
        public GetL3AllIPBridgingEntriesResponse ToGetResponse()
        {
            GetL3AllIPBridgingEntriesResponse ret = new GetL3AllIPBridgingEntriesResponse();
            ret.SequenceNumber = this.SequenceNumber;
            ret.MoreData = this.MoreData;
            // Copies rather than shares the entries, so the two messages can change independently.
            ret.LinkEntries = this.LinkEntries.Clone();
            return ret;
        }
    }
}
