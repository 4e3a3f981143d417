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
    /// A set request reuses the get-response field layout, so it carries the OltEponPort ID plus
    /// all protection switch parameters. Equality, packing and byte length all come from that base,
    /// and this class adds no fields of its own.
    /// </summary>
    public class SetOltEponProtectionSwitchParametersRequest : GetOltEponProtectionSwitchParametersResponseBase, IMessageRequest, ICloneable, IEquatable<SetOltEponProtectionSwitchParametersRequest>
    {
        /// <summary>
        /// Initializes a new instance of SetOltEponProtectionSwitchParametersRequest
        /// </summary>
        public SetOltEponProtectionSwitchParametersRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of SetOltEponProtectionSwitchParametersRequest
        /// </summary>
        /// <param name="oltEponPort">
        /// The value to use as the OltEpon port associated with the protection switch.  Network wide, each OltEpon port has
        /// only one protection switch configuration so this value is used to identify the target OltEpon port.
        /// </param>
        /// <param name="rttDelta">
        /// Description missing.
        /// </param>
        /// <param name="numDiscoveryAttempts">
        /// Description missing.
        /// </param>
        /// <param name="initialSyncGateDuration">
        /// Description missing.
        /// </param>
        /// <param name="discoveryInterval">
        /// Description missing.
        /// </param>
        /// <param name="outputGpioPonSwitch">
        /// The GPIO pin used to drive the external PON switch.
        /// </param>
        /// <param name="outputGpioFailIndication">
        /// The pin to assert when a protection switch fail condition is detected (optional).
        /// </param>
        /// <param name="inputGpioPSTrigger">
        /// The pin to use as the protection switching trigger.
        /// </param>
        /// <param name="flags">
        /// Flags to configure functionality of the protection switch.
        /// </param>
        /// <param name="eponLosSoakTime">
        /// The amount of time (in milliseconds) to wait after a downstream LOS after the soak criteria
        /// have been met.
        /// </param>
        public SetOltEponProtectionSwitchParametersRequest(PortLabel oltEponPort, int rttDelta, byte numDiscoveryAttempts, ushort initialSyncGateDuration, ushort discoveryInterval, OltGpioPurpose outputGpioPonSwitch, OltGpioPurpose outputGpioFailIndication, OltGpioPurpose inputGpioPSTrigger, OltEponPortProtectionSwitchingFlags flags, ushort eponLosSoakTime)
            : this()
        {
            // Every value goes through its property setter, so a null port is rejected with
            // ArgumentNullException as it is in the base class.
            this.OltEponPort = oltEponPort;
            RttDelta = rttDelta;
            NumDiscoveryAttempts = numDiscoveryAttempts;
            InitialSyncGateDuration = initialSyncGateDuration;
            DiscoveryInterval = discoveryInterval;
            OutputGpioPonSwitch = outputGpioPonSwitch;
            OutputGpioFailIndication = outputGpioFailIndication;
            InputGpioPSTrigger = inputGpioPSTrigger;
            Flags = flags;
            EponLosSoakTime = eponLosSoakTime;
        }

        /// <summary>
        /// The request and its response report the same message ID, and the descriptor pairs them
        /// under that ID.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return (ushort)TipMessageType.SetOltEponProtectionSwitchParameters;
            }
        }

        /// <summary>
        /// Send this request and attempt to get the response
        /// </summary>
        /// <param name="olt">OltCommunication object to use to send, receive and decode the message</param>
        /// <returns>True if the request succeeds, false otherwise.</returns>
        /// <remarks>Use the public members of the SendResult object to deduce what happened</remarks>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh empty response object is handed to the send so the reply can be decoded into
            // it. The SendResult constructor then checks that the port in the reply matches the
            // port in this request.
            return new SendResult(olt.Send(this, new SetOltEponProtectionSwitchParametersResponse()));
        }

        /// <summary>
        /// Sends this request, gets the response, and checks for errors. If any error
        /// is found an exception is thrown.
        /// </summary>
        /// <param name="olt">OltCommunication object to use to send, receive and decode the messages</param>
        /// <returns>The SendResult object containing the response, etc...</returns>
        /// <exception cref="NoResponseException">If a response wasn't received in time</exception>
        /// <exception cref="CommandErrorException">If the message failed for any reason</exception>
        public SendResult Send(OltCommunication olt)
        {
            // TrySend reports failure only through the result; this call turns any recorded error
            // into an exception.
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Send this request and attempt to get the response
        /// </summary>
        /// <param name="olt">OltCommunication object to use to send, receive and decode the message</param>
        /// <param name="timeout">The timeout to use for the request</param>
        /// <returns>True if the request succeeds, false otherwise.</returns>
        /// <remarks>Use the public members of the SendResult object to deduce what happened</remarks>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetOltEponProtectionSwitchParametersResponse(), timeout));
        }

        /// <summary>
        /// Sends this request, gets the response, and checks for errors. If any error
        /// is found an exception is thrown.
        /// </summary>
        /// <param name="olt">OltCommunication object to use to send, receive and decode the messages</param>
        /// <param name="timeout">The timeout to use for the request</param>
        /// <returns>The SendResult object containing the response, etc...</returns>
        /// <exception cref="NoResponseException">If a response wasn't received in time</exception>
        /// <exception cref="CommandErrorException">If the message failed for any reason</exception>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Send this request and attempt to get the response
        /// </summary>
        /// <param name="olt">OltCommunication object to use to send, receive and decode the message</param>
        /// <param name="timeoutMs">The timeout to use for the request in ms</param>
        /// <returns>True if the request succeeds, false otherwise.</returns>
        /// <remarks>Use the public members of the SendResult object to deduce what happened</remarks>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetOltEponProtectionSwitchParametersResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends this request, gets the response, and checks for errors. If any error
        /// is found an exception is thrown.
        /// </summary>
        /// <param name="olt">OltCommunication object to use to send, receive and decode the messages</param>
        /// <param name="timeoutMs">The timeout to use for the request in ms</param>
        /// <returns>The SendResult object containing the response, etc...</returns>
        /// <exception cref="NoResponseException">If a response wasn't received in time</exception>
        /// <exception cref="CommandErrorException">If the message failed for any reason</exception>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Equality is decided entirely by the base layout, so two requests with the same port and
        /// parameters compare equal.
        /// </summary>
        public bool Equals(SetOltEponProtectionSwitchParametersRequest other)
        {
            if (other == null)
            {
                return false;
            }

            return
                 base.Equals(other)
                 ;
        }

        /// <summary>
        /// The wire form is exactly the base layout, in the base order. Adding a field here without
        /// also changing GetByteLength would break the length the framework expects.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int byteCounter = 0;
            byteCounter += base.GetByteLength();
            return byteCounter;
        }

        /// <summary>
        /// OltEponPort is cloned rather than shared, so changing the port on the clone cannot
        /// change this request. The other fields are value types and are copied directly.
        /// </summary>
        public SetOltEponProtectionSwitchParametersRequest Clone()
        {

            var clonedValue = new SetOltEponProtectionSwitchParametersRequest();

            clonedValue.OltEponPort = OltEponPort.Clone();
            clonedValue.RttDelta = RttDelta;
            clonedValue.NumDiscoveryAttempts = NumDiscoveryAttempts;
            clonedValue.InitialSyncGateDuration = InitialSyncGateDuration;
            clonedValue.DiscoveryInterval = DiscoveryInterval;
            clonedValue.OutputGpioPonSwitch = OutputGpioPonSwitch;
            clonedValue.OutputGpioFailIndication = OutputGpioFailIndication;
            clonedValue.InputGpioPSTrigger = InputGpioPSTrigger;
            clonedValue.Flags = Flags;
            clonedValue.EponLosSoakTime = EponLosSoakTime;

            return clonedValue;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// The result is the get-response that would describe the same configuration once the set
        /// succeeds. The port is cloned so that the two objects never share one label instance.
        /// </summary>
        public GetOltEponProtectionSwitchParametersResponse ToGetResponse()
        {
            var response = new GetOltEponProtectionSwitchParametersResponse();

            response.OltEponPort = this.OltEponPort.Clone();
            response.RttDelta = this.RttDelta;
            response.NumDiscoveryAttempts = this.NumDiscoveryAttempts;
            response.InitialSyncGateDuration = this.InitialSyncGateDuration;
            response.DiscoveryInterval = this.DiscoveryInterval;
            response.OutputGpioPonSwitch = this.OutputGpioPonSwitch;
            response.OutputGpioFailIndication = this.OutputGpioFailIndication;
            response.InputGpioPSTrigger = this.InputGpioPSTrigger;
            response.Flags = this.Flags;
            response.EponLosSoakTime = this.EponLosSoakTime;

            return response;
        }

        /// <summary>
        /// The SendResult wraps the framework result with typed access to this request and its
        /// response.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The ID check only runs on a successful exchange. A reply for a different port
                // throws here, so a mismatched reply is never handed back as a success.
                if (this.IsSuccess && !this.Request.OltEponPort.Equals(Response.OltEponPort))
                {
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! OltEponPort value was {0}, is now {1}", this.Request.OltEponPort, this.Response.OltEponPort));
                }
            }

            public new SetOltEponProtectionSwitchParametersRequest Request
            {
                get
                {
                    return (SetOltEponProtectionSwitchParametersRequest)base.Request;
                }
            }

            public new SetOltEponProtectionSwitchParametersResponse Response
            {
                get
                {
                    return (SetOltEponProtectionSwitchParametersResponse)base.Response;
                }
            }
        }
    }

    /// <summary>
    /// The get-request layout holds only the ID field. The set response also derives from it, so
    /// both share the same 8-byte body.
    /// </summary>
    public class GetOltEponProtectionSwitchParametersRequestBase : PackableNotifyBase, IEquatable<GetOltEponProtectionSwitchParametersRequestBase>
    {
        private PortLabel oltEponPort;

        public GetOltEponProtectionSwitchParametersRequestBase()
        {
            // The port starts as an empty label, so the getter and Pack never see null even if the
            // property is never set.
            this.oltEponPort = new PortLabel();
        }

        public GetOltEponProtectionSwitchParametersRequestBase(PortLabel oltEponPort)
            : this()
        {
            this.OltEponPort = oltEponPort;
        }
        public PortLabel OltEponPort
        {
            get
            {
                return this.oltEponPort;
            }

            set
            {
                // An unchanged value returns before the null check. The stored port is never null,
                // so a null value always reaches the throw.
                if (value == this.OltEponPort)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.oltEponPort = value;
                // Change notification fires only when a different, non-null label is stored.
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OltEponPort"));
            }
        }

        public bool Equals(GetOltEponProtectionSwitchParametersRequestBase other)
        {
            if (other == null)
            {
                return false;
            }

            // OltEponPort is never null, so calling Equals on it cannot fail.
            return
                OltEponPort.Equals(other.OltEponPort);
        }



        public override void Pack(BinaryWriter writer)
        {
            OltEponPort.Pack(writer);
        }
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Any failure while reading the port is reported as a MessageUnpackException
                // naming the field, and the original exception is discarded.
                OltEponPort.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OltEponPort");
            }
        }

        /// <summary>
        /// The port label always counts as 8 bytes here. This figure has to match what
        /// PortLabel.Pack writes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int byteCounter = 0;
            byteCounter += 8;
            return byteCounter;
        }
    }

    /// <summary>
    /// The set response echoes only the target port, which lets the send result compare it against
    /// the request.
    /// </summary>
    public class SetOltEponProtectionSwitchParametersResponse : GetOltEponProtectionSwitchParametersRequestBase, IMessageResponse, ICloneable, IEquatable<SetOltEponProtectionSwitchParametersResponse>
    {
        /// <summary>
        /// Initializes a new instance of SetOltEponProtectionSwitchParametersResponse
        /// </summary>
        public SetOltEponProtectionSwitchParametersResponse()
        {
        }

        ushort IMessagePart.MessageID
        {
            get
            {
                return (ushort)TipMessageType.SetOltEponProtectionSwitchParameters;
            }
        }

        public bool Equals(SetOltEponProtectionSwitchParametersResponse other)
        {
            if (other == null)
            {
                return false;
            }

            return
                 base.Equals(other)
                 ;
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int byteCounter = 0;
            byteCounter += base.GetByteLength();
            return byteCounter;
        }

        /// <summary>
        /// The cloned port keeps the clone independent of this response.
        /// </summary>
        public SetOltEponProtectionSwitchParametersResponse Clone()
        {

            var clonedValue = new SetOltEponProtectionSwitchParametersResponse();

            clonedValue.OltEponPort = OltEponPort.Clone();

            return clonedValue;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Building the matching get-request from the echoed port lets a caller read back the
        /// configuration that was just set.
        /// </summary>
        public GetOltEponProtectionSwitchParametersRequest ToGetRequest()
        {
            var request = new GetOltEponProtectionSwitchParametersRequest();

            request.OltEponPort = this.OltEponPort.Clone();

            return request;
        }
    }

    /// <summary>
    /// Registers the set message with the framework: its request and response types, its ID,
    /// display names, category, and converters to the get message.
    /// </summary>
    class SetOltEponProtectionSwitchParametersDescriptor : MessageDescriptor
    {
        public SetOltEponProtectionSwitchParametersDescriptor()
            : base(typeof(SetOltEponProtectionSwitchParametersRequest), typeof(SetOltEponProtectionSwitchParametersResponse), (ushort)TipMessageType.SetOltEponProtectionSwitchParameters, "SetOltEponProtectionSwitchParameters", "Set OLT EPON Protection Switch Parameters", "Control a \"Type A\" or \"Type B\" protection switch on a given OLT port", Categories.ProtectionSwitching)
        {
        }

        /// <summary>
        /// Converts a set request into the get response that reports the same values, using the
        /// TipMessageType.GetOltEponProtectionSwitchParameters ID.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] { new MessageConverter<SetOltEponProtectionSwitchParametersRequest, GetOltEponProtectionSwitchParametersResponse>("Get OLT EPON Protection Switch Parameters Response", (ushort)TipMessageType.GetOltEponProtectionSwitchParameters, ToGetResponse) };
            }
        }



        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] { new MessageConverter<SetOltEponProtectionSwitchParametersResponse, GetOltEponProtectionSwitchParametersRequest>("Get OLT EPON Protection Switch Parameters Request", (ushort)TipMessageType.GetOltEponProtectionSwitchParameters, ToGetRequest) };
            }
        }

        static GetOltEponProtectionSwitchParametersResponse ToGetResponse(SetOltEponProtectionSwitchParametersRequest source)
        {
            return source.ToGetResponse();
        }

        static GetOltEponProtectionSwitchParametersRequest ToGetRequest(SetOltEponProtectionSwitchParametersResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// Field descriptors come from the get message, because the set message reuses its layout.
        /// The order matches the property order of the request.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { new GetOltEponProtectionSwitchParameters_IDField_OltEponPortFieldDescriptor(), new GetOltEponProtectionSwitchParameters_Response_RttDeltaFieldDescriptor(), new GetOltEponProtectionSwitchParameters_Response_NumDiscoveryAttemptsFieldDescriptor(), new GetOltEponProtectionSwitchParameters_Response_InitialSyncGateDurationFieldDescriptor(), new GetOltEponProtectionSwitchParameters_Response_DiscoveryIntervalFieldDescriptor(), new GetOltEponProtectionSwitchParameters_Response_OutputGpioPonSwitchFieldDescriptor(), new GetOltEponProtectionSwitchParameters_Response_OutputGpioFailIndicationFieldDescriptor(), new GetOltEponProtectionSwitchParameters_Response_InputGpioPSTriggerFieldDescriptor(), new GetOltEponProtectionSwitchParameters_Response_FlagsFieldDescriptor(), new GetOltEponProtectionSwitchParameters_Response_EponLosSoakTimeFieldDescriptor() };
        }

        /// <summary>
        /// OltEponPort is the only ID field; it is the one the send result checks against the
        /// reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { new GetOltEponProtectionSwitchParameters_IDField_OltEponPortFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new GetOltEponProtectionSwitchParameters_IDField_OltEponPortFieldDescriptor(), new GetOltEponProtectionSwitchParameters_Response_RttDeltaFieldDescriptor(), new GetOltEponProtectionSwitchParameters_Response_NumDiscoveryAttemptsFieldDescriptor(), new GetOltEponProtectionSwitchParameters_Response_InitialSyncGateDurationFieldDescriptor(), new GetOltEponProtectionSwitchParameters_Response_DiscoveryIntervalFieldDescriptor(), new GetOltEponProtectionSwitchParameters_Response_OutputGpioPonSwitchFieldDescriptor(), new GetOltEponProtectionSwitchParameters_Response_OutputGpioFailIndicationFieldDescriptor(), new GetOltEponProtectionSwitchParameters_Response_InputGpioPSTriggerFieldDescriptor(), new GetOltEponProtectionSwitchParameters_Response_FlagsFieldDescriptor(), new GetOltEponProtectionSwitchParameters_Response_EponLosSoakTimeFieldDescriptor() };
        }

        /// <summary>
        /// The response carries only the port ID, so it lists just that descriptor.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { new GetOltEponProtectionSwitchParameters_IDField_OltEponPortFieldDescriptor() };
        }
    }
}
