using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Request message for SetDbaPollingRatesLowResolution.
    /// </summary>
    public class SetDbaPollingRatesLowResolutionRequest : GetDbaPollingRatesLowResolutionResponseBase, IMessageRequest, ICloneable, IEquatable<SetDbaPollingRatesLowResolutionRequest>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SetDbaPollingRatesLowResolutionRequest"/> class.
        /// </summary>
        public SetDbaPollingRatesLowResolutionRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SetDbaPollingRatesLowResolutionRequest"/> class.
        /// </summary>
        public SetDbaPollingRatesLowResolutionRequest(
            IList<UInt16> rates)
            : this()
        {
            // Rates is already created by the base type; the given list is loaded into it rather
            // than replacing the collection.
            Rates.SetEntries(rates);
        }

        /// <summary>
        /// Gets the message identifier.
        /// </summary>
        /// <value>
        /// The message identifier.
        /// </value>
        UInt16 IMessagePart.MessageID
        {
            // The set request and set response share identifier 112, which the descriptor also
            // registers, so all three must change together.
            get { return 112; }
        }

        /// <summary>
        /// Sends the message to the device using the specified <see cref="OltCommunication" />.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication" /> to use to send the message.</param>
        /// <returns>
        /// Returns a <see cref="SendMessageResponse{TResponse}" /> object that represents the result of the send operation.
        /// </returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is handed over for the terminal reply to be unpacked into.
            return new SendResult(olt.Send(this, new SetDbaPollingRatesLowResolutionResponse()));
        }

        /// <summary>
        /// Sends the message to the device using the specified <see cref="OltCommunication" />, throwing a <see cref="MessageSendException{TResponse}" /> if the message was not successfully delivered.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication" /> to use to send the message.</param>
        /// <returns>
        /// Returns a <see cref="SendMessageResponse{TResponse}" /> object that represents the result of the send operation.
        /// </returns>
        /// <exception cref="MessageSendException{SetDbaPollingRatesLowResolutionResponse}"></exception>
        public SendResult Send(OltCommunication olt)
        {
            // TrySend never throws for a failed exchange; Send adds that by checking the result
            // afterwards.
            var response = TrySend(olt);
            // Errors are raised only after the full result is built, so the exception can carry
            // the request and response.
            response.ThrowErrorExceptions();
            return response;
        }

        /// <summary>
        /// Sends the message to the device using the specified <see cref="OltCommunication" /> and message specific timeout.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication" /> to use to send the message.</param>
        /// <param name="timeout">The message specific timeout.</param>
        /// <returns>
        /// Returns a <see cref="SendMessageResponse{TResponse}" /> object that represents the result of the send operation.
        /// </returns>
        /// <exception cref="ArgumentException">timeout is less than 0.</exception>
        /// <exception cref="ArgumentOutOfRangeException">timeout is too big.</exception>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetDbaPollingRatesLowResolutionResponse(), timeout));
        }

        /// <summary>
        /// Sends the message to the device using the specified <see cref="OltCommunication" /> and message specific timeout and throwing a <see cref="MessageSendException{TResponse}" /> if the message was not successfully delivered.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication" /> to use to send the message.</param>
        /// <param name="timeout">The message specific timeout.</param>
        /// <returns>
        /// Returns a <see cref="SendMessageResponse{TResponse}" /> object that represents the result of the send operation.
        /// </returns>
        /// <exception cref="ArgumentException">timeout is less than 0.</exception>
        /// <exception cref="ArgumentOutOfRangeException">timeout is too big.</exception>
        /// <exception cref="MessageSendException{SetDbaPollingRatesLowResolutionResponse}"></exception>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            // Same pattern as the untimed Send, with the timeout passed through unchanged.
            var response = TrySend(olt, timeout);
            response.ThrowErrorExceptions();
            return response;
        }

        /// <summary>
        /// Sends the message to the device using the specified <see cref="OltCommunication" /> and message specific timeout.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication" /> to use to send the message.</param>
        /// <param name="timeoutMs">The message specific timeout in milliseconds.</param>
        /// <returns>
        /// Returns a <see cref="SendMessageResponse{TResponse}" /> object that represents the result of the send operation.
        /// </returns>
        /// <exception cref="System.ArgumentOutOfRangeException">timeoutMs</exception>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // Timeout validation is left to the communication layer, which reports out-of-range
            // values.
            return new SendResult(olt.Send(this, new SetDbaPollingRatesLowResolutionResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends the message to the device using the specified <see cref="OltCommunication" /> and message specific timeout and throwing a <see cref="MessageSendException{TResponse}" /> if the message was not successfully delivered.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication" /> to use to send the message.</param>
        /// <param name="timeoutMs">The message specific timeout in milliseconds.</param>
        /// <returns>
        /// Returns a <see cref="SendMessageResponse{TResponse}" /> object that represents the result of the send operation.
        /// </returns>
        /// <exception cref="System.ArgumentOutOfRangeException">timeoutMs</exception>
        /// <exception cref="MessageSendException{SetDbaPollingRatesLowResolutionResponse}"></exception>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var response = TrySend(olt, timeoutMs);
            response.ThrowErrorExceptions();
            return response;
        }

        /// <summary>
        /// Represents the result of a send operation.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="SendResult" /> class.
            /// </summary>
            /// <param name="result">The result.</param>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }

            /// <summary>
            /// Gets the Request message.
            /// </summary>
            /// <value>
            /// The request message.
            /// </value>
            public new SetDbaPollingRatesLowResolutionRequest Request
            {
                // The cast always holds here because TrySend only ever wraps this request type.
                get { return (SetDbaPollingRatesLowResolutionRequest)base.Request; }
            }

            /// <summary>
            /// Gets the Response message.
            /// </summary>
            /// <value>
            /// The response message.
            /// </value>
            public new SetDbaPollingRatesLowResolutionResponse Response
            {
                // The cast holds because every send in this class supplies a
                // SetDbaPollingRatesLowResolutionResponse.
                get { return (SetDbaPollingRatesLowResolutionResponse)base.Response; }
            }
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object" />, is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="SetDbaPollingRatesLowResolutionRequest" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(SetDbaPollingRatesLowResolutionRequest other)
        {
            // A null argument is unequal rather than an error, which lets the method be used from
            // general equality code.
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            // All content lives in the base type, so its comparison decides equality.
            return base.Equals(other);
        }

        /// <summary>
        /// Packs the contents of this object using the specified <see cref="BinaryWriter"/>.
        /// </summary>
        /// <param name="writer">The binary writer.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The request adds no fields; its wire form is exactly the base get-response layout.
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks the contents of this object from the specified <see cref="BinaryReader"/>.
        /// </summary>
        /// <param name="reader">The binary reader.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Gets the length in bytes of this object.
        /// </summary>
        /// <returns>Returns the length in bytes of this object.</returns>
        public override int GetByteLength()
        {
            // The length is built up the same way the packing is, so any added field needs a
            // matching term here.
            var messageLength = 0;
            messageLength += base.GetByteLength();
            return messageLength;
        }

        /// <summary>
        /// Returns a copy of this instance.
        /// </summary>
        /// <returns>Returns a copy of this instance.</returns>
        public SetDbaPollingRatesLowResolutionRequest Clone()
        {
            var ret = new SetDbaPollingRatesLowResolutionRequest();
            // Rates is cloned, not shared, so editing the copy leaves this request untouched.
            ret.Rates = Rates.Clone();
            return ret;
        }

        /// <summary>
        /// Returns a copy of this instance.
        /// </summary>
        /// <returns>Returns a copy of this instance.</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Converts this SetDbaPollingRatesLowResolutionRequest into a GetDbaPollingRatesLowResolutionResponse.
        /// </summary>
        /// <returns>Returns the converted GetDbaPollingRatesLowResolutionResponse.</returns>
        public GetDbaPollingRatesLowResolutionResponse ToGetResponse()
        {
            // A new Rates collection is made so the response does not alias the request's list.
            var ret = new GetDbaPollingRatesLowResolutionResponse();
            // copy child elements
            ret.Rates = Rates.Clone();
            return ret;
        }
    }

    /// <summary>
    /// Response message for SetDbaPollingRatesLowResolution.
    /// </summary>
    public class SetDbaPollingRatesLowResolutionResponse : GetDbaPollingRatesLowResolutionRequestBase, IMessageResponse, ICloneable, IEquatable<SetDbaPollingRatesLowResolutionResponse>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SetDbaPollingRatesLowResolutionResponse"/> class.
        /// </summary>
        public SetDbaPollingRatesLowResolutionResponse()
        {
        }

        /// <summary>
        /// Gets the message identifier.
        /// </summary>
        /// <value>
        /// The message identifier.
        /// </value>
        UInt16 IMessagePart.MessageID
        {
            // Must equal the request identifier; the response is matched to its request by this
            // value.
            get { return 112; }
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object" />, is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="SetDbaPollingRatesLowResolutionResponse" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(SetDbaPollingRatesLowResolutionResponse other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            // Comparison is delegated because the response has no fields of its own.
            return base.Equals(other);
        }

        /// <summary>
        /// Packs the contents of this object using the specified <see cref="BinaryWriter"/>.
        /// </summary>
        /// <param name="writer">The binary writer.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks the contents of this object from the specified <see cref="BinaryReader"/>.
        /// </summary>
        /// <param name="reader">The binary reader.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Gets the length in bytes of this object.
        /// </summary>
        /// <returns>Returns the length in bytes of this object.</returns>
        public override int GetByteLength()
        {
            var messageLength = 0;
            messageLength += base.GetByteLength();
            return messageLength;
        }

        /// <summary>
        /// Returns a copy of this instance.
        /// </summary>
        /// <returns>Returns a copy of this instance.</returns>
        public SetDbaPollingRatesLowResolutionResponse Clone()
        {
            // With no fields to carry, a new empty instance is a full copy.
            var ret = new SetDbaPollingRatesLowResolutionResponse();
            return ret;
        }

        /// <summary>
        /// Returns a copy of this instance.
        /// </summary>
        /// <returns>Returns a copy of this instance.</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Converts this SetDbaPollingRatesLowResolutionResponse into a GetDbaPollingRatesLowResolutionRequest.
        /// </summary>
        /// <returns>Returns the converted GetDbaPollingRatesLowResolutionRequest.</returns>
        public GetDbaPollingRatesLowResolutionRequest ToGetRequest()
        {
            // The get request carries no fields, so nothing is copied into it.
            var ret = new GetDbaPollingRatesLowResolutionRequest();
            return ret;
        }
    }
}
