using System.ComponentModel;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Represents a Version 1 Clear All Link Provisioning message request.
    /// </summary>
    public class ClearAllLinkProvisioningRequest : PackableNotifyBase, IMessageRequest, IBytePackable, System.ICloneable, System.IEquatable<ClearAllLinkProvisioningRequest>
    {
        /// <summary>
        /// Acts as the ID field: the response must echo this same link, or SendResult throws.
        /// </summary>
        private LogLink toForget;

        /// <summary>
        /// Initializes a new instance of the <see cref="ClearAllLinkProvisioningRequest"/> class.
        /// </summary>
        public ClearAllLinkProvisioningRequest()
        {
            // Starts with a default link so ToForget is never null; Pack and Equals rely on that.
            toForget = new LogLink();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ClearAllLinkProvisioningRequest"/> class.
        /// </summary>
        /// <param name="toForget"> Link for OLT to forget. </param>
        public ClearAllLinkProvisioningRequest(LogLink toForget)
            : this()
        {
            // Goes through the setter, so a null link throws ArgumentNullException.
            ToForget = toForget;
        }

        /// <summary>
        /// Gets or sets the Link for OLT to forget.
        /// </summary>
        /// <value>
        /// The to forget.
        /// </value>
        public LogLink ToForget
        {
            get { return toForget; }
            set
            {
                // Compares by reference; an equal but distinct link is still assigned and raises
                // the event.
                if (value == ToForget) return;
                if (value == null) throw new System.ArgumentNullException();
                toForget = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ToForget)));
            }
        }

        #region IMessagePart Implementation

        /// <summary>
        /// Gets the message id for this type of message.
        /// </summary>
        /// <value>The identifier of the message.</value>
        ushort IMessagePart.MessageID
        {
            // Must match the response's MessageID and the 119 passed in
            // ClearAllLinkProvisioningDescriptor.
            get { return 119; }
        }

        #endregion

        #region Send Method Shortcuts

        /// <summary>
        /// Attempts to send the message via the specified <see cref="OltCommunication"/> instance,
        /// using its default timeout.
        /// </summary>
        /// <param name="olt">The olt.</param>
        /// <returns>
        /// A <see cref="SendResult"/> value indicating the result of the send operation.
        /// </returns>
        /// <exception cref="ArgumentNullException"><paramref name="olt"/> is <c>null</c>.</exception>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is passed in for each send to receive the reply. SendResult
            // may throw IDFieldMismatchException if the reply names a different link.
            return new SendResult(olt.Send(this, new ClearAllLinkProvisioningResponse()));
        }

        /// <summary>
        /// Sends the message via the specified <see cref="OltCommunication"/> instance,
        /// using the default timeout, and throws detected errors.
        /// </summary>
        /// <param name="olt">The olt.</param>
        /// <returns>
        /// A <see cref="SendMessageResponse"/> value indicating the result of the send operation.
        /// </returns>
        /// <exception cref="ArgumentNullException"><paramref name="olt"/> is <c>null</c>.</exception>
        /// <exception cref="OltProtocolException">A non-zero response error code.</exception>
        /// <exception cref="Exception">Low-level exception from communication module.</exception>
        public SendResult Send(OltCommunication olt)
        {
            // TrySend reports errors in the result; this overload then turns them into exceptions.
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Attempts to send the message via the specified <see cref="OltCommunication"/> instance,
        /// using the specified timeout.
        /// </summary>
        /// <param name="olt">The olt.</param>
        /// <param name="timeout">The timeout.</param>
        /// <returns>
        /// A <see cref="SendResult"/> value indicating the result of the send operation.
        /// </returns>
        /// <exception cref="ArgumentNullException"><paramref name="olt"/> is <c>null</c>.</exception>
        public SendResult TrySend(OltCommunication olt, System.TimeSpan timeout)
        {
            // Same as the default overload, but with an explicit TimeSpan timeout.
            return new SendResult(olt.Send(this, new ClearAllLinkProvisioningResponse(), timeout));
        }

        /// <summary>
        /// Sends the message via the specified <see cref="OltCommunication"/> instance,
        /// using the specified timeout, and throws detected errors.
        /// </summary>
        /// <param name="olt">The olt.</param>
        /// <param name="timeout">The timeout.</param>
        /// <returns>
        /// A <see cref="SendMessageResponse"/> value indicating the result of the send operation.
        /// </returns>
        /// <exception cref="ArgumentNullException"><paramref name="olt"/> is <c>null</c>.</exception>
        /// <exception cref="OltProtocolException">A non-zero response error code.</exception>
        /// <exception cref="Exception">Low-level exception from communication module.</exception>
        public SendResult Send(OltCommunication olt, System.TimeSpan timeout)
        {
            // TrySend reports errors in the result; this overload then turns them into exceptions.
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Attempts to send the message via the specified <see cref="OltCommunication"/> instance,
        /// using the specified timeout.
        /// </summary>
        /// <param name="olt">The olt.</param>
        /// <param name="timeoutMs">The timeout ms.</param>
        /// <returns>
        /// A <see cref="SendResult"/> value indicating the result of the send operation.
        /// </returns>
        /// <exception cref="ArgumentNullException"><paramref name="olt"/> is <c>null</c>.</exception>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // Same as the default overload, but the timeout is given in milliseconds.
            return new SendResult(olt.Send(this, new ClearAllLinkProvisioningResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends the message via the specified <see cref="OltCommunication"/> instance,
        /// using the specified timeout, and throws detected errors.
        /// </summary>
        /// <param name="olt">The olt.</param>
        /// <param name="timeoutMs">The timeout ms.</param>
        /// <returns>
        /// A <see cref="SendMessageResponse"/> value indicating the result of the send operation.
        /// </returns>
        /// <exception cref="ArgumentNullException"><paramref name="olt"/> is <c>null</c>.</exception>
        /// <exception cref="OltProtocolException">A non-zero response error code.</exception>
        /// <exception cref="Exception">Low-level exception from communication module.</exception>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            // TrySend reports errors in the result; this overload then turns them into exceptions.
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #endregion

        /// <summary>
        /// Determines whether the specified request carries the same values as this one.
        /// </summary>
        /// <param name="other">The request to compare with.</param>
        /// <returns><c>true</c> if the values are equal; otherwise <c>false</c>.</returns>
        public bool Equals(ClearAllLinkProvisioningRequest other)
        {
            if (other == null)
                return false;
            // ToForget is never null (see constructor and setter), so no null check is needed.
            return ToForget.Equals(other.ToForget);
        }

        /// <summary>
        /// Writes the message body to the specified writer.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The body is only the link; its encoding must total the 10 bytes GetByteLength
            // reports.
            ToForget.Pack(writer);
        }

        /// <summary>
        /// Reads the message body from the specified reader.
        /// </summary>
        /// <param name="reader">The reader.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Adds "ToForget" to the failure path from the nested unpack. Exceptions other than
            // MessageUnpackException pass through unwrapped.
            try { ToForget.Unpack(reader); } catch (MessageUnpackException ex) { throw new MessageUnpackException("ToForget", ex.FailurePath); }
        }

        /// <summary>
        /// Gets the length of the packed message body in bytes.
        /// </summary>
        /// <returns>The byte length.</returns>
        public virtual int GetByteLength()
        {
            var result = 0;
            // The fixed packed size of a LogLink; change it if LogLink's encoding changes.
            result += 10;
            return result;
        }

        /// <summary>
        /// Creates a copy of this request.
        /// </summary>
        /// <returns>The copy.</returns>
        public ClearAllLinkProvisioningRequest Clone()
        {
            var result = new ClearAllLinkProvisioningRequest();
            // Clones the link so the copy does not share the request's LogLink instance.
            result.ToForget = ToForget.Clone();
            return result;
        }

        object System.ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Wraps a Send call's <see cref="SendMessageResponse"/> value in order
        /// to add a few validation and convenience properties.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="SendResult"/> class.
            /// </summary>
            /// <param name="result">The result.</param>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Checks only successful replies: the response must name the same link the request
                // named, or the reply is rejected.
                if (IsSuccess && !Request.ToForget.Equals(Response.ToForget))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! ToForget value was {0}, is now {1}", Request.ToForget, Response.ToForget));
                }
            }

            /// <summary>
            /// Casts the <see cref="SendMessageResponse.Request"/> property to
            /// the appropriate message type.
            /// </summary>
            public new ClearAllLinkProvisioningRequest Request { get { return (ClearAllLinkProvisioningRequest)base.Request; } }

            /// <summary>
            /// Casts the <see cref="SendMessageResponse.Response"/> property to
            /// the appropriate message type.
            /// </summary>
            public new ClearAllLinkProvisioningResponse Response { get { return (ClearAllLinkProvisioningResponse)base.Response; } }
        }
    }
}
