using System;
using System.IO;
using MessageFramework = Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request message GetAggregateBandwidth(370)
    /// </summary>
    /// <remarks>
    /// Manage egress aggregate bandwidth limit on an OLT port.
    /// </remarks>
    public class GetAggregateBandwidthRequest :
        GetAggregateBandwidthRequestBase, 
        MessageFramework.IMessageRequest,
        MessageFramework.IMessagePart,
        MessageFramework.IBytePackable,
        Utilities.IPackable,
        Utilities.IHasByteLength,
        ICloneable,
        IEquatable<GetAggregateBandwidthRequest>
    {
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public GetAggregateBandwidthRequest()
        {
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="port">OLT EPON/NNI port to control.</param>
        public GetAggregateBandwidthRequest(
            Utilities.PortLabel port)
            : this()
        {
            // Port is the only field in this request and is also the ID field checked against the
            // response.
            this.Port = port;
        }

        #region IMessagePart Members

        /// <summary>
        /// The command opcode for the GetAggregateBandwidth(370) request message.
        /// </summary>
        /// <value>
        /// The command opcode for the GetAggregateBandwidth(370) request message.
        /// </value>
        ushort MessageFramework.IMessagePart.MessageID
        {
            // The same opcode is used by the matching response; the set messages use 371.
            get { return 370; }
        }
        #endregion

        /// <summary>
        /// Attempts to send this message to the target device
        /// using its default timeout, and parses
        /// the result into a GetAggregateBandwidthResponse.
        /// </summary>
        /// <returns>SendResult.IsSuccess is set to true if a GetAggregateBandwidthResponse was received.
        /// In case of failure or timeout, the call completes with false.</returns>
        public SendResult TrySend(
            OltCommunicationLib.OltCommunication olt)
        {
            // Failures are reported through the returned SendResult rather than thrown, except for
            // an ID mismatch, which the SendResult constructor throws.
            return new SendResult(
                olt.Send(this, new GetAggregateBandwidthResponse()));
           }

        /// <summary>
        /// Sends this message to the target device using its default timeout, 
        /// and parses the result into a GetAggregateBandwidthResponse.
        /// </summary>
        /// <exception cref="TimeoutException">Communication timeout.</exception>
        /// <exception cref="TipErrorException">Device returned TIP error code other than DeviceBusy.</exception>
        /// <exception cref="DeviceBusyException">Device returned DeviceBusy error.</exception>
        /// <exception cref="IDFieldMismatchException">IDFields in the response don&apos;t match the request.</exception>
        /// <exception cref="ResponseFormatException">Response message structure is incorrect.</exception>
        /// <exception cref="SocketException">Communication socket error.</exception>
        public SendResult Send(
            OltCommunicationLib.OltCommunication olt)
        {
            var result = TrySend(olt);
            // Turns any failure recorded in the result into its exception, so callers only get a
            // result on success.
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// Attempts to send a message to the target device using the specified timeout, 
        /// and parses the response into a GetAggregateBandwidthResponse.
        /// </summary>
        /// <param name="timeout">Operation timeout.</param>
        /// <returns>SendResult.IsSuccess is set to true if a GetAggregateBandwidthResponse was received.
        /// In case of failure or timeout, the call completes with false.</returns>
        public SendResult TrySend(
            OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(
                olt.Send(this, new GetAggregateBandwidthResponse(), timeout));
           }

        /// <summary>
        /// Sends this message to the target device
        /// using the specified timeout, 
        /// and parses the result into a GetAggregateBandwidthResponse.
        /// </summary>
        /// <param name="timeout">Operation timeout.</param>
        /// <exception cref="TimeoutException">Communication timeout.</exception>
        /// <exception cref="TipErrorException">Device returned TIP error code other than DeviceBusy.</exception>
        /// <exception cref="DeviceBusyException">Device returned DeviceBusy error.</exception>
        /// <exception cref="IDFieldMismatchException">IDFields in the response don&apos;t match the request.</exception>
        /// <exception cref="ResponseFormatException">Response message structure is incorrect.</exception>
        /// <exception cref="SocketException">Communication socket error.</exception>
        public SendResult Send(
            OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Attempts to send a message to the target device using the specified timeout, 
        /// and parses the response into a GetAggregateBandwidthResponse.
        /// </summary>
        /// <param name="timeoutMs">Operation timeout in milliseconds.</param>
        /// <returns>SendResult.IsSuccess is set to true if a GetAggregateBandwidthResponse was received.
        /// In case of failure or timeout, the call completes with false.</returns>
        public SendResult TrySend(
            OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(
                olt.Send(this, new GetAggregateBandwidthResponse(), timeoutMs));
           }

        /// <summary>
        /// Sends a message to the target device,
        /// using the specified timeout, 
        /// and parses the result into a GetAggregateBandwidthResponse.
        /// </summary>
        /// <param name="timeoutMs">Operation timeout in milliseconds.</param>
        /// <exception cref="TimeoutException">Communication timeout.</exception>
        /// <exception cref="TipErrorException">Device returned TIP error code other than DeviceBusy.</exception>
        /// <exception cref="DeviceBusyException">Device returned DeviceBusy error.</exception>
        /// <exception cref="IDFieldMismatchException">IDFields in the response don&apos;t match the request.</exception>
        /// <exception cref="ResponseFormatException">Response message structure is incorrect.</exception>
        /// <exception cref="SocketException">Communication socket error.</exception>
        public SendResult Send(
            OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #region IEquatable<GetAggregateBandwidthRequest> Members
        /// <summary>
        /// Determines if &lt;paramref name=&quot;o&quot;/&gt; is equal to this instance. Returns
        /// true if the ID field values are equal.
        /// </summary>
        /// <param name="other">Message to compare to this message.</param>
        public bool Equals(GetAggregateBandwidthRequest other)
        {
            if (other == null)
            {
                return false;
            }
            // Equality depends only on the base-class fields, which here means the Port ID field.
            return // base class compare
                base.Equals(other);
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Packs all fields in the object to the provided BinaryWriter.
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(
            BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks all fields in the required fields in the object to the provided BinaryWriter.
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack(
            BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Gets the length of this object in bytes.
        /// </summary>
        /// <returns>Length of this object.</returns>
        public override int GetByteLength()
        {
            // This class adds no fields, so its length equals the base length.
            int global__result = 0;
            global__result += base.GetByteLength();
            return global__result;
        }

        #endregion

        #region ICloneable<GetAggregateBandwidthRequest> Members

        /// <summary>
        /// Returns a new instance with identical field values.
        /// </summary>
        /// <returns>New identical instance.</returns>
        public GetAggregateBandwidthRequest Clone()
        {
            var result = new GetAggregateBandwidthRequest();
                        // Port is cloned so changes to the copy do not reach this request.
                        result.Port = this.Port.Clone(); 
            
            return result;
        }

        #endregion

        #region ICloneable Members

        object System.ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region Converter operators

        /// <summary>
        /// Converts from request message to response message.
        /// </summary>
        /// <returns>Resulting message.</returns>
        public SetAggregateBandwidthResponse ToSetResponse()
        {
            // A get request carries only the port, so the converted set response holds the port
            // and nothing else.
            var retval = new SetAggregateBandwidthResponse();

            retval.Port = this.Port.Clone();
            
            return retval;
        }
        #endregion

        #region SendResult class

        /// <summary>
        /// Contains both the request that was sent, and an instance of
        /// GetAggregateBandwidthResponse that contains the response. The request
        /// is either updated with the new information, or in the case of error,
        /// the request is left unchanged
        /// </summary>
        public new class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // A successful reply for a different port is treated as an error, so a response
                // cannot be applied to the wrong port.
                if (IsSuccess && !Request.Port.Equals(Response.Port))
                {
                    throw new MessageFramework.IDFieldMismatchException(string.Format(
                        "ID field mismatch! Port value was {0}, is now {1}",
                        Request.Port, Response.Port));
                }
            }

            /// <summary>
            /// Gets the request that was sent.
            /// </summary>
            public new GetAggregateBandwidthRequest Request
            {
                // The cast holds because TrySend always pairs this request type with a
                // GetAggregateBandwidthResponse.
                get { return (GetAggregateBandwidthRequest)base.Request; }
            }

            /// <summary>
            /// Gets the response that was received.
            /// </summary>
            public new GetAggregateBandwidthResponse Response
            {
                get { return (GetAggregateBandwidthResponse)base.Response; }
            }
        }

        #endregion
        }
}
