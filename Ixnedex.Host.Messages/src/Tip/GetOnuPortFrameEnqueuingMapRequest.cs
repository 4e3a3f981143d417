using System;
using System.Linq;

using Ixnedex.Host.MessageFramework;

using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// A request class for GetOnuPortFrameEnqueuingMap.
    /// </summary>
    /// <remarks>This message request class was auto-generated and should not be modified directly.</remarks>
    public class GetOnuPortFrameEnqueuingMapRequest : GetOnuPortFrameEnqueuingMapRequestBase, IMessageRequest, IEquatable<GetOnuPortFrameEnqueuingMapRequest>
    {
        /// <summary>
        /// Class constructor.
        /// </summary>
        public GetOnuPortFrameEnqueuingMapRequest() { }

        /// <summary>
        /// Constructor with constructor arguments (and not packable only fields)
        /// </summary>
        /// <param name="onuPort">ONU port to query</param>
        public GetOnuPortFrameEnqueuingMapRequest(
            PortLabel onuPort)
            : this()
        {
            this.OnuPort = onuPort;
        }

        /// <summary>
        /// The request and the response share identifier 197, and the descriptor registers the same
        /// number.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 197; } }

        /// <summary>
        /// Performs an exception-free send, allowing for quick checking of protocol and communication errors if desired.
        /// OltCommunication.DefaultAcknowledgeTimeoutMs is used for the send timeout.
        /// </summary>
        /// <param name="olt">The sender to use</param>
        /// <returns>A SendResult structure containing the response class if the call immediately succeeded. There is no methods to get the response class otherwise.</returns>
        new public SendResult TrySend(OltCommunication olt)
        {
            // The matching response object is created here so the connection can unpack the reply
            // into the right type.
            return new SendResult(
                olt.Send(this, new GetOnuPortFrameEnqueuingMapResponse())
                );
        }

        /// <summary>
        /// Performs a send that performs exception resolution.
        /// OltCommunication.DefaultAcknowledgeTimeoutMs is used for the send timeout.
        /// </summary>
        /// <param name="olt">The sender to use</param>
        /// <returns>A SendResult structure containing the response class if the call succeeded immediately or after multiple retries.</returns>
        /// <remarks>If the device could successfully parse the message, but had an internal error processing the message, a DeviceErrorException will be thrown. See the Exception.ErrorCode field for the device returned error code. The Exception.ErrorMessage field should also include a human-readable explaination.</remarks>
        new public SendResult Send(OltCommunication olt)
        {
            SendResult ret = TrySend(olt);
            // Converts any failure held in the result into an exception, so callers get either a
            // valid response or an exception.
            ret.ThrowErrorExceptions();
            return ret;
        }

        /// <summary>
        /// Performs an exception-free send, allowing for quick checking of protocol and communication errors if desired.
        /// </summary>
        /// <param name="olt">The sender to use</param>
        /// <param name="timeout">The time to wait before retrying or failing to respond</param>
        /// <returns>A SendResult structure containing the response class if the call succeeded.</returns>
        new public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(
                olt.Send(this, new GetOnuPortFrameEnqueuingMapResponse(), timeout)
                );
        }

        /// <summary>
        /// Performs a send that performs exception resolution.
        /// </summary>
        /// <param name="olt">The sender to use</param>
        /// <param name="timeout">The time to wait before retrying or failing to respond</param>
        /// <returns>A SendResult structure containing the response class if the call succeeded immediately or after multiple retries.</returns>
        /// <remarks>
        /// If the device could successfully parse the message, but had an internal error 
        /// processing the message, a ResponseErrorException will be thrown.If the device 
        /// could not parse the message, or had an internal failure, an ErrorResponseException 
        /// will be thrown. See those exception's ErrorCode fields for the device returned 
        /// error code, as well as the ErrorMessage field for the human-readable explaination.
        /// </remarks>
        new public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult ret = TrySend(olt, timeout);
            ret.ThrowErrorExceptions();
            return ret;
        }

        /// <summary>
        /// Performs an exception-free send, allowing for quick checking of protocol and communication errors if desired.
        /// </summary>
        /// <param name="olt">The sender to use</param>
        /// <param name="timeoutMs">The number of milliseconds to wait before retrying or failing to respond</param>
        /// <returns>A SendResult structure containing the response class if the call succeeded.</returns>
        new public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(
                olt.Send(this, new GetOnuPortFrameEnqueuingMapResponse(), timeoutMs)
                );
        }

        /// <summary>
        /// Performs a send that performs exception resolution.
        /// </summary>
        /// <param name="olt">The sender to use</param>
        /// <param name="timeoutMs">The number of milliseconds to wait before retrying or failing to respond</param>
        /// <returns>A SendResult structure containing the response class if the call succeeded immediately or after multiple retries.</returns>
        /// <remarks>If the device could successfully parse the message, but had an internal error processing the message, a DeviceErrorException will be thrown. See the Exception.ErrorCode field for the device returned error code. The Exception.ErrorMessage field should also include a human-readable explaination.</remarks>
        new public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            SendResult ret = TrySend(olt, timeoutMs);
            ret.ThrowErrorExceptions();
            return ret;
        }

        /// <summary>
        /// Performs a field-by-field comparison using the equality comparer for each field.
        /// </summary>
        /// <param name="other">The object to compare to.</param>
        /// <returns>Whether the two objects have equivelant values.</returns>
        new public bool Equals(GetOnuPortFrameEnqueuingMapRequest other)
        {
            if (other == null) return false;
            // Only the fields held by the base class are compared.
            return base.Equals(other);
        }

        /// <summary>
        /// Packs the fields in this class into the byte stream in the order they are defined.
        /// </summary>
        /// <param name="writer">The binary stream to pack into.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Determines the number of bytes required to pack the entires in the current classes.
        /// </summary>
        /// <returns>The number of bytes to be required when this class is packed.</returns>
        public override int GetByteLength()
        {
            int runningTotal = 0;
            runningTotal += base.GetByteLength();
            return runningTotal;
        }

        /// <summary>
        /// Unpacks the fields in this class from the byte stream in the order they are defined.
        /// </summary>
        /// <param name="reader">The binary stream to unpack from.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Returns a duplicate instance of the current object.
        /// </summary>
        /// <returns>A deep copy of the current object. Not a reference.</returns>
        new public GetOnuPortFrameEnqueuingMapRequest Clone()
        {
            GetOnuPortFrameEnqueuingMapRequest ret = new GetOnuPortFrameEnqueuingMapRequest();
            // The port is cloned so the copy and the original can be changed independently.
            ret.OnuPort = this.OnuPort.Clone();
            return ret;
        }

        /// <summary>
        /// Returns a generic duplicate instance of the current object.
        /// </summary>
        /// <returns>A deep copy of the current object. Not a reference.</returns>
        object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// Gets a response message instance that matches this request.
        /// </summary>
        /// <returns>A response message with the identifier fields set to match this request.</returns>
        public SetOnuPortFrameEnqueuingMapResponse ToSetResponse()
        {
            // Builds a set response carrying only the port identifier, which is all a request
            // holds.
            SetOnuPortFrameEnqueuingMapResponse ret = new SetOnuPortFrameEnqueuingMapResponse();
            ret.OnuPort = this.OnuPort.Clone();
            return ret;
        }

        #region SendResult

        /// <summary>
        /// A structure representing the result of a send operation of a GetOnuPortFrameEnqueuingMapRequest.
        /// </summary>
        new public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Internal constructor for a GetOnuPortFrameEnqueuingMapRequest SendResult
            /// This also verifies that a successful request has the expected response fields.
            /// </summary>
            /// <param name="result">The base SendResult containing the actual results.</param>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // A successful reply must name the same port that was asked for; otherwise
                // construction throws, so a response for the wrong port never reaches the caller.
                if (IsSuccess && !(Request.OnuPort.Equals(Response.OnuPort)))
                    throw new IDFieldMismatchException(string.Format(
                        "ID field mismatch! {0} value was {1}, is now {2}",
                        "OnuPort",
                        Request.OnuPort, Response.OnuPort));
            }

            /// <summary>
            /// The attempted request of this send operation.
            /// </summary>
            new public GetOnuPortFrameEnqueuingMapRequest Request { get { return (GetOnuPortFrameEnqueuingMapRequest)base.Request; } }
            /// <summary>
            /// The returned response for this operation if it succeeded.
            /// </summary>
            new public GetOnuPortFrameEnqueuingMapResponse Response { get { return (GetOnuPortFrameEnqueuingMapResponse)base.Response; } }
        }

        #endregion
    }
}
