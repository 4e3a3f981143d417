using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Set Host Cli
    /// </summary>
    public class SetHostCliRequest : GetHostCliResponseBase, IMessageRequest, IEquatable<SetHostCliRequest>
    {
        /// <summary>
        /// Initializes an empty <see cref="SetHostCliRequest" />.
        /// </summary>
        public SetHostCliRequest()
        {
        }

        /// <summary>
        /// Initializes the <see cref="SetHostCliRequest" /> with a <see cref="GetHostCliResponseBase.Enable" />.
        /// </summary>
        /// <param name="enable">The contents of <see cref="GetHostCliResponseBase.Enable" />.</param>
        public SetHostCliRequest(Boolean enable) : this()
        {
            // The only field; it sets the host CLI state the terminal is asked to apply.
            Enable = enable;
        }
        #region Message ID

        /// <summary>
        /// Shares ID 0x0283 with the matching response, which is how the reply is paired with this
        /// request.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 0x0283; } }

        #endregion

        #region Send Extension Methods

        /// <summary>
        /// Attempts to send a <see cref="SetHostCliRequest" /> using an <see cref="OltCommunication" /> object.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The response to the sent <see cref="SetHostCliRequest" /> is either a <see cref="SetHostCliResponse" /> or it is a failed <see cref="SendMessageResponse" /> containing
        /// holding an exception which lead to the failure. Even if the send fails, if the response indicates a successful transaction and if a <see cref="SetHostCliResponse" /> was
        /// parsed from raw message data, it can still be accessed with <see cref="SendMessageResponse.RawMessageData" />.
        /// </para>
        /// <para>
        /// Unlike <see cref="SetHostCliRequest.Send" />, calling <see cref="SetHostCliRequest.TrySend" /> doesn't throw an exception if the send does not succeed.
        /// Instead, <see cref="SendResult.IsSuccess"/> signifies whether the send succeeded, and if not, <see cref="SendResult.RawResponse"/> will return the underlying exception. 
        /// </para>
        /// </remarks>
        /// <param name="olt">The <see cref="OltCommunication" /> instance to send the message.</param>
        /// <returns>A <see cref="SendResult" /> storing success information for sending the request.</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh empty response is passed for the connection to unpack the reply into.
            return new SendResult(olt.Send(this, new SetHostCliResponse()));
        }

        /// <summary>
        /// Sends a <see cref="SetHostCliRequest" /> using an <see cref="OltCommunication" /> object.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Since the <see cref="SetHostCliRequest" /> succeeded without throwing an exception, the response will be a <see cref="SetHostCliResponse" />, which is
        /// the response to the sent <see cref="SetHostCliRequest" />.
        /// </para>
        /// <para>
        /// Unlike <see cref="SetHostCliRequest.TrySend(OltCommunication)" />, calling <see cref="SetHostCliRequest.Send" /> will throw an exception if the send is
        /// unsuccessful.
        /// </para>
        /// </remarks>
        /// <param name="olt">The <see cref="OltCommunication" /> instance to send the message.</param>
        /// <returns>A <see cref="SendResult" /> containing the response to the <see cref="SetHostCliRequest" />.</returns>
        public SendResult Send(OltCommunication olt)
        {
            // Delegates to TrySend so both paths build the same result.
            var result = TrySend(olt);
            // Turns a failed result into an exception; a successful one passes through unchanged.
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Attempts to send a <see cref="SetHostCliRequest" /> using an <see cref="OltCommunication" /> object.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The response to the sent <see cref="SetHostCliRequest" /> is either a <see cref="SetHostCliResponse" /> or it is a failed <see cref="SendMessageResponse" /> containing
        /// holding an exception which lead to the failure. Even if the send fails, if the response indicates a successful transaction and if a <see cref="SetHostCliResponse" /> was
        /// parsed from raw message data, it can still be accessed with <see cref="SendMessageResponse.RawMessageData" />.
        /// </para>
        /// <para>
        /// Unlike <see cref="SetHostCliRequest.Send" />, calling <see cref="SetHostCliRequest.TrySend" /> doesn't throw an exception if the send does not succeed.
        /// Instead, <see cref="SendResult.IsSuccess"/> signifies whether the send succeeded, and if not, <see cref="SendResult.RawResponse"/> will return the underlying exception. 
        /// </para>
        /// </remarks>
        /// <param name="olt">The <see cref="OltCommunication" /> instance to send the message.</param>
        /// <param name="timeout">The <see cref="TimeSpan"/> for how long the olt should block waiting for a response. To wait indefinitely, use <see cref="TimeSpanExtensions.InfiniteTimeSpan"/></param>
        /// <returns>A <see cref="SendResult" /> storing success information for sending the request.</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the untimed overload, with the wait bounded by the given span.
            return new SendResult(olt.Send(this, new SetHostCliResponse(), timeout));
        }

        /// <summary>
        /// Sends a <see cref="SetHostCliRequest" /> using an <see cref="OltCommunication" /> object.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Since the <see cref="SetHostCliRequest" /> succeeded without throwing an exception, the response will be a <see cref="SetHostCliResponse" />, which is
        /// the response to the sent <see cref="SetHostCliRequest" />.
        /// </para>
        /// <para>
        /// Unlike <see cref="SetHostCliRequest.TrySend(OltCommunication)" />, calling <see cref="SetHostCliRequest.Send" /> will throw an exception if the send is
        /// unsuccessful.
        /// </para>
        /// </remarks>
        /// <param name="olt">The <see cref="OltCommunication" /> instance to send the message.</param>
        /// <param name="timeout">The <see cref="TimeSpan"/> for how long the olt should block waiting for a response. To wait indefinitely, use <see cref="TimeSpanExtensions.InfiniteTimeSpan"/></param>
        /// <returns>A <see cref="SendResult" /> containing the response to the <see cref="SetHostCliRequest" />.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            // Delegates to TrySend, then throws if the send failed.
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Attempts to send a <see cref="SetHostCliRequest" /> using an <see cref="OltCommunication" /> object.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The response to the sent <see cref="SetHostCliRequest" /> is either a <see cref="SetHostCliResponse" /> or it is a failed <see cref="SendMessageResponse" /> containing
        /// holding an exception which lead to the failure. Even if the send fails, if the response indicates a successful transaction and if a <see cref="SetHostCliResponse" /> was
        /// parsed from raw message data, it can still be accessed with <see cref="SendMessageResponse.RawMessageData" />.
        /// </para>
        /// <para>
        /// Unlike <see cref="SetHostCliRequest.Send" />, calling <see cref="SetHostCliRequest.TrySend" /> doesn't throw an exception if the send does not succeed.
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
            return new SendResult(olt.Send(this, new SetHostCliResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends a <see cref="SetHostCliRequest" /> using an <see cref="OltCommunication" /> object.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Since the <see cref="SetHostCliRequest" /> succeeded without throwing an exception, the response will be a <see cref="SetHostCliResponse" />, which is
        /// the response to the sent <see cref="SetHostCliRequest" />.
        /// </para>
        /// <para>
        /// Unlike <see cref="SetHostCliRequest.TrySend(OltCommunication)" />, calling <see cref="SetHostCliRequest.Send" /> will throw an exception if the send is
        /// unsuccessful.
        /// </para>
        /// </remarks>
        /// <param name="olt">The <see cref="OltCommunication" /> instance to send the message.</param>
        /// <param name="timeoutMs">The amount of milliseconds the olt will block waiting to receive a response. Use <see cref="OltCommunication.InfiniteTimeout" /> to not time out.</param>
        /// <returns>A <see cref="SendResult" /> containing the response to the <see cref="SetHostCliRequest" />.</returns>
        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            // Delegates to TrySend, then throws if the send failed.
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Represents the response to a sent <see cref="SetHostCliRequest" />.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// There is no ID field here, so the reply is not checked against the request.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {}

            /// <summary>
            /// Gets the <see cref="SetHostCliRequest" /> that was sent.
            /// </summary>
            public new SetHostCliRequest Request { get { return (SetHostCliRequest)base.Request; } }

            /// <summary>
            /// Gets the <see cref="SetHostCliResponse" /> that was parsed from the raw response.
            /// </summary>
            public new SetHostCliResponse Response { get { return (SetHostCliResponse)base.Response; } }
        }

        #endregion

        #region Pack

        /// <summary>
        /// Packs the message into raw binary.
        /// </summary>
        /// <param name="writer">The binary stream to pack the message into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Writes the one Enable byte from the base.
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks the message from raw binary.
        /// </summary>
        /// <param name="reader">The binary stream to unpack the message from.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Reads the same Enable byte the base writes.
            base.Unpack(reader);
        }
        #endregion

        public override int GetByteLength ()
        {
            int byteLength = 0;
            // 1 byte from the base for Enable, and nothing added here.
            byteLength += base.GetByteLength();
            return byteLength;
        }
        #region Equals

        /// <summary>
        /// Determines whether the specified <see cref="SetHostCliRequest" /> is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="SetHostCliRequest" /> to compare to this instance.</param>
        /// <returns><c>true</c> if the specified <see cref="SetHostCliRequest" /> is equal to this instance; otherwise, <c>false</c>.</returns>
        public bool Equals(SetHostCliRequest other)
        {
            if (other == null)
            {
                return false;
            }
            
            // A null argument is never equal; the base then compares Enable.
            return base.Equals(other);
        }
        #endregion

        #region ICloneable

        public SetHostCliRequest Clone()
        {
            SetHostCliRequest ret = new SetHostCliRequest();
            // A bool is a value type, so this copy is fully separate from the original.
            ret.Enable = this.Enable;
            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        /// <summary>
        /// Builds the query reply carrying the same Enable value, as the descriptor converter uses
        /// it.
        /// </summary>
        public GetHostCliResponse ToGetResponse()
        {
            GetHostCliResponse ret = new GetHostCliResponse();
            ret.Enable = this.Enable;
            return ret;
        }
    }
}
