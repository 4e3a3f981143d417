using System;
using System.IO;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Class for Packing and Unpacking a GetIpv4PortParameters Request Message.
    /// </summary>
    /// <seealso cref="IMessageRequest" />
    /// <seealso cref="IEquatable{T}"/>
    /// <seealso cref="ICloneable"/>
    public class GetIpv4PortParametersRequest : GetIpv4PortParametersRequestBase, IMessageRequest, IMessagePart, ICloneable, IEquatable<GetIpv4PortParametersRequest>
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="GetIpv4PortParametersRequest"/> class.
        /// </summary>
        public GetIpv4PortParametersRequest() : base() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetIpv4PortParametersRequest"/> class.
        /// </summary>
        public GetIpv4PortParametersRequest(PortLabel lnpPort) : this() { this.LnpPort = lnpPort; }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the Message ID.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x207; } }
        #endregion

        #region Methods
        /// <summary>
        /// Sends the message represented by this object to the following destination
        /// using the given OLT connection, non-blocking, and returns a <see cref="SendResult"/>
        /// object containing the outcome and the response message or an 
        /// exception.
        /// </summary> 
        /// <param name="olt">The <see cref="OltCommunication">connection</see> the message
        /// should be sent with.</param>
        public SendResult TrySend(OltCommunication olt)
        {
            // The empty response object is passed to olt.Send for it to fill in. The SendResult
            // constructor can still throw on an ID mismatch, so this non-blocking variant is not
            // free of exceptions.
            return new SendResult(olt.Send(this, new GetIpv4PortParametersResponse()));
        }
        /// <summary>
        /// Sends the message represented by this object to the following destination
        /// using the given OLT connection, blocking, and returns a <see cref="SendResult"/>
        /// object containing the outcome and the response message or an 
        /// exception.
        /// Throws an exception on network communication errors.
        /// </summary> 
        /// <param name="olt">The <see cref="OltCommunication">connection</see> the message
        /// should be sent with.</param>
        public SendResult Send(OltCommunication olt)
        {
            // The blocking variant is TrySend followed by ThrowErrorExceptions. Failures come back
            // as exceptions instead of inside the result.
            SendResult ret = this.TrySend(olt);
            ret.ThrowErrorExceptions();
            return ret;
        }
        /// <summary>
        /// Sends the message represented by this object to the following destination
        /// using the given OLT connection, non-blocking with a given timeout, and returns a <see cref="SendResult"/>
        /// object containing the outcome and the response message or an 
        /// exception.
        /// </summary> 
        /// <param name="olt">The <see cref="OltCommunication">connection</see> the message
        /// should be sent with.</param>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Same as TrySend(olt), with the timeout passed through to olt.Send.
            return new SendResult(olt.Send(this, new GetIpv4PortParametersResponse(), timeout));
        }
        /// <summary>
        /// Sends the message represented by this object to the following destination
        /// using the given OLT connection, blocking with a given timeout, and returns a <see cref="SendResult"/>
        /// object containing the outcome and the response message or an 
        /// exception.
        /// Throws an exception on network communication errors.
        /// </summary> 
        /// <param name="olt">The <see cref="OltCommunication">connection</see> the message
        /// should be sent with.</param>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult ret = this.TrySend(olt, timeout);
            ret.ThrowErrorExceptions();
            return ret;
        }
        /// <summary>
        /// Sends the message represented by this object to the following destination
        /// using the given OLT connection, non-blocking with a given timeout in milliseconds, and 
        /// returns a <see cref="SendResult"/> object containing the outcome and the response message or an 
        /// exception.
        /// </summary> 
        /// <param name="olt">The <see cref="OltCommunication">connection</see> the message
        /// should be sent with.</param>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // The millisecond overload also passes the timeout straight through to olt.Send.
            return new SendResult(olt.Send(this, new GetIpv4PortParametersResponse(), timeoutMs));
        }
        /// <summary>
        /// Sends the message represented by this object to the following destination
        /// using the given OLT connection, blocking with a given timeout in milliseconds, and 
        /// returns a <see cref="SendResult"/> object containing the outcome and the response message or an 
        /// exception.
        /// Throws an exception on network communication errors.
        /// </summary> 
        /// <param name="olt">The <see cref="OltCommunication">connection</see> the message
        /// should be sent with.</param>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult ret = this.TrySend(olt, timeoutMs);
            ret.ThrowErrorExceptions();
            return ret;
        }
        #endregion

        #region IEquatable<GetIpv4PortParametersRequest> and Value Semantics Members

        /// <summary>
        /// Determines whether the specified instance is value-equal to the current instance.
        /// </summary>
        /// <param name="other">The instance to compare.</param>
        /// <returns>true if the specified instance is value-equal; otherwise, false.</returns>
        public new bool Equals(GetIpv4PortParametersRequest other)
        {
            // Value equality is decided by the base class. This overload adds only the null check.
            if (other == null) return false;
            return base.Equals(other);
        }

        /// <summary>
        /// Serializes this instance.
        /// </summary>
        /// <param name="writer">Instance of BinaryWriter being used to write the data.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Packing is left to the base class. The override adds no fields of its own.
            base.Pack(writer);
        }

        /// <summary>
        /// Deserializes an instance of class GetIpv4PortParametersRequest.
        /// </summary>
        /// <param name="reader">Instance of BinaryReader being used to read in the data.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Returns the length of the data when packed into bytes.
        /// </summary>
        /// <returns>Length of the message.</returns>
        public override int GetByteLength()
        {
            // The length comes only from the base class, because this class adds nothing to the
            // packed data.
            int length = base.GetByteLength();
            return length;
        }

        /// <summary>
        /// Creates a value-semantics copy of the current object.
        /// </summary>
        /// <returns>A deep-copy of the current object.</returns>
        public GetIpv4PortParametersRequest Clone()
        {
            // Only LnpPort is copied because it is the only request-side field. It is cloned so
            // that the copy does not share the port object.
            GetIpv4PortParametersRequest newObj = new GetIpv4PortParametersRequest();
            newObj.LnpPort = this.LnpPort.Clone();
            return newObj;
        }

        /// <summary>
        /// Creates a value-semantics copy of the current object.
        /// </summary>
        /// <returns>A deep-copy of the current object.</returns>
        /// <remarks>
        /// This method is implemented as a safe cast so that Clones can be made from farther
        /// down the class hierarchy without losing information.
        /// <para>
        /// Because of a missing language feature in the current C# specification, we must use explicit interface implementation
        /// to implement a covariant version of the IClonable interface, which hides the plain Clone method. In future versions
        /// of C# or .Net we will be able to work around this issue in other ways.
        /// </para>
        /// </remarks>
        object System.ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Creates an appropriate Response message based on the current message.
        /// </summary>
        public SetIpv4PortParametersResponse ToSetResponse()
        {
            // Builds a Set response for the same port. Only the ID field carries over, and the
            // port object is cloned.
            SetIpv4PortParametersResponse response = new SetIpv4PortParametersResponse();
            response.LnpPort = this.LnpPort.Clone();
            return response;
        }
        #endregion

        /// <summary>
        /// Outcome of sending this request.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// On success, the check below runs inside the constructor. A mismatch therefore throws
            /// from TrySend itself.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // On success the response must carry the same ID field as the request.
                if (this.IsSuccess)
                {
                    // The response must name the same port as the request. Otherwise the values
                    // would belong to a different port than the one asked for.
                    if (!this.Request.LnpPort.Equals(this.Response.LnpPort))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! LnpPort value was {0}, is now {1}", this.Request.LnpPort, this.Response.LnpPort));
                    }
                }
            }

            /// <summary>
            /// Request message for GetIpv4PortParameters Request.
            /// </summary>
            public new GetIpv4PortParametersRequest Request { get { return (GetIpv4PortParametersRequest)base.Request; } }

            /// <summary>
            /// Response message for GetIpv4PortParameters Request.
            /// </summary>
            public new GetIpv4PortParametersResponse Response { get { return (GetIpv4PortParametersResponse)base.Response; } }
        }
    }
}
