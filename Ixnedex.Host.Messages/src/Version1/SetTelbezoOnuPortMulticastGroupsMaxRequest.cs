using System;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;
using OltCommunicationLib.Exceptions;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Set TELBEZO ONU Port Multicast Groups Max request
    /// - Manage max multicast groups for a port
    /// </summary>
    public class SetTelbezoOnuPortMulticastGroupsMaxRequest : GetTelbezoOnuPortMulticastGroupsMaxResponseBase, IMessageRequest, IEquatable<SetTelbezoOnuPortMulticastGroupsMaxRequest>
    {
        #region Construction
        /// <summary>
        /// Default constructor
        /// </summary>
        public SetTelbezoOnuPortMulticastGroupsMaxRequest() { }

        /// <summary>
        /// Value constructor
        /// </summary>
        /// <param name="targetPort">Target Port</param>
        /// <param name="maxGroups">Maximum groups to be joined</param>
        public SetTelbezoOnuPortMulticastGroupsMaxRequest(TelbezoOnuPortLabel targetPort, byte maxGroups)
            : this()
        {
            // The value constructor assigns through the inherited setters, so a null port throws
            // and both fields raise change notifications.
            TargetPort = targetPort;
            MaxGroups = maxGroups;
        }
        #endregion
 
        #region IMessagePart Members

        /// <summary>
        /// Message ID
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // The Set request and the Set response share ID 0x011b; the matching Get messages use
            // 0x011a, as listed in the descriptor's converters.
            get { return 0x011b; }
        }

        #endregion

        #region Sending
        #region TrySend(...)
        /// <summary>
        /// Sends the message on the specified port.
        /// </summary>
        /// <param name="olt">The OLT communications session to use.</param>
        /// <returns>A <see cref="SetTelbezoOnuPortMulticastGroupsMaxRequest.SendResult"/> detailing the result</returns>
        public SetTelbezoOnuPortMulticastGroupsMaxRequest.SendResult TrySend(OltCommunication olt)
        {
            // The response object passed here is the instance that the OLT session fills in;
            // SendResult then checks its port against the request.
            return new SetTelbezoOnuPortMulticastGroupsMaxRequest.SendResult(
                olt.Send(this, new SetTelbezoOnuPortMulticastGroupsMaxResponse()));
        }
        #endregion

        #region Send(...)
        /// <summary>
        /// Sends the message on the specified port.
        /// </summary>
        /// <param name="olt">The OLT communications session.</param>
        /// <returns>A <see cref="SetTelbezoOnuPortMulticastGroupsMaxRequest.SendResult"/> detailing the result</returns>
        /// <exception cref="CommunicationsException">raised if communications fails</exception>
        /// <exception cref="IllegalArgumentsException">raised if there is a problem with the request arguments</exception>
        /// <exception cref="ErrorResponseException">raised if communications is received but indicates an error condition</exception>
        public SetTelbezoOnuPortMulticastGroupsMaxRequest.SendResult Send(OltCommunication olt)
        {
            // TrySend reports failures inside the result; Send turns those failures into
            // exceptions by calling ThrowErrorExceptions.
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion

        #region TrySend(... TimeSpan timeout)

        /// <summary>
        /// Sends the message on the specified port waiting up to the specified timeout.
        /// </summary>
        /// <param name="olt">The OLT communications session.</param>
        /// <param name="timeout">The maximum time to wait for a response from the target specified by the port.</param>
        /// <returns>
        /// A structure containing the response and status information regarding the operation.
        /// </returns>
        public SetTelbezoOnuPortMulticastGroupsMaxRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // This is the same as TrySend(olt) except that the wait is bounded by the given
            // TimeSpan.
            return new SetTelbezoOnuPortMulticastGroupsMaxRequest.SendResult(
                olt.Send(this, new SetTelbezoOnuPortMulticastGroupsMaxResponse(), timeout));
        }
        #endregion

        #region Send(... TimeSpan timeout)

        /// <summary>
        /// Sends the message on the specified port waiting up to the specified timeout.
        /// </summary>
        /// <param name="olt">The OLT communications session.</param>
        /// <param name="timeout">The maximum time to wait for a response from the target specified by the port.</param>
        /// <returns>
        /// A <see cref="SetTelbezoOnuPortMulticastGroupsMaxRequest.SendResult"/> containing the response.
        /// </returns>
        /// <exception cref="LineException">raised if synchronization isn't established</exception>
        /// <exception cref="CommunicationsException">raised if communications fails or no response is received withing the timeout</exception>
        /// <exception cref="IllegalArgumentsException">raised if there is a problem with the request arguments</exception>
        /// <exception cref="ErrorResponseException">raised if communications is received but indicates an error condition</exception>
        public SetTelbezoOnuPortMulticastGroupsMaxRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion

        #region TrySend(... int timeoutMs)

        /// <summary>
        /// Sends the message on the specified port waiting up to the specified timeout.
        /// </summary>
        /// <param name="olt">The OLT communications session.</param>
        /// <param name="timeoutMs">The maximum time to wait, expressed in milliseconds, for a response from the target specified by the port.</param>
        /// <returns>
        /// A <see cref="SetTelbezoOnuPortMulticastGroupsMaxRequest.SendResult"/> containing the response and status information regarding the operation.
        /// </returns>
        public SetTelbezoOnuPortMulticastGroupsMaxRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // This overload takes the timeout in milliseconds; otherwise it matches the TimeSpan
            // overload.
            return new SetTelbezoOnuPortMulticastGroupsMaxRequest.SendResult(
                olt.Send(this, new SetTelbezoOnuPortMulticastGroupsMaxResponse(), timeoutMs));
        }
        #endregion

        #region Send(... int timeoutMs)

        /// <summary>
        /// Sends the message on the specified port waiting up to the specified timeout.
        /// </summary>
        /// <param name="olt">The OLT communications session.</param>
        /// <param name="timeoutMs">The maximum time to wait, expressed in milliseconds, for a response from the target specified by the port.</param>
        /// <returns>
        /// A <see cref="SetTelbezoOnuPortMulticastGroupsMaxRequest.SendResult"/> containing the response.
        /// </returns>
        /// <exception cref="CommunicationsException">raised if communications fails or no response is received within the timeout</exception>
        /// <exception cref="IllegalArgumentsException">raised if there is a problem with the request arguments</exception>
        /// <exception cref="ErrorResponseException">raised if communications is received but indicates an error condition</exception>
        public SetTelbezoOnuPortMulticastGroupsMaxRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion
        #endregion

        #region IEquatable<SetTelbezoOnuPortMulticastGroupsMaxRequest> Members

        /// <summary>
        /// Test for equality
        /// </summary>
        /// <param name="other">The object to test against</param>
        /// <returns>True if equal, false otherwise</returns>
        public bool Equals(SetTelbezoOnuPortMulticastGroupsMaxRequest other)
        {
            if (other == null) return false;
            // Equality is decided by the base type, so two requests are equal when their port and
            // group count are equal.
            return base.Equals(other);
        }

        #endregion
        
        #region Packing/Unpacking
        /// <summary>
        /// Packs the message instance into the binary writer.
        /// </summary>
        /// <param name="writer">The binary writer to pack into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The request adds no fields of its own, so its wire layout is exactly the base
            // layout.
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks the message instance from the binary reader.
        /// </summary>
        /// <param name="reader">The binary reader to retrieve the data from.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion
        
        #region IByteLength Members

        /// <summary>
        /// Gets the byte length.
        /// </summary>
        /// <value>The byte length.</value>
        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }
        #endregion

        #region ICloneable members
        /// <summary>
        /// Creates a duplicate of this instance.
        /// </summary>
        /// <returns>A copy of this instance</returns>
        public new SetTelbezoOnuPortMulticastGroupsMaxRequest Clone()
        {
            // The port is cloned, not shared, so changing the copy's label cannot change this
            // request.
            var other = new SetTelbezoOnuPortMulticastGroupsMaxRequest();
            other.TargetPort = TargetPort.Clone();
            other.MaxGroups = MaxGroups;
            return other;
        }

        /// <summary>
        /// Creates a duplicate of this instance.
        /// </summary>
        /// <returns>A copy of this instance</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        /// <summary>
        /// Convert to get response, for simulator/testing purposes
        /// </summary>
        /// <returns></returns>
        public GetTelbezoOnuPortMulticastGroupsMaxResponse ToGetResponse()
        {
            // A Set request and a Get response carry the same port and group count, so a simulator
            // can answer a later Get with this request's values.
            var response = new GetTelbezoOnuPortMulticastGroupsMaxResponse();
            response.TargetPort = TargetPort.Clone();
            response.MaxGroups = MaxGroups;
            return response;
        }

        #region Response handling

        /// <summary>
        /// Extension of <see cref="SendMessageResponse"/> for Set TELBEZO ONU Port Multicast Groups Max
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="result"></param>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The port check runs only on success, because a failed send may carry no response
                // to compare.
                if (IsSuccess)
                {
                    // The device echoes the target port; if the echo differs, the constructor
                    // throws rather than returning a mismatched result.
                    if (!Request.TargetPort.Equals(Response.TargetPort))
                    {
                        throw new IDFieldMismatchException(
                            string.Format("ID field mismatch! TargetPort value was {0}, is now {1}", Request.TargetPort, Response.TargetPort));
                    }
                }
            }

            /// <summary>
            /// Gets the message request
            /// </summary>
            public new SetTelbezoOnuPortMulticastGroupsMaxRequest Request
            {
                // This cast holds because every TrySend overload passes this request type to
                // olt.Send.
                get { return (SetTelbezoOnuPortMulticastGroupsMaxRequest)base.Request; }
            }

            /// <summary>
            /// Gets the message response
            /// </summary>
            public new SetTelbezoOnuPortMulticastGroupsMaxResponse Response
            {
                get { return (SetTelbezoOnuPortMulticastGroupsMaxResponse)base.Response; }
            }
        }
        #endregion
    }
}
