using System;
using System.Linq;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Wrapper class for the SetLayer3DhcpParameters Request message.
    /// </summary>
    /// <remarks>
    /// Use an instance of this class to send a SetLayer3DhcpParameters request to the Oam engine.
    /// </remarks>
    public class SetLayer3DhcpParametersRequest
        : GetLayer3DhcpParametersResponseBase,
            IMessageRequest,
            IEquatable<SetLayer3DhcpParametersRequest>
    {
        /// <summary>
        /// Default constructor for the SetLayer3DhcpParametersRequest class.
        /// </summary>
        public SetLayer3DhcpParametersRequest()
            :base() { }

        /// <summary>
        /// Chains to the parameterless constructor and then sets every field through the inherited
        /// setters, so null checks and change notification behave as in the base class.
        /// </summary>
        public SetLayer3DhcpParametersRequest(
                OltL3Mode mode,
                UInt16 maxLearnedIps,
                UInt16 timerInterval,
                UInt16 respTimerTicks,
                UInt16 arpRetryTicks,
                IpAddress relayAgentSa,
                UInt32 maxLeaseTime,
                OltL3ExtendedOptions extendedOptions,
                UInt16 reserved
            )
            : this()
        {
            this.Mode = mode;
            this.MaxLearnedIps = maxLearnedIps;
            this.TimerInterval = timerInterval;
            this.RespTimerTicks = respTimerTicks;
            this.ArpRetryTicks = arpRetryTicks;
            this.RelayAgentSa = relayAgentSa;
            this.MaxLeaseTime = maxLeaseTime;
            this.ExtendedOptions = extendedOptions;
            this.Reserved = reserved;
        }

        /// <summary>
        /// The MessageID to indicate that this instance is a SetLayer3DhcpParametersRequest message.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return (UInt16)(0xA7); } }

        #region Send methods
        /// <summary>
        /// Try to send this request over an OLT, and wrap the result in a  wrapper class for extra information.
        /// </summary>
        /// <param name="olt">The olt to send the request to</param>
        /// <returns>The wrapper class encapsulating the result and extra information</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // A fresh SetLayer3DhcpParametersResponse is passed in to receive the reply. Its
            // payload is empty, since it derives from GetLayer3DhcpParametersRequestBase.
            return new SendResult(olt.Send(this, new SetLayer3DhcpParametersResponse()));
        }

        /// <summary>
        /// Send this message over an OLT, and use the Exceptions array of the wrapper class if it was not a success.
        /// </summary>
        /// <param name="olt">The olt to send the request to</param>
        /// <returns>The wrapper class encapsulating the result and extra information, allowing access to Response fields</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // Send is TrySend followed by ThrowErrorExceptions, so a failed exchange surfaces as
            // an exception instead of only as a flag on the result.
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Try to send this request over an OLT with a timeout, and wrap the result in a wrapper class for extra information.
        /// </summary>
        /// <param name="olt">The olt to send the request to</param>
        /// <param name="timeout">The timeout for this request</param>
        /// <returns>The wrapper class encapsulating the result and extra information</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            // Same as the untimed overload, but the timeout is handed to the OLT send call.
            return new SendResult(olt.Send(this, new SetLayer3DhcpParametersResponse(), timeout));
        }

        /// <summary>
        /// Send this message over an OLT with a timeout, and use the Exceptions array of the wrapper class if it was not a success.
        /// </summary>
        /// <param name="olt">The olt to send the request to</param>
        /// <param name="timeout">The timeout for this request</param>
        /// <returns>The wrapper class encapsulating the result and extra information, allowing access to Response fields</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Try to send this request over an OLT with a timeout in miliseconds, and wrap the result in a wrapper class for extra information.
        /// </summary>
        /// <param name="olt">The olt to send the request to</param>
        /// <param name="timeoutMs">The timeout for this request in miliseconds</param>
        /// <returns>The wrapper class encapsulating the result and extra information</returns>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            // Same as the untimed overload, but the timeout is given in milliseconds.
            return new SendResult(olt.Send(this, new SetLayer3DhcpParametersResponse(), timeoutMs));
        }

        /// <summary>
        /// Send this message over an OLT with a timeout in miliseconds, and use the Exceptions array of the wrapper class if it was not a success.
        /// </summary>
        /// <param name="olt">The olt to send the request to</param>
        /// <param name="timeoutMs">The timeout for this request in miliseconds</param>
        /// <returns>The wrapper class encapsulating the result and extra information, allowing access to Response fields</returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// The result of sending a request with a wrapper class for extra information
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse 
        {
            /// <summary>
            /// Constructor of the SendResult class
            /// </summary>
            /// <param name="result">The result of sending the request</param>
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
            }

            /// <summary>
            /// The MessageRequest instance that was sent
            /// </summary>
            public new SetLayer3DhcpParametersRequest Request { get { return (SetLayer3DhcpParametersRequest)base.Request; } }

            /// <summary>
            /// The MessageResponse instance that was received
            /// </summary>
            public new SetLayer3DhcpParametersResponse Response { get { return (SetLayer3DhcpParametersResponse)base.Response; } }
        }
        #endregion

        /// <summary>
        /// Returns true if this instance of SetLayer3DhcpParametersRequest and another SetLayer3DhcpParametersRequest object instance have the same value.
        /// </summary>
        /// <param name="other">A SetLayer3DhcpParametersRequest object to compare to this instance.</param>
        /// <returns>true if other has the same value as this instance, false otherwise.</returns>
        public new bool Equals(SetLayer3DhcpParametersRequest other)
        {
            // The request adds no fields of its own, so equality is the base field comparison.
            if ((object)other == null) { return false; }
            return base.Equals(other);
        }

        /// <summary>
        /// Packs this instance into a byte array using a BinaryWriter to perform the low-level operations
        /// </summary>
        /// <param name="writer">A BinaryWriter instance that will be used to pack this instance into a byte array</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks this instance from a byte array using a BinaryReader to perform the low-level operatoins
        /// </summary>
        /// <remarks>
        /// This updates the prooperty values for this instance of the class according to the binary data in the
        /// byte array that is going to be unpacked. After unpacking, consumers of SetLayer3DhcpParametersRequest instances are
        /// expected to know what they want to access and will want to access the appropriate property value.
        /// As always, bounds checking is the responsibility of the programmer.
        /// </remarks>
        /// <param name="reader">A BinaryReader that will be used to unpack this instance from a byte array</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Calculates the number of bytes that this instance will use when it is in packed data form.
        /// </summary>
        public override Int32 GetByteLength()
        {
            int byteCount = base.GetByteLength();
            return byteCount;
        }

        /// <summary>
        /// Creates a new SetLayer3DhcpParametersRequest object instance that contains the same value as this instance.
        /// </summary>
        /// <returns>A new SetLayer3DhcpParametersRequest object instance with the same value as this instance.</returns>
        public new SetLayer3DhcpParametersRequest Clone()
        {
            // RelayAgentSa is cloned so the copy does not share its address object with this
            // instance. All other fields are value types or enums.
            var result = new SetLayer3DhcpParametersRequest();
            result.Mode = this.Mode;
            result.MaxLearnedIps = this.MaxLearnedIps;
            result.TimerInterval = this.TimerInterval;
            result.RespTimerTicks = this.RespTimerTicks;
            result.ArpRetryTicks = this.ArpRetryTicks;
            result.RelayAgentSa = this.RelayAgentSa.Clone();
            result.MaxLeaseTime = this.MaxLeaseTime;
            result.ExtendedOptions = this.ExtendedOptions;
            result.Reserved = this.Reserved;
            return result;
        }

        #region ICloneable Members

        /// <summary>
        /// The explicit ICloneable implementation returns the typed Clone, so both paths give the
        /// same deep copy.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    
        /// <summary>
        /// Converts this SetLayer3DhcpParametersRequest request instance into a response instance using the same underlying data
        /// </summary>
        public GetLayer3DhcpParametersResponse ToGetResponse()
        {
            // The Get response is built from the same field values. The address is cloned so that
            // editing one message does not change the other.
            GetLayer3DhcpParametersResponse response = new GetLayer3DhcpParametersResponse();
            response.Mode = this.Mode;
            response.MaxLearnedIps = this.MaxLearnedIps;
            response.TimerInterval = this.TimerInterval;
            response.RespTimerTicks = this.RespTimerTicks;
            response.ArpRetryTicks = this.ArpRetryTicks;
            response.RelayAgentSa = this.RelayAgentSa.Clone();
            response.MaxLeaseTime = this.MaxLeaseTime;
            response.ExtendedOptions = this.ExtendedOptions;
            response.Reserved = this.Reserved;
            return response;
        }
    }
}
