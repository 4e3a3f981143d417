/*
 * Defines the Get Discovery Parameters exchange, message ID 4. It has three parts: a request that
 * declares no fields of its own, a response that carries Frequency and WindowSize, and a
 * descriptor that registers both types and their fields. Callers build a
 * GetDiscoveryParametersRequest, call Send or TrySend with an OltCommunication, and read the typed
 * Response from the returned SendResult. Packing, unpacking, byte length and equality all pass
 * straight to the base classes. Clone and the To-Set methods copy the two response values into new
 * objects. The descriptor's converters turn a Get request into a Set response and a Get response
 * into a Set request.
 */
using System;
using System.Collections.Generic;
using System.IO;

using OltCommunicationLib;
using Telbezo = Ixnedex.Host.Messages.Version1;
using Structures = Ixnedex.Host.Messages.Version1.Structures;
using Util = Ixnedex.Host.Messages.Version1.Persistent;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Request half of the exchange. It leaves all wire behaviour to
    /// GetDiscoveryParametersRequestBase and adds the message ID, the typed send helpers and
    /// cloning.
    /// </summary>
    public class GetDiscoveryParametersRequest : GetDiscoveryParametersRequestBase, IMessageRequest, ICloneable, IEquatable<GetDiscoveryParametersRequest>
    {
        public GetDiscoveryParametersRequest()
            : base()
        { }
    
        /// <summary>
        /// Explicit interface implementation, so the ID is seen only through IMessagePart. It
        /// matches the response's ID and the 0x4 passed to GetDiscoveryParametersDescriptor, which
        /// pairs request and response under one message.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 4; } }
    
        /// <summary>
        /// Typed view over SendMessageResponse. It wraps the generic result and casts Request and
        /// Response back to this exchange's types, so callers need no casts of their own.
        /// </summary>
        public new class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                :base(result)
            {
            }
    #region Request
            public new GetDiscoveryParametersRequest Request
            {
                get { return (GetDiscoveryParametersRequest)(base.Request); }
            }
    #endregion
    #region Response
            public new GetDiscoveryParametersResponse Response
            {
                // The cast relies on TrySend having passed a GetDiscoveryParametersResponse as the
                // object to parse the reply into.
                get { return (GetDiscoveryParametersResponse)(base.Response); }
            }
    #endregion
        }

        /// <summary>
        /// Sends this request to the OLT and parses the response into a GetDiscoveryParametersResponse.  May throw OltCommunication, TimoutMessagePart, or MessageParsing exceptions if the communication has problems.
        /// </summary>
        public new SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // Each call passes a fresh response object to olt.Send, so every send parses into its
            // own instance. This method hides the base TrySend with new rather than overriding it,
            // so a call made through a base-class reference runs the base version instead.
            return new SendResult(olt.Send(this, new GetDiscoveryParametersResponse()));
        }

        /// <summary>
        /// Sends this request to the OLT and parses the response into a GetDiscoveryParametersResponse.  May throw OltCommunication, TimoutMessagePart, or MessageParsing exceptions if the communication has problems.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // Send is TrySend followed by ThrowErrorExceptions. An error carried in the result
            // becomes an exception here, whereas TrySend leaves it in the result for the caller to
            // inspect.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends this request to the OLT and parses the response into a GetDiscoveryParametersResponse.  May throw OltCommunication, TimoutMessagePart, or MessageParsing exceptions if the communication has problems.
        /// </summary>
        public new SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            // Same as the parameterless overload, but waits for the reply for the given TimeSpan.
            return new SendResult(olt.Send(this, new GetDiscoveryParametersResponse(), timeout));
        }

        /// <summary>
        /// Sends this request to the OLT and parses the response into a GetDiscoveryParametersResponse.  May throw OltCommunication, TimoutMessagePart, or MessageParsing exceptions if the communication has problems.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends this request to the OLT and parses the response into a GetDiscoveryParametersResponse.  May throw OltCommunication, TimoutMessagePart, or MessageParsing exceptions if the communication has problems.
        /// </summary>
        public new SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            // Timeout given in milliseconds; otherwise the same as the TimeSpan overload.
            return new SendResult(olt.Send(this, new GetDiscoveryParametersResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends this request to the OLT and parses the response into a GetDiscoveryParametersResponse.  May throw OltCommunication, TimoutMessagePart, or MessageParsing exceptions if the communication has problems.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
    
        /// <summary>
        /// Null gives false. Any other value is compared entirely by the base class, because this
        /// class adds no compared state.
        /// </summary>
        public new bool Equals(GetDiscoveryParametersRequest other)
        {
            if (other is null)
            {
                return false;
            }
            return base.Equals(other);
        }
    
        /// <summary>
        /// Wire format, reading and length all come unchanged from the base class.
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
            int bytes = base.GetByteLength();
            return bytes;
        }
    
        /// <summary>
        /// Returns a new request; no values are copied from this one.
        /// </summary>
        public new GetDiscoveryParametersRequest Clone()
        {
            GetDiscoveryParametersRequest copy = new GetDiscoveryParametersRequest();
            return copy;
        }
    
        #region ICloneable Members
    
        object ICloneable.Clone()
        {
            return this.Clone();
        }
    
        /// <summary>
        /// Produces a new SetDiscoveryParametersResponse with no values set. The descriptor's
        /// request converter reaches it through the static ToSetResponse wrapper.
        /// </summary>
        public SetDiscoveryParametersResponse ToSetResponse()
        {
            SetDiscoveryParametersResponse copy = new SetDiscoveryParametersResponse();
            return copy;
        }
        #endregion
    }
    
    public class GetDiscoveryParametersResponse : GetDiscoveryParametersResponseBase, IMessageResponse, ICloneable, IEquatable<GetDiscoveryParametersResponse>
    {
        public GetDiscoveryParametersResponse()
            : base()
        { }
    
        /// <summary>
        /// Same ID as the request, so both halves sit under message 4.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 4; } }
    
        public new bool Equals(GetDiscoveryParametersResponse other)
        {
            if (other is null)
            {
                return false;
            }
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
            int bytes = base.GetByteLength();
            return bytes;
        }
    
        /// <summary>
        /// Frequency (ushort) and WindowSize (uint) are value types, so copying them makes the
        /// clone fully independent of this instance.
        /// </summary>
        public new GetDiscoveryParametersResponse Clone()
        {
            GetDiscoveryParametersResponse copy = new GetDiscoveryParametersResponse();
            copy.Frequency = this.Frequency;
            copy.WindowSize = this.WindowSize;
            return copy;
        }
    
        #region ICloneable Members
    
        object ICloneable.Clone()
        {
            return this.Clone();
        }
    
        /// <summary>
        /// Builds a Set request carrying this response's Frequency and WindowSize. The descriptor's
        /// response converter calls it through ToSetRequest.
        /// </summary>
        public SetDiscoveryParametersRequest ToSetRequest()
        {
            SetDiscoveryParametersRequest copy = new SetDiscoveryParametersRequest();
            copy.Frequency = this.Frequency;
            copy.WindowSize = this.WindowSize;
            return copy;
        }
        #endregion
    }
    
    /// <summary>
    /// Registers the request and response types under ID 0x4, with names, a description and the
    /// NetworkParams category. It also lists the converters and field descriptors that the
    /// MessageDescriptor base exposes.
    /// </summary>
    internal class GetDiscoveryParametersDescriptor : MessageDescriptor
    {
        public GetDiscoveryParametersDescriptor()
            : base(typeof(GetDiscoveryParametersRequest), typeof(GetDiscoveryParametersResponse), 0x4, "GetDiscoveryParameters", "Get Discovery Parameters", "This command sets the parameters which control the discovery process", Categories.NetworkParams)
         { }

        /// <summary>
        /// Each read of this property builds a new array holding one converter, from this request
        /// to a SetDiscoveryParametersResponse, through the static wrapper below.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                IMessageConverter[] converters = new IMessageConverter[] {
                new MessageConverter<GetDiscoveryParametersRequest, SetDiscoveryParametersResponse>("Set Discovery Parameters Response", 5, ToSetResponse)};
                return converters;
    
            }
        }

        /// <summary>
        /// Static adapters let the converters take a delegate over a source instance; each one
        /// forwards to the instance method of the same name.
        /// </summary>
        private static SetDiscoveryParametersResponse ToSetResponse(GetDiscoveryParametersRequest source)
        {
            return source.ToSetResponse();
        }
        private static SetDiscoveryParametersRequest ToSetRequest(GetDiscoveryParametersResponse source)
        {
            return source.ToSetRequest();
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                IMessageConverter[] converters = new IMessageConverter[] {
                new MessageConverter<GetDiscoveryParametersResponse, SetDiscoveryParametersRequest>("Set Discovery Parameters Request", 5, ToSetRequest)};
                return converters;
    
            }
        }
    
        /// <summary>
        /// The all-fields list and the response-fields list hold the same two descriptors. The
        /// request side contributes no fields, and no ID or request field list is overridden here.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new GetDiscoveryParameters_Response_FrequencyFieldDescriptor(),
                new GetDiscoveryParameters_Response_WindowSizeFieldDescriptor()};
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new GetDiscoveryParameters_Response_FrequencyFieldDescriptor(),
                new GetDiscoveryParameters_Response_WindowSizeFieldDescriptor()};
        }

    }
    
    
    /// <summary>
    /// Binds Frequency on any GetDiscoveryParametersResponseBase by name, label and help text. By
    /// that text the unit is milliseconds and zero turns discovery off, so the ushort allows up to
    /// 65535 ms.
    /// </summary>
    internal class GetDiscoveryParameters_Response_FrequencyFieldDescriptor : FieldDescriptor<ushort, GetDiscoveryParametersResponseBase>
    {
        public GetDiscoveryParameters_Response_FrequencyFieldDescriptor()
            : base("Frequency", "Frequency", "How often to send a discovery gate for ONU\'s to register in. Units in milliseconds. To disable discovery set to zero") { }
    
        public override ushort GetValue(GetDiscoveryParametersResponseBase parent)
        {
            return parent.Frequency;
        }
    
        public override void SetValue(GetDiscoveryParametersResponseBase parent, ushort value)
        {
            parent.Frequency = value;
        }
    
    }
    
    
    /// <summary>
    /// Exposes WindowSize as a uint that is read and written directly on the response base.
    /// </summary>
    internal class GetDiscoveryParameters_Response_WindowSizeFieldDescriptor : FieldDescriptor<uint, GetDiscoveryParametersResponseBase>
    {
        public GetDiscoveryParameters_Response_WindowSizeFieldDescriptor()
            : base("WindowSize", "Window Size", "Discovery window size") { }
    
        public override uint GetValue(GetDiscoveryParametersResponseBase parent)
        {
            return parent.WindowSize;
        }
    
        public override void SetValue(GetDiscoveryParametersResponseBase parent, uint value)
        {
            parent.WindowSize = value;
        }
    
    }
}
