namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using OltCommunicationLib;
    /// <summary>
    /// Generated class for message 489.
    /// </summary>
    public sealed class GetBindingByIpv6AddressRequest
        : PackableBase, Ixnedex.Host.MessageFramework.IMessageRequest, IEquatable<GetBindingByIpv6AddressRequest>
    {
        #region Constructors

        /// <summary>
        /// Creates a new <see cref="GetBindingByIpv6AddressRequest"/> instance.
        /// </summary>
        public GetBindingByIpv6AddressRequest()
        {
            // Starts with a fresh address so that Pack, Unpack, Equals and Clone can use
            // ClientAddr without a null check on a default-constructed request.
            this.clientAddr = new Utilities.Ipv6Address();
        }

        /// <summary>
        /// Creates a new <see cref="GetBindingByIpv6AddressRequest"/> instance.
        /// </summary>
        public GetBindingByIpv6AddressRequest(
            Utilities.Ipv6Address clientAddr
            )
            :
            this()
        {
            // Goes through the property setter, so a null argument throws ArgumentNullException
            // here instead of leaving the field null.
            this.ClientAddr = clientAddr;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the value of the ClientAddr field.
        /// </summary>
        /// <value>The client address.</value>
        public Utilities.Ipv6Address ClientAddr
        {
            get { return clientAddr; }
            set
            {
                // The cast makes the comparison use Ipv6Address's own == operator, if it defines
                // one; null is always rejected, so ClientAddr is never null.
                if (value == (Utilities.Ipv6Address)null) throw new ArgumentNullException();
                clientAddr = value;
            }
        }
        /// <summary>
        /// The same ID, 489, is used by the response and the descriptor, and it must stay the same
        /// in all three for the framework to pair the request with its descriptor.
        /// </summary>
        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID { get { return 489; } }
        #endregion

        #region Public Methods

        /// <summary>
        /// Sends this request object and returns the response asynchronously.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> to send and receive the objects with.</param>
        /// <returns>A <see cref="GetBindingByIpv6AddressRequest.SendResult"/> instance.</returns>
        public GetBindingByIpv6AddressRequest.SendResult Send(OltCommunication olt)
        {
            // A fresh empty response is passed in for the communication layer to unpack the reply
            // into. SendResult then checks that the reply is for the same address.
            return new GetBindingByIpv6AddressRequest.SendResult(olt.Send(this, new GetBindingByIpv6AddressResponse()));
        }

        /// <summary>
        /// Sends this request object and returns the response asynchronously.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> to send and receive the objects with.</param>
        /// <param name="timeout">The amount of time to wait before timing out.</param>
        /// <returns>A <see cref="GetBindingByIpv6AddressRequest.SendResult"/> instance.</returns>
        public GetBindingByIpv6AddressRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new GetBindingByIpv6AddressRequest.SendResult(olt.Send(this, new GetBindingByIpv6AddressResponse(), timeout));
        }

        /// <summary>
        /// Sends this request object and returns the response asynchronously.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> to send and receive the objects with.</param>
        /// <param name="timeoutMs">The amount of time to wait in milliseconds before timing out.</param>
        /// <returns>A <see cref="GetBindingByIpv6AddressRequest.SendResult"/> instance.</returns>
        public GetBindingByIpv6AddressRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new GetBindingByIpv6AddressRequest.SendResult(olt.Send(this, new GetBindingByIpv6AddressResponse(), timeoutMs));
        }

        /// <summary>
        /// Compares one instance of <see cref="GetBindingByIpv6AddressRequest"/> to another.
        /// </summary>
        /// <param name="other">The instance to compare to.</param>
        /// <returns><c>true</c> if the instances are equal, <c>false</c> if not.</returns>
        public bool Equals(GetBindingByIpv6AddressRequest other)
        {
            // Only ClientAddr is compared, because it is the request's only field.
            if ((object)other == null) return false;

            return
                ClientAddr.Equals((object)other.ClientAddr)
            ;
        }

        /// <summary>
        /// Pack the instance on the <see cref="BinaryWriter"/> stream.
        /// </summary>
        /// <param name="writer">The stream to write the instance to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The request body is only the 16 address bytes. The message ID is not written here.
            ClientAddr.Pack(writer);
        }

        /// <summary>
        /// Unpacks the instance from the <see cref="BinaryReader"/> stream.
        /// </summary>
        /// <param name="reader">The stream to read the instance from.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Reads into the existing address object instead of replacing it, so a reference to
            // ClientAddr taken earlier sees the new value.
            ClientAddr.Unpack(reader);
        }

        /// <summary>
        /// Gets the length of the byte representation of this instance.
        /// </summary>
        /// <returns>The length</returns>
        public int GetByteLength()
        {
            // This is a fixed size: an IPv6 address is always 16 bytes. It must match the number
            // of bytes Pack writes.
            int length = 0;

            length += 16;

            return length;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Creates a new instance that is equal to this one.
        /// </summary>
        /// <returns>An instance of <see cref="GetBindingByIpv6AddressRequest"/>.</returns>
        public GetBindingByIpv6AddressRequest Clone()
        {
            GetBindingByIpv6AddressRequest clone = new GetBindingByIpv6AddressRequest();

            // The address is cloned so that changing the clone's address does not change this
            // request.
            clone.ClientAddr = ClientAddr.Clone();

            return clone;
        }
        #endregion
        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region Fields

        #region clientAddr
        private Utilities.Ipv6Address clientAddr;
        #endregion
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
            public new GetBindingByIpv6AddressRequest Request
            {
                // Hides the base Request with a typed view. The cast throws if the base holds some
                // other request type.
                get { return (GetBindingByIpv6AddressRequest)((SendMessageResponse)this).Request; }
            }

            /// <summary>
            /// Gets the specific response type that was received.
            /// </summary>
            public new GetBindingByIpv6AddressResponse Response
            {
                get { return (GetBindingByIpv6AddressResponse)((SendMessageResponse)this).Response; }
            }
            #endregion

            #region Constructors

            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The response repeats ClientAddr as its ID field. A reply whose address differs
                // from the one asked for is rejected, so a reply meant for another lookup is never
                // accepted. The check runs only when IsSuccess is true, so failed sends construct
                // without it.
                if (IsSuccess && !Request.ClientAddr.Equals((object)Response.ClientAddr))
                {
                    // This is thrown from the constructor, so Send throws instead of returning a
                    // mismatched result.
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! ClientAddr value was {0}, is now {1}", Request.ClientAddr, Response.ClientAddr));
                }
            }
            #endregion
        }
        #endregion
    }
}
