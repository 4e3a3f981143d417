using System;
using System.IO;

using Utilities;
using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    ///   Tip message SetLinkEncryptionMode.
    /// </summary>
    public class SetLinkEncryptionModeRequest : GetLinkEncryptionModeResponseBase, IMessageRequest, IEquatable<SetLinkEncryptionModeRequest>
    {
        /// <summary>
        /// Empty constructor for creating a new instance of the
        /// <see cref="SetLinkEncryptionModeRequest"/> class.
        /// </summary>
        public SetLinkEncryptionModeRequest()
        {
        }

        /// <summary>
        /// Initialize a new instance of the <see cref="SetLinkEncryptionModeRequest"/> class.
        /// </summary>
        /// <param name="targetLink">The target link.</param>
        /// <param name="mode">The Encryption mode</param>
        /// <param name="keyExchangeTimeout">The Key exchange timeout</param>
        public SetLinkEncryptionModeRequest(MacAddress targetLink, EncryptMode mode, ushort keyExchangeTimeout)
            : this()
        {
            // Each property setter on the base raises its own change notification, so this
            // constructor raises up to three, in this order.
            TargetLink = targetLink;
            Mode = mode;
            KeyExchangeTimeout = keyExchangeTimeout;
        }


#region IMessagePart Members

        /// <summary>
        /// Gets the message ID.
        /// </summary>
        /// <value>The message ID.</value>
        ushort IMessagePart.MessageID
        {
            // Request and response share this ID; the paired get messages use 0x008B, as the
            // descriptor's converters show.
            get { return 0x008C; }
        }

#endregion

#region Send Methods

        /// <summary>
        /// Try to send the message
        /// </summary>
        /// <param name="olt">Interface for sending to OLT</param>
        /// <returns>Object containing the success flag and the response or exception object. If the 
        /// success flag is false, check the excetpion field in the object.</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is passed in for the reply to be unpacked into. The result's
            // constructor throws an IDFieldMismatchException on a successful reply whose
            // TargetLink differs from the request's.
            return new SendResult(olt.Send(this, new SetLinkEncryptionModeResponse()));
        }

        /// <summary>
        /// Send the message and throw a ResponseTimeout or ErrorResponse exception if it fails.
        /// </summary>
        /// <param name="olt">Interface for sending to OLT</param>
        /// <returns>Object contianing the response object. 
        /// An InvalidResponseIDException is thrown if the message ID fields of this message and the response don't match.</returns>
        public SendResult Send(OltCommunication olt)
        {
            // Send differs from TrySend only by turning a failed result into an exception; a
            // mismatch exception from the result constructor is thrown before this point either
            // way.
            SendResult result = this.TrySend(olt);

            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// Try to send the message
        /// </summary>
        /// <param name="olt">Interface for sending to OLT</param>
        /// <param name="timeout">maximum time to wait for a response.</param>
        /// <returns>Object containing the success flag and the response or exception object. If the 
        /// success flag is false, check the excetpion field in the object.</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the untimed overload except that the wait is bounded by the given TimeSpan.
            return new SendResult(olt.Send(this, new SetLinkEncryptionModeResponse(), timeout));
        }

        /// <summary>
        /// Send the message and throw a ResponseTimeout or ErrorResponse exception if it fails.
        /// </summary>
        /// <param name="olt">Interface for sending to OLT</param>
        /// <param name="timeout">maximum time to wait for a response.</param>
        /// <returns>Object contianing the response object. 
        /// An InvalidResponseIDException is thrown if the message ID fields of this message and the response don't match.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = this.TrySend(olt, timeout);

            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// Try to send the message
        /// </summary>
        /// <param name="olt">Interface for sending to OLT</param>
        /// <param name="timeoutMs">maximum time to wait for a response in milliseconds.</param>
        /// <returns>Object containing the success flag and the response or exception object. If the 
        /// success flag is false, check the excetpion field in the object.</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // Same as the TimeSpan overload, with the wait given in milliseconds.
            return new SendResult(olt.Send(this, new SetLinkEncryptionModeResponse(), timeoutMs));
        }

        /// <summary>
        /// Send the message and throw a ResponseTimeout or ErrorResponse exception if it fails.
        /// </summary>
        /// <param name="olt">Interface for sending to OLT</param>
        /// <param name="timeoutMs">maximum time to wait for a response in milliseconds.</param>
        /// <returns>Object contianing the response object. 
        /// An InvalidResponseIDException is thrown if the message ID fields of this message and the response don't match.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = this.TrySend(olt, timeoutMs);

            result.ThrowErrorExceptions();

            return result;
        }
#endregion


#region SendResult Properties

        /// <summary>
        ///   Container object for both the <see cref="SendResult"/> and an
        ///   instance of <see cref="SetLinkEncryptionModeResponse"/>.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            ///   Internal constructor.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The ID check runs only on success, because a failed send may carry no usable
                // response. A mismatch throws from the constructor, so no SendResult is ever
                // returned for a reply to another link, even from TrySend.
                if (IsSuccess && !Request.TargetLink.Equals(Response.TargetLink))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetLink value was {0}, is now {1}", Request.TargetLink, Response.TargetLink));
                }
            }

            /// <summary>
            ///   Gets the request message that was sent.
            /// </summary>
            public new SetLinkEncryptionModeRequest Request
            {
                // The cast holds because TrySend always builds the result from this request type.
                get { return (SetLinkEncryptionModeRequest)base.Request; }
            }

            /// <summary>
            ///   Gets the response returned.
            /// </summary>
            public new SetLinkEncryptionModeResponse Response
            {
                // The cast holds because TrySend always passes a SetLinkEncryptionModeResponse to
                // receive the reply.
                get { return (SetLinkEncryptionModeResponse)base.Response; }
            }
        }
#endregion

#region Packable Methods

        /// <summary>
        /// Determines if this object equals another.
        /// </summary>
        /// <param name="other">other object.</param>
        /// <returns>true if this object and <paramref name="other"/> are equal.</returns>
        public bool Equals(SetLinkEncryptionModeRequest other)
        {
            // The object cast avoids any overloaded equality operator; field comparison is left to
            // the base class, since this class adds no fields.
            if ((object)other == null) { return false; }
            return base.Equals(other);
        }

        /// <summary>
        /// Packs the object to bytes.
        /// </summary>
        /// <param name="writer">stream to pack bytes into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire layout is entirely the base's (the get-response layout), so a set request
            // packs the same bytes as a get response with the same values.
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks the object from bytes.
        /// </summary>
        /// <param name="reader">stream to unpack bytes from.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Gets the number of bytes needed to pack this object.
        /// </summary>
        /// <returns>number of bytes needed to pack object.</returns>
        public override int GetByteLength()
        {
            // No fields of its own, so the length equals the base length.
            int length = 0;

            length += base.GetByteLength();

            return length;
        }

        /// <summary>
        /// Clones this object.
        /// </summary>
        /// <returns>cloned object.</returns>
        public SetLinkEncryptionModeRequest Clone()
        {
            SetLinkEncryptionModeRequest clone = new SetLinkEncryptionModeRequest();
            // TargetLink is cloned so that the copy and the original do not share one MacAddress
            // object; Mode and the ushort timeout are copied by value.
            clone.TargetLink = TargetLink.Clone();
            clone.Mode = Mode;
            clone.KeyExchangeTimeout = KeyExchangeTimeout;
            return clone;
        }

        /// <summary>
        /// Clones this object.
        /// </summary>
        /// <returns>cloned object.</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
#endregion

        /// <summary>
        /// Builds the get response this set request would produce if read back: the same link, mode
        /// and timeout, with the link cloned so the two messages stay independent.
        /// </summary>
        public GetLinkEncryptionModeResponse ToGetResponse()
        {
            GetLinkEncryptionModeResponse response = new GetLinkEncryptionModeResponse();
            response.TargetLink = TargetLink.Clone();
            response.Mode = Mode;
            response.KeyExchangeTimeout = KeyExchangeTimeout;
            return response;
        }

    }
}
