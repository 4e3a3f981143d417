/*
 * Defines the Get OLT EPON Protection Switch Parameters message pair and its descriptor, all
 * sharing message ID 639. The request carries only the port to query. Sending it through
 * OltCommunication fills a fresh response that holds the port echo and the protection switch
 * settings, and that response can be cloned or turned into the matching Set message. Every Send
 * and TrySend variant wraps the raw result in SendResult, which checks that the reply names the
 * requested port. The descriptor gives the message framework the two types, their field
 * descriptors and the Get-to-Set converters, and each field descriptor class reads and writes one
 * property on the base types.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    using RequestId = System.UInt16;

    /// <summary>
    /// Query half of message 639. Its only payload field is OltEponPort from the base type, so
    /// Pack, Unpack, GetByteLength and Equals all defer to that base.
    /// </summary>
    public class GetOltEponProtectionSwitchParametersRequest :
        GetOltEponProtectionSwitchParametersRequestBase,
        IMessageRequest,
        IMessagePart,
        ICloneable,
        IEquatable<GetOltEponProtectionSwitchParametersRequest>
    {
        public GetOltEponProtectionSwitchParametersRequest()
        { }

        /// <summary>
        /// The port is stored as given, without the Clone used elsewhere in this file.
        /// </summary>
        public GetOltEponProtectionSwitchParametersRequest(PortLabel oltEponPort)
            : this()
        {
            this.OltEponPort = oltEponPort;
        }



        /// <summary>
        /// Explicit interface member, so the ID is visible only through IMessagePart. The response
        /// type and the descriptor use the same value 639, which ties the three types together.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 639; } }

        /// <summary>
        /// Typed view of a send result that adds a port check on top of SendMessageResponse.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // This runs for TrySend as well, so even the non-throwing variants throw
                // IDFieldMismatchException when a successful reply carries a different OltEponPort
                // than the request. Failed results skip the check.
                if (IsSuccess &&
                    !Request.OltEponPort.Equals(Response.OltEponPort))
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! OltEponPort value was {0}, is now {1}",
                                                        Request.OltEponPort, Response.OltEponPort));
            }

            /// <summary>
            /// The casts hold because every SendResult here is built from a send of this request
            /// type with a new GetOltEponProtectionSwitchParametersResponse. The constructor is
            /// internal, so outside code cannot wrap other results.
            /// </summary>
            new public GetOltEponProtectionSwitchParametersRequest Request { get { return (GetOltEponProtectionSwitchParametersRequest)base.Request; } }
            new public GetOltEponProtectionSwitchParametersResponse Response { get { return (GetOltEponProtectionSwitchParametersResponse)base.Response; } }
        }

        /// <summary>
        /// Sends with the connection's default timeout and reports errors in the result instead of
        /// throwing, except for the port mismatch check. A new response object is created on each
        /// call, so results never share a response.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetOltEponProtectionSwitchParametersResponse()));
        }

        /// <summary>
        /// Same send as TrySend, after which ThrowErrorExceptions turns any error recorded in the
        /// result into an exception. The timeout overloads below keep the same TrySend/Send
        /// pairing.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Timeout given as a TimeSpan and forwarded to the matching OltCommunication.Send
        /// overload.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, System.TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOltEponProtectionSwitchParametersResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, System.TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Timeout given in milliseconds as an int.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOltEponProtectionSwitchParametersResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
		
		/// <summary>
		/// A null argument returns false before base.Equals is reached; otherwise equality is
		/// whatever the base type defines.
		/// </summary>
		public bool Equals(GetOltEponProtectionSwitchParametersRequest other)
        {
			if( other == null)
				return false;
			return base.Equals(other);
        }

        /// <summary>
        /// Adds nothing to the base layout, so packing, unpacking and GetByteLength stay consistent
        /// with each other.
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
            int result = base.GetByteLength();
            return result;
        }

        /// <summary>
        /// Deep copy of the single field: the port is cloned, so editing the copy's PortLabel
        /// leaves this request unchanged.
        /// </summary>
        public GetOltEponProtectionSwitchParametersRequest Clone()
        {
            var clone = new GetOltEponProtectionSwitchParametersRequest();
            clone.OltEponPort = this.OltEponPort.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Converts a query into a Set response that carries only the port, because that is all the
        /// request holds. The descriptor's request converter calls this.
        /// </summary>
        public SetOltEponProtectionSwitchParametersResponse ToSetResponse()
        {
            var clone = new SetOltEponProtectionSwitchParametersResponse(); 
            clone.OltEponPort = this.OltEponPort.Clone();
            return clone;
        }
    }

    /// <summary>
    /// Reply half of message 639. It holds the port echo plus the protection switch settings as
    /// properties of the base type.
    /// </summary>
    public class GetOltEponProtectionSwitchParametersResponse :
        GetOltEponProtectionSwitchParametersResponseBase,
        IMessageResponse,
        IMessagePart,
        ICloneable,
        IEquatable<GetOltEponProtectionSwitchParametersResponse>
    {
        public GetOltEponProtectionSwitchParametersResponse()
        { }

        ushort IMessagePart.MessageID { get { return 639; } }
		
		public bool Equals(GetOltEponProtectionSwitchParametersResponse other)
        {
			if( other == null)
				return false;
			return base.Equals(other);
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
            int result = base.GetByteLength();
            return result;
        }

        /// <summary>
        /// Only OltEponPort is cloned, and the other fields are assigned as they are. A field added
        /// to the base type must be added here and in ToSetRequest, or copies will carry its
        /// default.
        /// </summary>
        public GetOltEponProtectionSwitchParametersResponse Clone()
        {
            var clone = new GetOltEponProtectionSwitchParametersResponse();
            clone.OltEponPort = this.OltEponPort.Clone();
            clone.RttDelta = this.RttDelta;
            clone.NumDiscoveryAttempts = this.NumDiscoveryAttempts;
            clone.InitialSyncGateDuration = this.InitialSyncGateDuration;
            clone.DiscoveryInterval = this.DiscoveryInterval;
            clone.OutputGpioPonSwitch = this.OutputGpioPonSwitch;
            clone.OutputGpioFailIndication = this.OutputGpioFailIndication;
            clone.InputGpioPSTrigger = this.InputGpioPSTrigger;
            clone.Flags = this.Flags;
            clone.EponLosSoakTime = this.EponLosSoakTime;
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Turns a read result into a Set request with the same values, so settings can be read,
        /// edited and written back. It copies the same fields in the same order as Clone.
        /// </summary>
        public SetOltEponProtectionSwitchParametersRequest ToSetRequest()
        {
            var clone = new SetOltEponProtectionSwitchParametersRequest(); 
            clone.OltEponPort = this.OltEponPort.Clone();
            clone.RttDelta = this.RttDelta;
            clone.NumDiscoveryAttempts = this.NumDiscoveryAttempts;
            clone.InitialSyncGateDuration = this.InitialSyncGateDuration;
            clone.DiscoveryInterval = this.DiscoveryInterval;
            clone.OutputGpioPonSwitch = this.OutputGpioPonSwitch;
            clone.OutputGpioFailIndication = this.OutputGpioFailIndication;
            clone.InputGpioPSTrigger = this.InputGpioPSTrigger;
            clone.Flags = this.Flags;
            clone.EponLosSoakTime = this.EponLosSoakTime;
            return clone;
        }
    }

    /// <summary>
    /// Registers message 639 with the framework: the request and response types, an internal name,
    /// a display name, an empty string and the ProtectionSwitching category.
    /// </summary>
    class GetOltEponProtectionSwitchParametersDescriptor : MessageDescriptor
    {
        public GetOltEponProtectionSwitchParametersDescriptor()
            : base(typeof(GetOltEponProtectionSwitchParametersRequest),
                   typeof(GetOltEponProtectionSwitchParametersResponse),
                   (ushort)639,
                   "GetOltEponProtectionSwitchParameters",
                   "Get OLT EPON Protection Switch Parameters",
                   "",
                   Categories.ProtectionSwitching)
        { }

        /// <summary>
        /// Each access builds a new array and converter. The single converter maps a request of
        /// this message to a Set response through ToSetResponse, tagged with 0x0228 and its display
        /// name.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] {
                        new MessageConverter<GetOltEponProtectionSwitchParametersRequest, SetOltEponProtectionSwitchParametersResponse>(
                            "Set OLT EPON Protection Switch Parameters Response",
                            (ushort)(0x0228),
                            ToSetResponse)
                    };
            }
        }

        /// <summary>
        /// Counterpart for responses: a Get response becomes a Set request through ToSetRequest.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
                        new MessageConverter<GetOltEponProtectionSwitchParametersResponse, SetOltEponProtectionSwitchParametersRequest>(
                            "Set OLT EPON Protection Switch Parameters Request",
                            (ushort)(0x0228),
                            ToSetRequest)
                    };
            }
        }

        /// <summary>
        /// These static adapters give the converters a method group with the exact source-to-target
        /// signature, and they only forward to the instance methods.
        /// </summary>
        static SetOltEponProtectionSwitchParametersResponse
            ToSetResponse(GetOltEponProtectionSwitchParametersRequest source)
        {
            return source.ToSetResponse();
        }

        static SetOltEponProtectionSwitchParametersRequest
            ToSetRequest(GetOltEponProtectionSwitchParametersResponse source)
        {
            return source.ToSetRequest();
        }


        /// <summary>
        /// All ten fields with the port first. The list is identical to GetResponseFields, because
        /// the response holds every field of the message.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
            new GetOltEponProtectionSwitchParameters_IDField_OltEponPortFieldDescriptor(),
            new GetOltEponProtectionSwitchParameters_Response_RttDeltaFieldDescriptor(),
            new GetOltEponProtectionSwitchParameters_Response_NumDiscoveryAttemptsFieldDescriptor(),
            new GetOltEponProtectionSwitchParameters_Response_InitialSyncGateDurationFieldDescriptor(),
            new GetOltEponProtectionSwitchParameters_Response_DiscoveryIntervalFieldDescriptor(),
            new GetOltEponProtectionSwitchParameters_Response_OutputGpioPonSwitchFieldDescriptor(),
            new GetOltEponProtectionSwitchParameters_Response_OutputGpioFailIndicationFieldDescriptor(),
            new GetOltEponProtectionSwitchParameters_Response_InputGpioPSTriggerFieldDescriptor(),
            new GetOltEponProtectionSwitchParameters_Response_FlagsFieldDescriptor(),
            new GetOltEponProtectionSwitchParameters_Response_EponLosSoakTimeFieldDescriptor(),
            };
        }

        /// <summary>
        /// The port is the only ID field, and it is the same value SendResult compares between
        /// request and response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
            new GetOltEponProtectionSwitchParameters_IDField_OltEponPortFieldDescriptor(),
            };
        }

        /// <summary>
        /// Requests carry only the ID field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
            new GetOltEponProtectionSwitchParameters_IDField_OltEponPortFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
            new GetOltEponProtectionSwitchParameters_IDField_OltEponPortFieldDescriptor(),
            new GetOltEponProtectionSwitchParameters_Response_RttDeltaFieldDescriptor(),
            new GetOltEponProtectionSwitchParameters_Response_NumDiscoveryAttemptsFieldDescriptor(),
            new GetOltEponProtectionSwitchParameters_Response_InitialSyncGateDurationFieldDescriptor(),
            new GetOltEponProtectionSwitchParameters_Response_DiscoveryIntervalFieldDescriptor(),
            new GetOltEponProtectionSwitchParameters_Response_OutputGpioPonSwitchFieldDescriptor(),
            new GetOltEponProtectionSwitchParameters_Response_OutputGpioFailIndicationFieldDescriptor(),
            new GetOltEponProtectionSwitchParameters_Response_InputGpioPSTriggerFieldDescriptor(),
            new GetOltEponProtectionSwitchParameters_Response_FlagsFieldDescriptor(),
            new GetOltEponProtectionSwitchParameters_Response_EponLosSoakTimeFieldDescriptor(),
            };
        }
    }

    /// <summary>
    /// Generic over both base types, so one instance reads and writes the port on requests and on
    /// responses.
    /// </summary>
    class GetOltEponProtectionSwitchParameters_IDField_OltEponPortFieldDescriptor : FieldDescriptor<
            PortLabel,
        GetOltEponProtectionSwitchParametersRequestBase,GetOltEponProtectionSwitchParametersResponseBase>
    {
        public GetOltEponProtectionSwitchParameters_IDField_OltEponPortFieldDescriptor()
            :
            base("OltEponPort"
                 , "Olt Epon Port"
                 , "Target OLT EPON port")
        { }

        public override PortLabel GetValue(GetOltEponProtectionSwitchParametersRequestBase parent)
        { return parent.OltEponPort; }
        public override void SetValue(GetOltEponProtectionSwitchParametersRequestBase parent, PortLabel value)
        { parent.OltEponPort = value; }

        public override PortLabel GetValue(GetOltEponProtectionSwitchParametersResponseBase parent)
        { return parent.OltEponPort; }
        public override void SetValue(GetOltEponProtectionSwitchParametersResponseBase parent, PortLabel value)
        { parent.OltEponPort = value; }
    }

    /// <summary>
    /// A signed int, unlike the unsigned fields that follow. The value is read and written as is,
    /// with no range check.
    /// </summary>
    class GetOltEponProtectionSwitchParameters_Response_RttDeltaFieldDescriptor : FieldDescriptor<
            int,
        GetOltEponProtectionSwitchParametersResponseBase>
    {
        public GetOltEponProtectionSwitchParameters_Response_RttDeltaFieldDescriptor()
            :
            base("RttDelta"
                 , "RTT Delta"
                 , "RTT Delta: signed range delta to be applied to all Links prior to setting GPIO")
        { }

        public override int GetValue(GetOltEponProtectionSwitchParametersResponseBase parent)
        { return parent.RttDelta; }
        public override void SetValue(GetOltEponProtectionSwitchParametersResponseBase parent, int value)
        { parent.RttDelta = value; }
    }

    /// <summary>
    /// According to its description, 0 turns re-ranging off. The byte type limits the count to 0
    /// through 255.
    /// </summary>
    class GetOltEponProtectionSwitchParameters_Response_NumDiscoveryAttemptsFieldDescriptor : FieldDescriptor<
            byte,
        GetOltEponProtectionSwitchParametersResponseBase>
    {
        public GetOltEponProtectionSwitchParameters_Response_NumDiscoveryAttemptsFieldDescriptor()
            :
            base("NumDiscoveryAttempts"
                 , "Number Of Discovery Attempts"
                 , "Re-ranging: number of  discovery attempts after setting GPIO (0 = do not re-range)")
        { }

        public override byte GetValue(GetOltEponProtectionSwitchParametersResponseBase parent)
        { return parent.NumDiscoveryAttempts; }
        public override void SetValue(GetOltEponProtectionSwitchParametersResponseBase parent, byte value)
        { parent.NumDiscoveryAttempts = value; }
    }

    /// <summary>
    /// A duration in milliseconds held in a ushort, so it can be at most 65535 ms.
    /// </summary>
    class GetOltEponProtectionSwitchParameters_Response_InitialSyncGateDurationFieldDescriptor : FieldDescriptor<
            ushort,
        GetOltEponProtectionSwitchParametersResponseBase>
    {
        public GetOltEponProtectionSwitchParameters_Response_InitialSyncGateDurationFieldDescriptor()
            :
            base("InitialSyncGateDuration"
                 , "Initial \"Sync Gate\" Duration"
                 , "Re-ranging: Initial “Sync Gate” duration (ms)")
        { }

        public override ushort GetValue(GetOltEponProtectionSwitchParametersResponseBase parent)
        { return parent.InitialSyncGateDuration; }
        public override void SetValue(GetOltEponProtectionSwitchParametersResponseBase parent, ushort value)
        { parent.InitialSyncGateDuration = value; }
    }

    /// <summary>
    /// Like InitialSyncGateDuration, a ushort count of milliseconds.
    /// </summary>
    class GetOltEponProtectionSwitchParameters_Response_DiscoveryIntervalFieldDescriptor : FieldDescriptor<
            ushort,
        GetOltEponProtectionSwitchParametersResponseBase>
    {
        public GetOltEponProtectionSwitchParameters_Response_DiscoveryIntervalFieldDescriptor()
            :
            base("DiscoveryInterval"
                 , "Discovery Interval"
                 , "Re-ranging: discovery interval (ms)")
        { }

        public override ushort GetValue(GetOltEponProtectionSwitchParametersResponseBase parent)
        { return parent.DiscoveryInterval; }
        public override void SetValue(GetOltEponProtectionSwitchParametersResponseBase parent, ushort value)
        { parent.DiscoveryInterval = value; }
    }
}
