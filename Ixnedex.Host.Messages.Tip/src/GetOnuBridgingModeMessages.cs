/*
 * Implements the get-ONU-bridging-mode exchange, message ID 48. A request names one port, and the
 * response carries that port together with a learn limit, age limit, forwarding mode and minimum
 * learn limit. A caller builds a request and calls Send with an OltCommunication, which passes it
 * with an empty response and wraps the outcome in SendResult. On success, that wrapper checks that
 * the response's port equals the request's. Both messages convert into their set-mode
 * counterparts, and the descriptor exposes those conversions plus field descriptors that read and
 * write properties on get and set messages alike.
 */
using System;
using System.IO;
using System.Collections.Generic;

using Utilities;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetOnuBridgingModeRequest : PackableBase, IMessageRequest, IEquatable<GetOnuBridgingModeRequest>
    {
        /// <summary>
        /// Never null: set by the constructor and guarded by the Port setter; Unpack reads into
        /// this existing object.
        /// </summary>
        PortLabel port;
        public GetOnuBridgingModeRequest()
        {
            this.port = new PortLabel();
        }
        /// <summary>
        /// Chains to the default constructor first, then the Port setter replaces the placeholder,
        /// so passing null throws ArgumentNullException.
        /// </summary>
        public GetOnuBridgingModeRequest(PortLabel port)
            : this()
        {
            Port = port;
        }
        public PortLabel Port
        {
            get
            {
                return port;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                port = value;
            }
        }
        /// <summary>
        /// Returns the descriptor's constant so request, response and descriptor share one ID.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get
            {
                return GetOnuBridgingModeDescriptor.MessageIDValue;
            }
        }
        /// <summary>
        /// Passes a new, empty GetOnuBridgingModeResponse along with this request and wraps the
        /// outcome so the port check in SendResult runs; the three overloads differ only in how a
        /// timeout is given.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetOnuBridgingModeResponse()));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOnuBridgingModeResponse(), timeout));
        }
        /// <summary>
        /// Timeout in milliseconds; the TimeSpan overload takes the same limit as a span.
        /// </summary>
        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOnuBridgingModeResponse(), timeoutMs));
        }
        /// <summary>
        /// Requests are equal when their ports are equal; null gives false.
        /// </summary>
        public Boolean Equals(GetOnuBridgingModeRequest other)
        {
            if (other == null)
            {
                return false;
            }
            return (Port.Equals(other.Port));
        }
        /// <summary>
        /// The body is only the port; Unpack reads the same single field back.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Port.Pack(writer);
        }
        public override void Unpack(BinaryReader reader)
        {
            Port.Unpack(reader);
        }
        #region IByteSized Members
        public Int32 GetByteLength()
        {
            Int32 accum = 0;
            // Delegates to the port's own size, since the request body holds nothing else.
            accum += Port.GetByteLength();
            return accum;
        }
        #endregion
        #region ICloneable<GetOnuBridgingModeRequest> Members
        /// <summary>
        /// New request whose port is Port.Clone() instead of the same PortLabel reference.
        /// </summary>
        public GetOnuBridgingModeRequest Clone()
        {
            GetOnuBridgingModeRequest result = new GetOnuBridgingModeRequest();
            result.Port = Port.Clone();
            return result;
        }
        #endregion
        #region ICloneable Members
        Object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion
        /// <summary>
        /// Seeds a set-mode response with a copy of this request's port; no other fields are filled
        /// because the request carries none. The descriptor's request converter calls this.
        /// </summary>
        public SetOnuBridgingModeResponse ToSetResponse()
        {
            SetOnuBridgingModeResponse result = new SetOnuBridgingModeResponse();
            result.Port = Port.Clone();
            return result;
        }
        /// <summary>
        /// Typed view over a send outcome; because the constructor can throw, a successful send
        /// with a mismatched port surfaces as IDFieldMismatchException instead of a result object.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The port is compared only on success; a failed send yields a result without the
                // check. Example: request port A, response port B, IsSuccess true throws with both
                // values in the message.
                if (this.IsSuccess)
                {
                    if (!(Request.Port.Equals(Response.Port)))
                    {
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
                    }
                }
            }
            /// <summary>
            /// Hides the base property with a typed cast, which throws InvalidCastException if the
            /// base holds a request of another type.
            /// </summary>
            public new GetOnuBridgingModeRequest Request
            {
                get
                {
                    return (GetOnuBridgingModeRequest)base.Request;
                }
            }
            /// <summary>
            /// Same typed cast for the response; it depends on Send having supplied a
            /// GetOnuBridgingModeResponse.
            /// </summary>
            public new GetOnuBridgingModeResponse Response
            {
                get
                {
                    return (GetOnuBridgingModeResponse)base.Response;
                }
            }
        }
    }
    public sealed class GetOnuBridgingModeResponse : PackableBase, IMessageResponse, IEquatable<GetOnuBridgingModeResponse>
    {
        /// <summary>
        /// The only reference field and never null; the three UInt16 fields start at zero and the
        /// forwarding mode at Forward802dot1d until Unpack or a setter changes them.
        /// </summary>
        PortLabel port;
        UInt16 learnLimit;
        UInt16 ageLimit;
        OnuForwardMode fwMode;
        UInt16 minLearnLimit;
        public GetOnuBridgingModeResponse()
        {
            this.port = new PortLabel();
            this.learnLimit = 0;
            this.ageLimit = 0;
            this.fwMode = OnuForwardMode.Forward802dot1d;
            this.minLearnLimit = 0;
        }
        public PortLabel Port
        {
            get
            {
                return port;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                port = value;
            }
        }
        public UInt16 LearnLimit
        {
            get
            {
                return learnLimit;
            }
            set
            {
                learnLimit = value;
            }
        }
        public UInt16 AgeLimit
        {
            get
            {
                return ageLimit;
            }
            set
            {
                ageLimit = value;
            }
        }
        public OnuForwardMode FwMode
        {
            get
            {
                return fwMode;
            }
            set
            {
                fwMode = value;
            }
        }
        public UInt16 MinLearnLimit
        {
            get
            {
                return minLearnLimit;
            }
            set
            {
                minLearnLimit = value;
            }
        }
        UInt16 IMessagePart.MessageID
        {
            get
            {
                return GetOnuBridgingModeDescriptor.MessageIDValue;
            }
        }
        /// <summary>
        /// Equal only when all five fields match; &amp;&amp; stops at the first difference, and
        /// null gives false.
        /// </summary>
        public Boolean Equals(GetOnuBridgingModeResponse other)
        {
            if (other == null)
            {
                return false;
            }
            return ((Port.Equals(other.Port)) && LearnLimit.Equals(other.LearnLimit) && AgeLimit.Equals(other.AgeLimit) && FwMode.Equals(other.FwMode) && MinLearnLimit.Equals(other.MinLearnLimit));
        }
        /// <summary>
        /// Wire layout in order: port, learn limit (2 bytes), age limit (2), forwarding mode (1),
        /// minimum learn limit (2). BinaryWriter writes the UInt16 values little-endian, and Unpack
        /// must read in this exact order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Port.Pack(writer);
            writer.Write(LearnLimit);
            writer.Write(AgeLimit);
            // The mode goes out as a single byte; an enum value above 255 would keep only its low
            // byte.
            writer.Write((byte)FwMode);
            writer.Write(MinLearnLimit);
        }
        public override void Unpack(BinaryReader reader)
        {
            Port.Unpack(reader);
            LearnLimit = reader.ReadUInt16();
            AgeLimit = reader.ReadUInt16();
            // The byte is cast back without a range check, so an unknown code becomes an
            // OnuForwardMode value with no named member.
            FwMode = (OnuForwardMode)reader.ReadByte();
            MinLearnLimit = reader.ReadUInt16();
        }
        #region IByteSized Members
        public Int32 GetByteLength()
        {
            // Port size plus 7 fixed bytes (2+2+1+2); for example, a port that packs to 4 bytes
            // gives 11. These counts must stay in step with Pack.
            Int32 accum = 0;
            accum += Port.GetByteLength();
            accum += 2;
            accum += 2;
            accum += 1;
            accum += 2;
            return accum;
        }
        #endregion
        #region ICloneable<GetOnuBridgingModeResponse> Members
        /// <summary>
        /// Copies the value fields directly and clones the port.
        /// </summary>
        public GetOnuBridgingModeResponse Clone()
        {
            GetOnuBridgingModeResponse result = new GetOnuBridgingModeResponse();
            result.Port = Port.Clone();
            result.LearnLimit = LearnLimit;
            result.AgeLimit = AgeLimit;
            result.FwMode = FwMode;
            result.MinLearnLimit = MinLearnLimit;
            return result;
        }
        #endregion
        #region ICloneable Members
        Object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion
        /// <summary>
        /// Turns a read result into a set request carrying the same port and the same four
        /// settings, ready to send back as a set. The descriptor's response converter calls this.
        /// </summary>
        public SetOnuBridgingModeRequest ToSetRequest()
        {
            SetOnuBridgingModeRequest result = new SetOnuBridgingModeRequest();
            result.Port = Port.Clone();
            result.LearnLimit = LearnLimit;
            result.AgeLimit = AgeLimit;
            result.FwMode = FwMode;
            result.MinLearnLimit = MinLearnLimit;
            return result;
        }
    }
    /// <summary>
    /// Metadata for message 48, including the converters to the set-mode messages and the field
    /// descriptors for all five fields.
    /// </summary>
    internal sealed class GetOnuBridgingModeDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get
            {
                return typeof(GetOnuBridgingModeRequest);
            }
        }
        public override Type ResponseType
        {
            get
            {
                return typeof(GetOnuBridgingModeResponse);
            }
        }
        /// <summary>
        /// Shared with both message classes' explicit MessageID.
        /// </summary>
        public const UInt16 MessageIDValue = 48;
        public override UInt16 MessageID
        {
            get
            {
                return MessageIDValue;
            }
        }
        public override string ShortName
        {
            get
            {
                return "GetOnuBridgingMode";
            }
        }
        public override string LongName
        {
            get
            {
                return "Get ONU Bridging Mode";
            }
        }
        public override string Description
        {
            get
            {
                return @"Onu bridging mode";
            }
        }
        public override ICategory Category
        {
            get
            {
                return Categories.Classification;
            }
        }
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // One converter from this request to a set-mode response, labelled with the set
                // message's ID, not this message's.
                IMessageConverter[] result = { new MessageConverter<GetOnuBridgingModeRequest, SetOnuBridgingModeResponse>("To Set ONU Bridging Mode Response", SetOnuBridgingModeDescriptor.MessageIDValue, ToSetResponse) };
                return result;
            }
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Likewise turns a get response into a set request under the set message's ID.
                IMessageConverter[] result = { new MessageConverter<GetOnuBridgingModeResponse, SetOnuBridgingModeRequest>("To Set ONU Bridging Mode Request", SetOnuBridgingModeDescriptor.MessageIDValue, ToSetRequest) };
                return result;
            }
        }
        /// <summary>
        /// Method-group targets for the converters; they only forward to the instance methods on
        /// the source message.
        /// </summary>
        private static SetOnuBridgingModeResponse ToSetResponse(GetOnuBridgingModeRequest source)
        {
            return source.ToSetResponse();
        }
        private static SetOnuBridgingModeRequest ToSetRequest(GetOnuBridgingModeResponse source)
        {
            return source.ToSetRequest();
        }
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // All five fields; the response list below is the same set in the same order.
            IFieldDescriptor[] result = {  new PortIDFieldDescriptor() ,  new LearnLimitResponseFieldDescriptor() ,  new AgeLimitResponseFieldDescriptor() ,  new FwModeResponseFieldDescriptor() ,  new MinLearnLimitResponseFieldDescriptor()  };
            return result;
        }
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            IFieldDescriptor[] result = {  new PortIDFieldDescriptor()  };
            return result;
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // The request carries only the port, which is also the sole ID field.
            IFieldDescriptor[] result = {  new PortIDFieldDescriptor()  };
            return result;
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            IFieldDescriptor[] result = {  new PortIDFieldDescriptor() ,  new LearnLimitResponseFieldDescriptor() ,  new AgeLimitResponseFieldDescriptor() ,  new FwModeResponseFieldDescriptor() ,  new MinLearnLimitResponseFieldDescriptor()  };
            return result;
        }
        /// <summary>
        /// Port accessor that matches the get and set message types, so one descriptor reads and
        /// writes the port on all four.
        /// </summary>
        private class PortIDFieldDescriptor : FieldDescriptor<PortLabel>
        {
            public override string ShortName
            {
                get
                {
                    return "Port";
                }
            }
            public override string LongName
            {
                get
                {
                    return "Port";
                }
            }
            public override string Description
            {
                get
                {
                    return "ONU port to set bridging mode on";
                }
            }
            public override PortLabel GetValue(Object parent)
            {
                // Null is rejected first; then the type checks run in the order get request, get
                // response, set request, set response, and the first match wins. Any other type
                // throws ArgumentException.
                if(parent==null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if((parent!=null) && typeof(GetOnuBridgingModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuBridgingModeRequest)parent).Port;
                }
                else if((parent!=null) && typeof(GetOnuBridgingModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuBridgingModeResponse)parent).Port;
                }
                else if((parent!=null) && typeof(SetOnuBridgingModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuBridgingModeRequest)parent).Port;
                }
                else if((parent!=null) && typeof(SetOnuBridgingModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuBridgingModeResponse)parent).Port;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
            /// <summary>
            /// Same dispatch as GetValue; on the get types, a null value is refused by their Port
            /// setters.
            /// </summary>
            public override void SetValue(Object parent, PortLabel value)
            {
                if(parent==null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if((parent!=null) && typeof(GetOnuBridgingModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuBridgingModeRequest)parent).Port = value;
                }
                else if((parent!=null) && typeof(GetOnuBridgingModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuBridgingModeResponse)parent).Port = value;
                }
                else if((parent!=null) && typeof(SetOnuBridgingModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuBridgingModeRequest)parent).Port = value;
                }
                else if((parent!=null) && typeof(SetOnuBridgingModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuBridgingModeResponse)parent).Port = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
        /// <summary>
        /// Learn limit lives only on the get response and the set request; a get request or set
        /// response throws ArgumentException.
        /// </summary>
        private class LearnLimitResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get
                {
                    return "LearnLimit";
                }
            }
            public override string LongName
            {
                get
                {
                    return "Learn Limit";
                }
            }
            public override string Description
            {
                get
                {
                    return "Learned entry limit";
                }
            }
            public override UInt16 GetValue(Object parent)
            {
                if(parent==null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if((parent!=null) && typeof(GetOnuBridgingModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuBridgingModeResponse)parent).LearnLimit;
                }
                else if((parent!=null) && typeof(SetOnuBridgingModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuBridgingModeRequest)parent).LearnLimit;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
            public override void SetValue(Object parent, UInt16 value)
            {
                if(parent==null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if((parent!=null) && typeof(GetOnuBridgingModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuBridgingModeResponse)parent).LearnLimit = value;
                }
                else if((parent!=null) && typeof(SetOnuBridgingModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuBridgingModeRequest)parent).LearnLimit = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
        /// <summary>
        /// Same pattern as the learn limit, for AgeLimit; the value is passed through as stored,
        /// with no unit conversion.
        /// </summary>
        private class AgeLimitResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get
                {
                    return "AgeLimit";
                }
            }
            public override string LongName
            {
                get
                {
                    return "Age Limit";
                }
            }
            public override string Description
            {
                get
                {
                    return "Age limit, units of (TK3721: 8.75ms, TK3723: 10ms)";
                }
            }
            public override UInt16 GetValue(Object parent)
            {
                if(parent==null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if((parent!=null) && typeof(GetOnuBridgingModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuBridgingModeResponse)parent).AgeLimit;
                }
                else if((parent!=null) && typeof(SetOnuBridgingModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuBridgingModeRequest)parent).AgeLimit;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
            public override void SetValue(Object parent, UInt16 value)
            {
                if(parent==null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if((parent!=null) && typeof(GetOnuBridgingModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuBridgingModeResponse)parent).AgeLimit = value;
                }
                else if((parent!=null) && typeof(SetOnuBridgingModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuBridgingModeRequest)parent).AgeLimit = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
        /// <summary>
        /// Forwarding-mode accessor for the get response and the set request; values are stored as
        /// given, with no check that they name an enum member.
        /// </summary>
        private class FwModeResponseFieldDescriptor : FieldDescriptor<OnuForwardMode>
        {
            public override string ShortName
            {
                get
                {
                    return "FwMode";
                }
            }
            public override string LongName
            {
                get
                {
                    return "Fw Mode";
                }
            }
            public override string Description
            {
                get
                {
                    return "Forwarding mode";
                }
            }
            public override OnuForwardMode GetValue(Object parent)
            {
                if(parent==null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if((parent!=null) && typeof(GetOnuBridgingModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuBridgingModeResponse)parent).FwMode;
                }
                else if((parent!=null) && typeof(SetOnuBridgingModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuBridgingModeRequest)parent).FwMode;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
            public override void SetValue(Object parent, OnuForwardMode value)
            {
                if(parent==null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if((parent!=null) && typeof(GetOnuBridgingModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuBridgingModeResponse)parent).FwMode = value;
                }
                else if((parent!=null) && typeof(SetOnuBridgingModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuBridgingModeRequest)parent).FwMode = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
        /// <summary>
        /// Minimum-learn-limit accessor; nothing here ties it to LearnLimit, so a minimum above the
        /// limit is stored as given.
        /// </summary>
        private class MinLearnLimitResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get
                {
                    return "MinLearnLimit";
                }
            }
            public override string LongName
            {
                get
                {
                    return "Min Learn Limit";
                }
            }
            public override string Description
            {
                get
                {
                    return "Minimum guaranteed learning entries per port";
                }
            }
            public override UInt16 GetValue(Object parent)
            {
                if(parent==null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if((parent!=null) && typeof(GetOnuBridgingModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuBridgingModeResponse)parent).MinLearnLimit;
                }
                else if((parent!=null) && typeof(SetOnuBridgingModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuBridgingModeRequest)parent).MinLearnLimit;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
            /// <summary>
            /// Same two-type dispatch as GetValue; other parent types throw ArgumentException.
            /// </summary>
            public override void SetValue(Object parent, UInt16 value)
            {
                if(parent==null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if((parent!=null) && typeof(GetOnuBridgingModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuBridgingModeResponse)parent).MinLearnLimit = value;
                }
                else if((parent!=null) && typeof(SetOnuBridgingModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuBridgingModeRequest)parent).MinLearnLimit = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
    }
}
