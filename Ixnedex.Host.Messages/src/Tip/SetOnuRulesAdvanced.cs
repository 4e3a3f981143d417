using System;
using System.Collections.Generic;
using System.Linq;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request half of message pair 183. It derives from the Get response base, so its fields and
    /// wire layout are those of a get response: OnuPort, Flags and the rule list.
    /// </summary>
    public class SetOnuRulesAdvancedRequest : GetOnuRulesAdvancedResponseBase, IMessageRequest, IEquatable<SetOnuRulesAdvancedRequest>
    {
        public SetOnuRulesAdvancedRequest()
            : base()
        {}

        /// <summary>
        /// Rules are appended to the list the base constructor created; a null sequence fails in
        /// AddRange.
        /// </summary>
        public SetOnuRulesAdvancedRequest(PortLabel onuPort, OnuGlobalRulesFlags flags, IEnumerable<OnuRuleEntry> rules)
            : this()
        {
            OnuPort = onuPort;
            Flags = flags;
            this.Rules.AddRange(rules);
        }

        public SetOnuRulesAdvancedRequest(PortLabel onuPort, OnuGlobalRulesFlags flags, params OnuRuleEntry[] rules)
            : this()
        {
            OnuPort = onuPort;
            Flags = flags;
            this.Rules.AddRange(rules);
        }

        /// <summary>
        /// Must equal the descriptor's ID (183) and the response's ID.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 183; }
        }

        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Only OnuPort is an ID field here, so it is the only value compared against the
                // echoed response, and only on success.
                if (IsSuccess)
                {
                    // A different OnuPort means the reply does not belong to this request; this
                    // throws even from TrySend.
                    if (!this.Request.OnuPort.Equals(this.Response.OnuPort))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! OnuPort value was {0}, is now {1}", Request.OnuPort, Response.OnuPort));
                    }
                }
            }

            /// <summary>
            /// The original request that was sent
            /// </summary>
            public SetOnuRulesAdvancedRequest Request { get { return (SetOnuRulesAdvancedRequest)base.Request; } }
            /// <summary>
            /// The response that was returned, if applicable.
            /// </summary>
            public SetOnuRulesAdvancedResponse Response { get { return (SetOnuRulesAdvancedResponse)base.Response; } }
        }

        /// <summary>
        /// Sends this request over the specified communication interface to the OLT.
        /// This function blocks until the response is received.  Timeouts and
        /// communication errors are indicted by inspecting the return value.
        /// </summary>
        /// <param name="olt">The communications interface to use when sending
        /// this message</param>
        /// <returns>An SendResult object indicating the success or failure of the
        /// message transaction.  If successful, the object will include the
        /// corresponding response messages.  If unsucessful, the object will
        /// indicate the reason for failure.</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // Each send builds its own response instance for the transport to fill.
            SetOnuRulesAdvancedResponse response = new SetOnuRulesAdvancedResponse();
            SendMessageResponse result = olt.Send(this, response);

            return new SendResult(result);
        }

        /// <summary>
        /// Sends this request over the specified communication interface to the OLT.
        /// This function blocks until the response is received.  Timeouts and
        /// communication errors are indicted by raising an exception.
        /// </summary>
        /// <param name="olt">The communications interface to use when sending
        /// this message</param>
        /// <returns>An SendResult object indicating the success or failure of the
        /// message transaction.  If successful, the object will include the
        /// corresponding response messages.  If an error occurred, an exception will
        /// be raised.</returns>
        public SendResult Send(OltCommunication olt)
        {
            // Send differs from TrySend only in turning a failed result into an exception.
            SendResult result = TrySend(olt);

            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// Sends this request over the specified communication interface to the OLT.
        /// This function blocks until the response is received or the timeout is exceeded.
        /// Timeouts and communication errors are indicted by inspecting the return value.
        /// </summary>
        /// <param name="olt">The communications interface to use when sending
        /// this message</param>
        /// <param name="timeout">The length of time to wait before considering the
        /// message transaction to have timed out.</param>
        /// <returns>An SendResult object indicating the success or failure of the
        /// message transaction. If unsuccessful, the object will
        /// indicate the reason for failure.  If the timeout interval elapses before
        /// a response is recieved, the </returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            SetOnuRulesAdvancedResponse response = new SetOnuRulesAdvancedResponse();
            SendMessageResponse result = olt.Send(this, response, timeout);

            return new SendResult(result);
        }

        /// <summary>
        /// Sends this request over the specified communication interface to the OLT.
        /// This function blocks until the response is received.  
        /// Timeouts and communication errors are indicted by raising an exception.
        /// </summary>
        /// <param name="olt">The communications interface to use when sending
        /// this message</param>
        /// <param name="timeout">The length of time to wait before considering the
        /// message transaction to have timed out.</param>
        /// <returns>An SendResult object indicating the success or failure of the
        /// message transaction. If an error occurred, an exception will
        /// be raised.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);

            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// Sends this request over the specified communication interface to the OLT.
        /// This function blocks until the response is received or the timeout is exceeded.
        /// Timeouts and communication errors are indicted by inspecting the return value.
        /// </summary>
        /// <param name="olt">The communications interface to use when sending
        /// this message</param>
        /// <param name="timeoutMs">The length of time to wait before considering the
        /// message transaction to have timed out.</param>
        /// <returns>An SendResult object indicating the success or failure of the
        /// message transaction. If unsuccessful, the object will
        /// indicate the reason for failure.  If the timeout interval elapses before
        /// a response is recieved, the </returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            SetOnuRulesAdvancedResponse response = new SetOnuRulesAdvancedResponse();
            SendMessageResponse result = olt.Send(this, response, timeoutMs);

            return new SendResult(result);
        }

        /// <summary>
        /// Sends this request over the specified communication interface to the OLT.
        /// This function blocks until the response is received or the timeout is exceeded.
        /// Timeouts and communication errors are indicted by raising an exception.
        /// </summary>
        /// <param name="olt">The communications interface to use when sending
        /// this message</param>
        /// <param name="timeoutMs">The length of time to wait before considering the
        /// message transaction to have timed out.</param>
        /// <returns>An SendResult object indicating the success or failure of the
        /// message transaction. If an error occurred, an exception will
        /// be raised.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);

            result.ThrowErrorExceptions();

            return result;
        }

        public bool Equals(SetOnuRulesAdvancedRequest other)
        {
            if (object.ReferenceEquals(other, null))
                return false;

            return base.Equals(other);
        }

        /// <summary>
        /// Wire layout is entirely inherited; Pack, Unpack and GetByteLength must stay in step.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int byteLength =
                base.GetByteLength();
            return byteLength;
        }

        /// <summary>
        /// Flags is assigned directly while OnuPort and Rules are cloned, so a null OnuPort or
        /// Rules throws here.
        /// </summary>
        public SetOnuRulesAdvancedRequest Clone()
        {
            SetOnuRulesAdvancedRequest result =
                new SetOnuRulesAdvancedRequest();
            result.OnuPort = this.OnuPort.Clone();
            result.Flags = this.Flags;
            result.Rules = this.Rules.Clone();

            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Builds the get response a successful set would lead to, with every field cloned.
        /// </summary>
        public GetOnuRulesAdvancedResponse ToGetResponse()
        {
            GetOnuRulesAdvancedResponse res =
                new GetOnuRulesAdvancedResponse();
            res.OnuPort = this.OnuPort.Clone();
            res.Flags = this.Flags;
            res.Rules = this.Rules.Clone();

            return res;
        }

        /// <summary>
        /// The delete request is given the same port, flags and rules, so it targets exactly what
        /// this request sets.
        /// </summary>
        public DeleteOnuRulesAdvancedRequest ToDeleteRequest()
        {
            DeleteOnuRulesAdvancedRequest res =
                new DeleteOnuRulesAdvancedRequest();
            res.OnuPort = this.OnuPort.Clone();
            res.Flags = this.Flags;
            res.Rules = this.Rules.Clone();

            return res;
        }

    }

    /// <summary>
    /// Response half of pair 183; from its Get request base it carries only OnuPort.
    /// </summary>
    public class SetOnuRulesAdvancedResponse : GetOnuRulesAdvancedRequestBase, IMessageResponse, IEquatable<SetOnuRulesAdvancedResponse>
    {

        public SetOnuRulesAdvancedResponse()
            : base()
        {}

        ushort IMessagePart.MessageID
        {
            get { return 183; }
        }

        public bool Equals(SetOnuRulesAdvancedResponse other)
        {
            if (object.ReferenceEquals(other, null))
                return false;

            return base.Equals(other);
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int byteLength =
                base.GetByteLength();
            return byteLength;
        }

        /// <summary>
        /// OnuPort is the only field on the response, so it is the only one copied.
        /// </summary>
        public SetOnuRulesAdvancedResponse Clone()
        {
            SetOnuRulesAdvancedResponse result =
                new SetOnuRulesAdvancedResponse();
            result.OnuPort = this.OnuPort.Clone();

            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// The echoed OnuPort is all a get request needs to read the rules back.
        /// </summary>
        public GetOnuRulesAdvancedRequest ToGetRequest()
        {
            GetOnuRulesAdvancedRequest req =
                new GetOnuRulesAdvancedRequest();
            req.OnuPort = this.OnuPort.Clone();

            return req;
        }

        /// <summary>
        /// A delete response carries the same ID, so converting keeps only OnuPort.
        /// </summary>
        public DeleteOnuRulesAdvancedResponse ToDeleteResponse()
        {
            DeleteOnuRulesAdvancedResponse res =
                new DeleteOnuRulesAdvancedResponse();
            res.OnuPort = this.OnuPort.Clone();

            return res;
        }

    }

    //This class ties the request and response together to allow
    //automatic transaction ID assignment, as well as some additional
    //services.  Note that this class does not need to be public.
    class SetOnuRulesAdvancedDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Rules messages use IDs 182 (get), 183 (set) and 184 (delete); the converters below
        /// depend on that numbering.
        /// </summary>
        public SetOnuRulesAdvancedDescriptor()
            : base(typeof(SetOnuRulesAdvancedRequest),
                    typeof(SetOnuRulesAdvancedResponse),
                    183, // ID for the actual message pair
                    "SetOnuRulesAdvanced",
                   "Set ONU Rules, Advanced",
                   "Manage ONU rules",
                   Categories.Classification) {}

        //This property should return any message converters that could
        //produce a request of this type from another type.
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // A set request converts either to the get response (182) it implies or to the delete
            // request (184) that removes the same rules.
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetOnuRulesAdvancedRequest, 
                        GetOnuRulesAdvancedResponse>
                        ("Get ONU Rules, Advanced Response",
                        182,
                        ToGetResponse),
                    new MessageConverter<SetOnuRulesAdvancedRequest, 
                        DeleteOnuRulesAdvancedRequest>
                        ("Delete ONU Rules, Advanced Request",
                        184,
                        ToDeleteRequest)
                };
            }
        }

        //This property should return any message converters that could
        //produce a response of this type from another type.
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            // A set response converts to the get request (182) or to the matching delete response
            // (184).
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetOnuRulesAdvancedResponse, 
                        GetOnuRulesAdvancedRequest>
                        ("Get ONU Rules, Advanced Request",
                        182,
                        ToGetRequest),
                    new MessageConverter<SetOnuRulesAdvancedResponse, 
                        DeleteOnuRulesAdvancedResponse>
                        ("Delete ONU Rules, Advanced Response",
                        184,
                        ToDeleteResponse)
                };
            }
        }

        private static GetOnuRulesAdvancedResponse ToGetResponse(
            SetOnuRulesAdvancedRequest source)
        {
            return source.ToGetResponse();
        }

        private static DeleteOnuRulesAdvancedRequest ToDeleteRequest(
            SetOnuRulesAdvancedRequest source)
        {
            return source.ToDeleteRequest();
        }

        private static GetOnuRulesAdvancedRequest ToGetRequest(
            SetOnuRulesAdvancedResponse source)
        {
            return source.ToGetRequest();
        }

        private static DeleteOnuRulesAdvancedResponse ToDeleteResponse(
            SetOnuRulesAdvancedResponse source)
        {
            return source.ToDeleteResponse();
        }

        /// <summary>
        /// RulesCount appears as its own field before Rules, following the get response layout.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            IFieldDescriptor[] result = new IFieldDescriptor[4];
            result[0] = new GetOnuRulesAdvanced_IDField_OnuPortFieldDescriptor();
            result[1] = new GetOnuRulesAdvanced_Response_FlagsFieldDescriptor();
            result[2] = new GetOnuRulesAdvanced_Response_RulesCountFieldDescriptor();
            result[3] = new GetOnuRulesAdvanced_Response_RulesFieldDescriptor();

            return result;
        }

        /// <summary>
        /// OnuPort alone identifies the rule set, matching the check in SendResult.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            IFieldDescriptor[] result = new IFieldDescriptor[1];
            result[0] = new GetOnuRulesAdvanced_IDField_OnuPortFieldDescriptor();

            return result;
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            IFieldDescriptor[] result = new IFieldDescriptor[4];
            result[0] = new GetOnuRulesAdvanced_IDField_OnuPortFieldDescriptor();
            result[1] = new GetOnuRulesAdvanced_Response_FlagsFieldDescriptor();
            result[2] = new GetOnuRulesAdvanced_Response_RulesCountFieldDescriptor();
            result[3] = new GetOnuRulesAdvanced_Response_RulesFieldDescriptor();

            return result;
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            IFieldDescriptor[] result = new IFieldDescriptor[1];
            result[0] = new GetOnuRulesAdvanced_IDField_OnuPortFieldDescriptor();

            return result;
        }

    }
}
