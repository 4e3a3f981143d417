namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using OltCommunicationLib;
    /// <summary>
    /// Generated class for message 490.
    /// </summary>
    public sealed class GetFloatingIpv6ServiceBindingRequest
        : PackableBase, Ixnedex.Host.MessageFramework.IMessageRequest, IEquatable<GetFloatingIpv6ServiceBindingRequest>
    {
        #region Constructors

        /// <summary>
        /// Creates a new <see cref="GetFloatingIpv6ServiceBindingRequest"/> instance.
        /// </summary>
        public GetFloatingIpv6ServiceBindingRequest()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// ID 490. This request carries no fields, so its body is empty.
        /// </summary>
        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID { get { return 490; } }
        #endregion

        #region Public Methods

        /// <summary>
        /// Sends this request object and returns the response asynchronously.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> to send and receive the objects with.</param>
        /// <returns>A <see cref="GetFloatingIpv6ServiceBindingRequest.SendResult"/> instance.</returns>
        public GetFloatingIpv6ServiceBindingRequest.SendResult Send(OltCommunication olt)
        {
            // A fresh empty response is passed in for the reply to be unpacked into.
            return new GetFloatingIpv6ServiceBindingRequest.SendResult(olt.Send(this, new GetFloatingIpv6ServiceBindingResponse()));
        }

        /// <summary>
        /// Sends this request object and returns the response asynchronously.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> to send and receive the objects with.</param>
        /// <param name="timeout">The amount of time to wait before timing out.</param>
        /// <returns>A <see cref="GetFloatingIpv6ServiceBindingRequest.SendResult"/> instance.</returns>
        public GetFloatingIpv6ServiceBindingRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new GetFloatingIpv6ServiceBindingRequest.SendResult(olt.Send(this, new GetFloatingIpv6ServiceBindingResponse(), timeout));
        }

        /// <summary>
        /// Sends this request object and returns the response asynchronously.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> to send and receive the objects with.</param>
        /// <param name="timeoutMs">The amount of time to wait in milliseconds before timing out.</param>
        /// <returns>A <see cref="GetFloatingIpv6ServiceBindingRequest.SendResult"/> instance.</returns>
        public GetFloatingIpv6ServiceBindingRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new GetFloatingIpv6ServiceBindingRequest.SendResult(olt.Send(this, new GetFloatingIpv6ServiceBindingResponse(), timeoutMs));
        }

        /// <summary>
        /// Compares one instance of <see cref="GetFloatingIpv6ServiceBindingRequest"/> to another.
        /// </summary>
        /// <param name="other">The instance to compare to.</param>
        /// <returns><c>true</c> if the instances are equal, <c>false</c> if not.</returns>
        public bool Equals(GetFloatingIpv6ServiceBindingRequest other)
        {
            if ((object)other == null) return false;

            // With no fields, any two non-null instances compare equal.
            return true;
        }

        /// <summary>
        /// Pack the instance on the <see cref="BinaryWriter"/> stream.
        /// </summary>
        /// <param name="writer">The stream to write the instance to.</param>
        public override void Pack(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Unpacks the instance from the <see cref="BinaryReader"/> stream.
        /// </summary>
        /// <param name="reader">The stream to read the instance from.</param>
        public override void Unpack(BinaryReader reader)
        {
        }

        /// <summary>
        /// Gets the length of the byte representation of this instance.
        /// </summary>
        /// <returns>The length</returns>
        public int GetByteLength()
        {
            // The byte length is always 0 because Pack writes nothing.
            int length = 0;

            return length;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Creates a new instance that is equal to this one.
        /// </summary>
        /// <returns>An instance of <see cref="GetFloatingIpv6ServiceBindingRequest"/>.</returns>
        public GetFloatingIpv6ServiceBindingRequest Clone()
        {
            GetFloatingIpv6ServiceBindingRequest clone = new GetFloatingIpv6ServiceBindingRequest();

            return clone;
        }

        /// <summary>
        /// Gets the corresponding response that you would expect from this request.
        /// </summary>
        /// <returns>A new instance of the corresponding response</returns>
        public SetFloatingIpv6ServiceBindingResponse ToSetResponse()
        {
            SetFloatingIpv6ServiceBindingResponse response = new SetFloatingIpv6ServiceBindingResponse();

            return response;
        }
        #endregion
        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region Public Nested Types

        /// <summary>
        /// Transaction class, contains both request and response.
        /// </summary>
        public sealed class SendResult
            : SendMessageResponse
        {
            #region Properties

            /// <summary>
            /// Gets the specific request type that was sent.
            /// </summary>
            public new GetFloatingIpv6ServiceBindingRequest Request
            {
                get { return (GetFloatingIpv6ServiceBindingRequest)((SendMessageResponse)this).Request; }
            }

            /// <summary>
            /// Gets the specific response type that was received.
            /// </summary>
            public new GetFloatingIpv6ServiceBindingResponse Response
            {
                get { return (GetFloatingIpv6ServiceBindingResponse)((SendMessageResponse)this).Response; }
            }
            #endregion

            #region Constructors

            /// <summary>
            /// No ID-field check is made here, because the request has no fields to compare with
            /// the reply.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }
            #endregion
        }
        #endregion
    }
}
