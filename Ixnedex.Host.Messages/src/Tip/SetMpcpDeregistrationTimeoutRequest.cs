#region

using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

#endregion

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This message requests setting the MPCP deregistration timeout. This will cause
    /// the OLT to set the switch's configuration timeout before the switch stops reading
    /// MPCP message for a registered ONU.
    /// </summary>
    public class SetMpcpDeregistrationTimeoutRequest : GetMpcpDeregistrationTimeoutResponseBase, IMessageRequest,
                                                       IEquatable<SetMpcpDeregistrationTimeoutRequest>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SetMpcpDeregistrationTimeoutRequest"/> class.
        /// </summary>
        public SetMpcpDeregistrationTimeoutRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SetMpcpDeregistrationTimeoutRequest"/> class.
        /// </summary>
        /// <param name="port">The port.</param>
        /// <param name="waitTime">The wait time.</param>
        public SetMpcpDeregistrationTimeoutRequest(PortLabel port, uint waitTime) : this()
        {
            // The port is assigned by reference, not cloned. Later changes to the caller's
            // PortLabel show up in this request.
            Port = port;
            // The wait time is a uint, so zero is allowed. No range check happens here.
            WaitTime = waitTime;
        }

        /// <summary>
        /// This must match the descriptor's 367 and the response's ID so the router can pair a
        /// request with its reply.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 367; }
        }

        /// <summary>
        /// Sends this message to the specified OLT.
        /// </summary>
        /// <param name="olt">The OLT.</param>
        /// <returns></returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh empty response is passed for Send to fill in. The SendResult constructor
            // then checks that the reply's port matches this request's port.
            return new SendResult(olt.Send(this, new SetMpcpDeregistrationTimeoutResponse()));
        }

        /// <summary>
        /// Sends this message to the specified OLT.
        /// </summary>
        /// <param name="olt">The OLT.</param>
        /// <returns></returns>
        public SendResult Send(OltCommunication olt)
        {
            // The Send overloads differ from TrySend only in throwing. Any error recorded in the
            // result becomes an exception here.
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends this message to the specified OLT.
        /// </summary>
        /// <param name="olt">The OLT.</param>
        /// <param name="timeout">The timeout.</param>
        /// <returns></returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the plain TrySend, but with a TimeSpan limit on the wait for the reply.
            return new SendResult(olt.Send(this, new SetMpcpDeregistrationTimeoutResponse(), timeout));
        }

        /// <summary>
        /// Sends this message to the specified OLT.
        /// </summary>
        /// <param name="olt">The OLT.</param>
        /// <param name="timeout">The timeout.</param>
        /// <returns></returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            // Throws on error after the timed send. On success the result is returned unchanged.
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        
        /// <summary>
        /// Sends this message to the specified OLT.
        /// </summary>
        /// <param name="olt">The OLT.</param>
        /// <param name="timeoutMs">The timeout ms.</param>
        /// <returns></returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // Same as the TimeSpan overload, but the limit is given in milliseconds as an int.
            return new SendResult(olt.Send(this, new SetMpcpDeregistrationTimeoutResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends this message to the specified OLT.
        /// </summary>
        /// <param name="olt">The OLT.</param>
        /// <param name="timeoutMs">The timeout ms.</param>
        /// <returns></returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            // Throwing form of the millisecond overload.
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }


    
        /// <summary>
        /// Determines whether the specified <see cref="SetMpcpDeregistrationTimeoutRequest"/> is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="SetMpcpDeregistrationTimeoutRequest"/> to compare with this instance.</param>
        /// <returns>
        /// 	<c>true</c> if the specified <see cref="SetMpcpDeregistrationTimeoutRequest"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(SetMpcpDeregistrationTimeoutRequest other)
        {
            // A null argument compares unequal instead of throwing. Field comparison is left to
            // the base type.
            if (other == null)
                return false;
            // This type adds no fields, so base equality covers port and wait time.
            return (base.Equals(other));
        }

        /// <summary>
        /// Writes an object to a byte stream via the BinaryWriter parameter
        /// </summary>
        /// <param name="writer">Any byte stream</param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire layout is exactly the base get-response layout. This type adds no bytes of
            // its own.
            base.Pack(writer);
        }

        /// <summary>
        /// Reads an instance the object from a byte stream via the BinaryReader parameter
        /// </summary>
        /// <param name="reader">Any byte stream</param>
        public override void Unpack(BinaryReader reader)
        {
            // Unpacking must read the same fields in the same order that Pack writes them. Both
            // defer to the base.
            base.Unpack(reader);
        }

        /// <summary>
        /// Returns the number of bytes in the byte stream representation of this object
        /// </summary>
        /// <returns></returns>
        public override int GetByteLength()
        {
            // The length must match what Pack writes. No extra bytes are added here.
            int length = base.GetByteLength();
            return length;
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public SetMpcpDeregistrationTimeoutRequest Clone()
        {
            // Builds a new object rather than a shallow member copy, so the port is not shared.
            SetMpcpDeregistrationTimeoutRequest result = new SetMpcpDeregistrationTimeoutRequest();
            // The port is cloned so that changing the copy's port leaves the original untouched.
            result.Port = Port.Clone();
            // The uint wait time is a value type, so plain assignment copies it.
            result.WaitTime = WaitTime;
            return result;
        }

        object System.ICloneable.Clone()
        {
            // The explicit ICloneable form returns the typed Clone as an object.
            return Clone();
        }

        /// <summary>
        /// Used to convert this SetMpcpDeregistrationTimeoutRequest into a GetMpcpDeregistrationTimeoutResponse for the purpose
        /// of comparing set values to get values.
        /// </summary>
        public GetMpcpDeregistrationTimeoutResponse ToGetResponse()
        {
            // Gives a get response that holds what a read should return after this set succeeds.
            // It is compared with the real get reply.
            GetMpcpDeregistrationTimeoutResponse result = new GetMpcpDeregistrationTimeoutResponse();
            // The port is cloned so the comparison object does not share state with this request.
            result.Port = Port.Clone();
            result.WaitTime = WaitTime;
            return result;
        }

        /// <summary>
        /// The result of sending a request of this type.  A SendResult is a 
        /// SendMessageResponse with the Request and Response references cast to this ResponseType's
        /// specific message types
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="SetMpcpDeregistrationTimeoutRequest.SendResult"/> class.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The ID check runs only on success. A failed send may have no usable response, so
                // casting and comparing it would fail. Port A sent with port B returned throws
                // even though the send succeeded.
                if (IsSuccess && !Request.Port.Equals(Response.Port))
                {
                    // This exception is raised from the constructor, so a TrySend caller also gets
                    // it and never receives a result.
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}",
                                                                     Request.Port, Response.Port));
                }
            }


            /// <summary>
            /// Gets the request sent to generate this response.
            /// </summary>
            /// <value>The request.</value>
            public new SetMpcpDeregistrationTimeoutRequest Request
            {
                // The cast succeeds because TrySend always builds this result from this request
                // type.
                get { return (SetMpcpDeregistrationTimeoutRequest) base.Request; }
            }

            /// <summary>
            /// Gets the response received.
            /// </summary>
            /// <value>The response.</value>
            public new SetMpcpDeregistrationTimeoutResponse Response
            {
                // The cast succeeds because TrySend always passes a
                // SetMpcpDeregistrationTimeoutResponse.
                get { return (SetMpcpDeregistrationTimeoutResponse) base.Response; }
            }
        }
    }
}
