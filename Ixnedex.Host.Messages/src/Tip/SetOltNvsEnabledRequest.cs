using System;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Set OLT NVS Enabled 
    /// </summary>    
    public class SetOltNvsEnabledRequest : SetOltNvsEnabledRequestBase, IMessageRequest, IEquatable<SetOltNvsEnabledRequest>
    {
        /// <summary>
        /// Constructor - initializes all fields to default values
        /// </summary>
        public SetOltNvsEnabledRequest()
            : base()
        {
        }

        /// <summary>
        /// Constructor - initializes all fields to the provided values
        /// </summary>
        /// <param name="afterNextBoot"></param>
        public SetOltNvsEnabledRequest(bool afterNextBoot)
            : this()
        {
            // AfterNextBoot is the message's only field, so it alone makes up the payload.
            this.AfterNextBoot = afterNextBoot;
        }
        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            // This must match SetOltNvsEnabledResponse and the descriptor's ID (302).
            get { return 302; }
        }

        #endregion


        #region Send methods
        /// <summary>
        /// Attempt to send the configured message
        /// </summary>
        /// <param name="olt"></param>
        /// <returns>An object containing the result of the operation (if succeeded) </returns>
        /// <exception cref="InvalidOperationException">Message not configured correctly (e.g. out of valid range)</exception>
        /// <exception cref="IOException">Send failed (may not have been sent)</exception>
        /// <exception cref="TimeoutException">Response was not received from OLT within the active timeout window</exception>
        /// <exception cref="ReceiveInvalidException">Got a response message, but invalid format</exception>
        /// <exception cref="ProtocolViolationException">Response message not understood</exception>
        /// <exception cref="ExecutionException">OLT reported the request caused an error</exception>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is created on every call, so a SendResult never shares a
            // reply with an earlier send.
            return new SendResult(olt.Send(this, new SetOltNvsEnabledResponse()));
        }
        /// <summary>
        /// Attempt to send the configured message
        /// </summary>
        /// <param name="olt"></param>
        /// <returns>An object containing the result of the operation</returns>
        /// <exception cref="ArgumentNullException">A parameter was null (except return value)</exception>
        /// <exception cref="InvalidOperationException">Message not configured correctly (e.g. out of valid range)</exception>
        /// <exception cref="IOException">Send failed (may not have been sent)</exception>
        /// <exception cref="TimeoutException">Response was not received from OLT within the active timeout window</exception>
        /// <exception cref="ReceiveInvalidException">Got a response message, but invalid format</exception>
        /// <exception cref="ProtocolViolationException">Response message not understood</exception>
        /// <exception cref="ExecutionException">OLT reported the request caused an error</exception>
        public SendResult Send(OltCommunication olt)
        {
            // The only difference from TrySend is that errors recorded in the result are raised as
            // exceptions.
            SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Attempt to send the configured message. Throws exceptions on serious issues
        /// </summary>
        /// <param name="olt"></param>
        /// <param name="timeout">Receive Timeout for this operation</param>
        /// <returns>An object containing the result of the operation</returns>
        /// <exception cref="ArgumentNullException">A parameter was null (except return value)</exception>
        /// <exception cref="InvalidOperationException">Message not configured correctly (e.g. out of valid range)</exception>
        /// <exception cref="IOException">Send failed (may not have been sent)</exception>
        /// <exception cref="TimeoutException">Response was not received from OLT within the active timeout window</exception>
        /// <exception cref="ReceiveInvalidException">Got a response message, but invalid format</exception>
        /// <exception cref="ProtocolViolationException">Response message not understood</exception>
        /// <exception cref="ExecutionException">OLT reported the request caused an error</exception>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetOltNvsEnabledResponse(), timeout));
        }
        /// <summary>
        /// Attempt to send the configured message. Throws exceptions on serious issues
        /// </summary>
        /// <param name="olt"></param>
        /// <param name="timeout">Receive Timeout for this operation</param>
        /// <returns>An object containing the result of the operation</returns>
        /// <exception cref="ArgumentNullException">A parameter was null (except return value)</exception>
        /// <exception cref="InvalidOperationException">Message not configured correctly (e.g. out of valid range)</exception>
        /// <exception cref="IOException">Send failed (may not have been sent)</exception>
        /// <exception cref="TimeoutException">Response was not received from OLT within the active timeout window</exception>
        /// <exception cref="ReceiveInvalidException">Got a response message, but invalid format</exception>
        /// <exception cref="ProtocolViolationException">Response message not understood</exception>
        /// <exception cref="ExecutionException">OLT reported the request caused an error</exception>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Attempt to send the configured message. Throws exceptions on serious issues
        /// </summary>
        /// <param name="olt"></param>
        /// <param name="timeoutMs">Receive Timeout for this operation</param>
        /// <returns>An object containing the result of the operation</returns>
        /// <exception cref="ArgumentNullException">A parameter was null (except return value)</exception>
        /// <exception cref="InvalidOperationException">Message not configured correctly (e.g. out of valid range)</exception>
        /// <exception cref="IOException">Send failed (may not have been sent)</exception>
        /// <exception cref="TimeoutException">Response was not received from OLT within the active timeout window</exception>
        /// <exception cref="ReceiveInvalidException">Got a response message, but invalid format</exception>
        /// <exception cref="ProtocolViolationException">Response message not understood</exception>
        /// <exception cref="ExecutionException">OLT reported the request caused an error</exception>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetOltNvsEnabledResponse(), timeoutMs));
        }
        /// <summary>
        /// Attempt to send the configured message. Throws exceptions on serious issues
        /// </summary>
        /// <param name="olt"></param>
        /// <param name="timeoutMs">Receive Timeout for this operation</param>
        /// <returns>An object containing the result of the operation</returns>
        /// <exception cref="ArgumentNullException">A parameter was null (except return value)</exception>
        /// <exception cref="InvalidOperationException">Message not configured correctly (e.g. out of valid range)</exception>
        /// <exception cref="IOException">Send failed (may not have been sent)</exception>
        /// <exception cref="TimeoutException">Response was not received from OLT within the active timeout window</exception>
        /// <exception cref="ReceiveInvalidException">Got a response message, but invalid format</exception>
        /// <exception cref="ProtocolViolationException">Response message not understood</exception>
        /// <exception cref="ExecutionException">OLT reported the request caused an error</exception>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Wraps return value indicating possible different outcomes at low levels (transport and message protocol)
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// There are no ID fields, so no mismatch check runs; any successful reply with ID 302
            /// is accepted.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
            }
            /// <summary>
            /// Sent request
            /// </summary>
            public new SetOltNvsEnabledRequest Request { get { return (SetOltNvsEnabledRequest) base.Request; }  }
            /// <summary>
            /// Response received if <see cref="IsSuccess"/> == true
            /// </summary>
            public new SetOltNvsEnabledResponse Response  { get { return (SetOltNvsEnabledResponse) base.Response; }  }
        }
        #endregion

        #region IEquatable<SetOltNvsEnabledRequest> Members

        public bool Equals(SetOltNvsEnabledRequest other)
        {
            if (other == null) return false;
            // Equality comes entirely from the base class's field comparison.
            return base.Equals(other);
        }

        #endregion

        #region IPackable Members

        public override void Pack(BinaryWriter writer)
        {
            // The layout comes entirely from the base class; this class adds no bytes.
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int ret = 0;
            // The length must stay equal to what base.Pack writes.
            ret += base.GetByteLength();
            return ret;
        }

        #endregion
        /// <summary>
        /// Deep clone all fields of this object
        /// </summary>
        /// <returns></returns>
        public SetOltNvsEnabledRequest Clone()
        {
            // AfterNextBoot is a bool, so it is copied by value.
            return new SetOltNvsEnabledRequest()
            {
                AfterNextBoot = this.AfterNextBoot,
            };
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        #region Conversion from Request
        /// <summary>
        /// This builds a get-response that reports the setting this request would apply.
        /// </summary>
        public GetOltNvsEnabledResponse ToGetResponse()
        {
            return new GetOltNvsEnabledResponse()
            {
                AfterNextBoot = this.AfterNextBoot,
            };
        }
        #endregion
    }
}
