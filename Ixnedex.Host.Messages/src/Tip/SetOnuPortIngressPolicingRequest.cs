using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Set request for per-port ingress policing. Its fields and wire layout come from the Get
    /// response base, and this class adds sending and conversion.
    /// </summary>
    public class SetOnuPortIngressPolicingRequest : GetOnuPortIngressPolicingResponseBase, IMessageRequest, ICloneable, IEquatable<SetOnuPortIngressPolicingRequest>
    {
        public SetOnuPortIngressPolicingRequest()
        {
        }

        /// <summary>
        /// The rates are appended to the list that the base already holds, not assigned in its
        /// place. A null sequence makes AddRange throw.
        /// </summary>
        public SetOnuPortIngressPolicingRequest(PortLabel onuPort, OnuRateUnits rateUnits, System.Collections.Generic.IEnumerable<OnuIngressRateLevel> rates)
            : this()
        {
            this.OnuPort = onuPort;
            this.RateUnits = rateUnits;
            this.Rates.AddRange(rates);
        }

        /// <summary>
        /// The params overload lets callers list rate levels inline. Passing nothing leaves Rates
        /// empty.
        /// </summary>
        public SetOnuPortIngressPolicingRequest(PortLabel onuPort, OnuRateUnits rateUnits, params OnuIngressRateLevel[] rates)
            : this()
        {
            this.OnuPort = onuPort;
            this.RateUnits = rateUnits;
            this.Rates.AddRange(rates);
        }

        UInt16 IMessagePart.MessageID
        {
            // The request and the response share message ID 0xCC. The descriptor registers the Get
            // message converters under 0xCB.
            get { return 0xCC;}
        }

        /// <summary>
        /// Sends this request to the OLT, using the <see cref="OltDefaults.DefaultTimeout"/> as the
        /// communication timeout.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            // Always uses a fresh response object to receive the reply. SendResult checks that the
            // reply's OnuPort matches the request's.
            return new SendResult(olt.Send(this, new SetOnuPortIngressPolicingResponse()));
        }

        /// <summary>
        /// Performs a synchronous SendMessage, using the <see cref="OltDefaults.DefaultTimeout"/> 
        /// timeout. Throws an exception on failure to send.
        /// </summary>
        /// <exception cref="OltCommunicationException">
        /// Thrown when a communication exception is detected.
        /// </exception>
        /// <exception cref="MessageIdMismatchException">
        /// Thrown when a message with the wrong ID is received.</exception>
        /// <exception cref="MessageOperationCodeMismatchException">
        /// Thrown when a message with the wrong Operation Code is received.</exception>
        /// <exception cref="MessageUnpackException">
        /// Thrown when message unpacking fails.</exception>
        /// <exception cref="MessageLostException">
        /// Thrown when no response is received.</exception>        
        public SendResult Send(OltCommunication olt)
        {
            // Sends first and then throws on any reported error, so a result is returned only when
            // the send succeeded.
            var ret = TrySend(olt);
            ret.ThrowErrorExceptions();
            return ret;
        }

        /// <summary>
        /// Sends this request to the OLT.
        /// </summary>
        /// <param name="olt">
        /// The olt communication object to send the request over.
        /// </param>
        /// <param name="timeout">
        /// The length of time that must elapse without any response being
        /// received before communication should timeout.
        /// </param>
        /// <returns>
        /// A <see cref="SendResult"/> object representing the result of the
        /// send communication.
        /// </returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetOnuPortIngressPolicingResponse(), timeout));
        }

        /// <summary>
        /// Performs a synchronous SendMessage, using the given timeout. 
        /// Throws an exception on failure to send.
        /// </summary>
        /// <param name="olt">
        /// The olt communication object to send the request over.
        /// </param>
        /// <param name="timeout">
        /// The length of time that must elapse without any response being
        /// received before communication should timeout.
        /// </param>
        /// <returns>
        /// A <see cref="SendResult"/> object representing the result of the
        /// send communication.
        /// </returns>
        /// <exception cref="OltCommunicationException">
        /// Thrown when a communication exception is detected.
        /// </exception>
        /// <exception cref="MessageIdMismatchException">
        /// Thrown when a message with the wrong ID is received.</exception>
        /// <exception cref="MessageOperationCodeMismatchException">
        /// Thrown when a message with the wrong Operation Code is received.</exception>
        /// <exception cref="MessageUnpackException">
        /// Thrown when message unpacking fails.</exception>
        /// <exception cref="MessageLostException">
        /// Thrown when no response is received.</exception>        
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var ret = TrySend(olt, timeout);
            ret.ThrowErrorExceptions();
            return ret;
        }

        /// <summary>
        /// Sends this request to the OLT.
        /// </summary>
        /// <param name="olt">
        /// The olt communication object to send the request over.
        /// </param>
        /// <param name="timeoutMs">
        /// The time elapsed, in milliseconds, without any packets received before
        /// a timeout occurs.
        /// </param>
        /// <returns>
        /// A <see cref="SendResult"/> object representing the result of the
        /// send communication.
        /// </returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetOnuPortIngressPolicingResponse(), timeoutMs));
        }

        /// <summary>
        /// Performs a synchronous SendMessage. Throws an exception on 
        /// failure to send.
        /// </summary>
        /// <param name="olt">
        /// The olt communication object to send the request over.
        /// </param>
        /// <param name="timeoutMs">
        /// The time elapsed, in milliseconds, without any packets received before
        /// a timeout occurs.
        /// </param>
        /// <returns>
        /// A <see cref="SendResult"/> object representing the result of the
        /// send communication.
        /// </returns>
        /// <exception cref="OltCommunicationException">
        /// Thrown when a communication exception is detected.
        /// </exception>
        /// <exception cref="MessageIdMismatchException">
        /// Thrown when a message with the wrong ID is received.</exception>
        /// <exception cref="MessageOperationCodeMismatchException">
        /// Thrown when a message with the wrong Operation Code is received.</exception>
        /// <exception cref="MessageUnpackException">
        /// Thrown when message unpacking fails.</exception>
        /// <exception cref="MessageLostException">
        /// Thrown when no response is received.</exception>        
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var ret = TrySend(olt, timeoutMs);
            ret.ThrowErrorExceptions();
            return ret;
        }

        /// <summary>Compares this SetOnuPortIngressPolicingRequest to another object.</summary>
        /// <param name="other">
        /// The <see cref="SetOnuPortIngressPolicingRequest"/> to compare against.
        /// </param>
        /// <returns>
        /// True if the objects are equal and false if they are not equal.
        /// </returns>
        public bool Equals(SetOnuPortIngressPolicingRequest other)
        {
            if(Object.ReferenceEquals(other, null)) { return false; }
            // Equality is decided by the base fields alone; this class adds no state of its own.
            return base.Equals(other);
        }

        /// <summary>
        /// Adds no bytes to the base layout. GetByteLength must stay in step with this.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
                    }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>Gets the total size of this message, in bytes.</summary>
        /// <returns>The size of this message in bytes.</returns>
        public override Int32 GetByteLength()
        {
            var ret = base.GetByteLength();
            return ret;
        }

        /// <summary>Clones this object.</summary>
        /// <returns>A deep copy of this object.</returns>
        public new SetOnuPortIngressPolicingRequest Clone()
        {
            var ret = new SetOnuPortIngressPolicingRequest();
            // Port and rate list are cloned, so changing the copy does not change the original.
            ret.OnuPort = this.OnuPort.Clone();
            ret.RateUnits = this.RateUnits;
            ret.Rates = this.Rates.Clone();
            return ret;
        }
        /// <summary>Clones this object.</summary>
        /// <returns>A deep copy of this object.</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Builds the matching Get response from the same port, units and rates. The descriptor
        /// uses it to turn a Set request into its Get counterpart.
        /// </summary>
        public GetOnuPortIngressPolicingResponse ToGetResponse()
        {
            var ret = new GetOnuPortIngressPolicingResponse();
            ret.OnuPort = this.OnuPort.Clone();
            ret.RateUnits = this.RateUnits;
            ret.Rates = this.Rates.Clone();
            return ret;
        }


        /// <summary>
        /// Stores the result of sending a <see cref="SetOnuPortIngressPolicingRequest"/>.
        /// </summary>
        public new class SendResult : SendMessageResponse
        {

            /// <summary>
            /// A successful reply for a different port is turned into an exception here. That means
            /// even TrySend throws IDFieldMismatchException, instead of only reporting an error.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if(IsSuccess &&
                   !Request.OnuPort.Equals(Response.OnuPort))
                {
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! {0} value was {1}, is now {2}",
                                                                                                "OnuPort",
                                                                                                Request.OnuPort,
                                                                                                Response.OnuPort));
                }
            }

            /// <summary>
            /// The <see cref="SetOnuPortIngressPolicingRequest"/> that was sent.
            /// </summary>
            public new SetOnuPortIngressPolicingRequest Request
            {
                // Cast is valid because TrySend always passes this request type to the OLT send.
                get { return (SetOnuPortIngressPolicingRequest)base.Request; }
            }

            /// <summary>
            /// The response received when the request was sent. If there was 
            /// an error and the request failed to send, this will be null.
            /// </summary>
            public new SetOnuPortIngressPolicingResponse Response
            {
                // Null when the send failed, so IsSuccess must be checked before the response is
                // read.
                get { return (SetOnuPortIngressPolicingResponse)base.Response; }
            }
        }
    }
}
