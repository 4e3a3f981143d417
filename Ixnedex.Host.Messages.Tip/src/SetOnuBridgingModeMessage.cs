/*
 * Defines the request and response that write an ONU port's bridging settings (learn limit, age
 * limit, forwarding mode and minimum learn limit), plus a descriptor that registers the pair with
 * the message framework. The request carries the port and the four settings. The response carries
 * only the port, which SendResult compares against the request as the identifying field. The
 * descriptor reports the two message types and their ID, and it names each field through nested
 * field descriptors that read and write values on several message classes. It also supplies
 * converters that turn a request into the matching Get bridging mode response, and a response into
 * the Get request.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.MessageFramework.Extensions;
using System.Collections.Generic;
using Utilities;

// details for set ONU bridging mode msg1,2
namespace Ixnedex.Host.Messages.Tip
{
    [CLSCompliant(true)]
    public sealed class SetOnuBridgingModeRequest : PackableBase, IMessageRequest, IEquatable<SetOnuBridgingModeRequest>
    {
        /// <summary>
        /// Never null: the constructor creates it and the setter rejects null, so Pack, Equals and
        /// Clone use it without checks.
        /// </summary>
        private PortLabel port;
        private ushort learnLimit;
        private ushort ageLimit;
        /// <summary>
        /// Held as an enum but serialized as a single byte by Pack and Unpack.
        /// </summary>
        private OnuForwardMode fwMode;
        private ushort minLearnLimit;

        /// <summary>
        /// All three limits start at zero and the forwarding mode starts at Forward802dot1d, so a
        /// request sent without calling the setters packs those values.
        /// </summary>
        public SetOnuBridgingModeRequest()
        {
            port = new PortLabel();
            learnLimit = 0;
            ageLimit = 0;
            fwMode = OnuForwardMode.Forward802dot1d;
            minLearnLimit = 0;
        }

        public PortLabel Port
        {
            get
            {
                return port;
            }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                port = value;
            }
        }

        public ushort LearnLimit
        {
            get { return learnLimit; }
            set { learnLimit = value; }
        }


        public ushort AgeLimit
        {
            get { return ageLimit; }
            set { ageLimit = value; }
        }

        public OnuForwardMode FwMode
        {
            get { return fwMode; }
            set { fwMode = value; }
        }

        public ushort MinLearnLimit
        {
            get { return minLearnLimit; }
            set { minLearnLimit = value; }
        }

        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            get { return 0x0031; }
        }

        #endregion

        #region Send Methods

        // Send is a method that simply calles the sends in OltCommunication class.

        public SendResult Send(OltCommunication olt)
        {
            // Each overload passes a newly created response as the reply target; the overloads
            // differ only in how the timeout is given.
            return new SendResult(olt.Send(this, new SetOnuBridgingModeResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetOnuBridgingModeResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetOnuBridgingModeResponse(), timeoutMs));
        }

        public sealed class SendResult : SendMessageResponse
        {
            /// <summary>
            /// On success the port in the reply must equal the port sent, otherwise
            /// IDFieldMismatchException is thrown from the constructor; unsuccessful results are
            /// wrapped without comparing.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                if (IsSuccess && !Request.Port.Equals(Response.Port))
                {
                    throw new IDFieldMismatchException((string.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port)));
                }
            }

            public new SetOnuBridgingModeRequest Request
            {
                get
                {
                    // The cast relies on the base result holding the request that Send supplied.
                    return (SetOnuBridgingModeRequest)base.Request;
                }
            }

            public new SetOnuBridgingModeResponse Response
            {
                get
                {
                    return (SetOnuBridgingModeResponse)base.Response;
                }
            }
        }


        #endregion

        #region Object Methods

        public bool Equals(SetOnuBridgingModeRequest other)
        {

            if (other == null) { return false; }

            // Compares all five fields, so two requests for the same port with different limits or
            // modes are not equal.
            return this.Port.Equals(other.Port) &&
                   this.LearnLimit.Equals(other.LearnLimit) &&
                   this.AgeLimit.Equals(other.AgeLimit) &&
                   this.FwMode.Equals(other.FwMode) &&
                   this.MinLearnLimit.Equals(other.MinLearnLimit);
        }
        #endregion
        #region Pack/Unpack Methods

        public override void Pack(BinaryWriter writer)
        {

            // Wire layout is Port, LearnLimit (2 bytes), AgeLimit (2), FwMode (1), MinLearnLimit
            // (2); Unpack reads the same order and GetByteLength adds the same sizes, so all three
            // must change together.
            Port.Pack(writer);
            writer.Write(LearnLimit);
            writer.Write(AgeLimit);
            // Only the low byte of the enum's value is written, so an OnuForwardMode value above
            // 255 would not survive a round trip.
            writer.Write((byte)FwMode);
            writer.Write(MinLearnLimit);
        }

        public override void Unpack(BinaryReader reader)
        {

            Port.Unpack(reader);
            LearnLimit = reader.ReadUInt16();
            AgeLimit = reader.ReadUInt16();
            // Any byte is accepted and cast without a range check, so a value with no named
            // OnuForwardMode member is kept as its number.
            FwMode = (OnuForwardMode)reader.ReadByte();
            MinLearnLimit = reader.ReadUInt16();
        }


        public int GetByteLength()
        {
            int length = 0;

            length += Port.GetByteLength();
            length += sizeof(UInt16);
            length += sizeof(UInt16);
            length += sizeof(byte);
            // Totals Port's length plus 2 + 2 + 1 + 2, that is seven bytes after the port.
            length += sizeof(UInt16);

            return length;
        }

        #endregion

        #region ICloneable Members

        public SetOnuBridgingModeRequest Clone()
        {
            SetOnuBridgingModeRequest clone = new SetOnuBridgingModeRequest();
            // The clone gets the result of Port.Clone() rather than this object's Port reference;
            // the remaining fields are value types and are copied directly.
            clone.Port = Port.Clone();
            clone.LearnLimit = LearnLimit;
            clone.AgeLimit = AgeLimit;
            clone.FwMode = FwMode;
            clone.MinLearnLimit = MinLearnLimit;
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        /// <summary>
        /// Copies the port and all four settings into a GetOnuBridgingModeResponse with a cloned
        /// Port; SetOnuBridgingModeDescriptor's request converter calls this method.
        /// </summary>
        public GetOnuBridgingModeResponse ToGetResponse()
        {
            GetOnuBridgingModeResponse response = new GetOnuBridgingModeResponse();
            response.Port = Port.Clone();
            response.LearnLimit = LearnLimit;
            response.AgeLimit = AgeLimit;
            response.FwMode = FwMode;
            response.MinLearnLimit = MinLearnLimit;
            return response;
        }

    }

    [CLSCompliant(true)]
    public sealed class SetOnuBridgingModeResponse : PackableBase, IMessageResponse, IEquatable<SetOnuBridgingModeResponse>
    {
        /// <summary>
        /// Only the port comes back in this response, so Equals, Pack, Unpack and GetByteLength all
        /// reduce to Port.
        /// </summary>
        private PortLabel port;


        public SetOnuBridgingModeResponse()
        {
            port = new PortLabel();

        }

        public PortLabel Port
        {
            get
            {
                return port;
            }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                port = value;
            }
        }


        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            get { return 0x0031; }
        }

        #endregion


        #region Object Methods

        public bool Equals(SetOnuBridgingModeResponse other)
        {

            if (other == null) { return false; }

            return this.Port.Equals(other.Port);
        }
        #endregion
        #region Pack/Unpack Methods

        public override void Pack(BinaryWriter writer)
        {

            Port.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {

            Port.Unpack(reader);
        }


        public int GetByteLength()
        {
            int length = 0;

            length += Port.GetByteLength();

            return length;
        }

        #endregion

        #region ICloneable Members

        public SetOnuBridgingModeResponse Clone()
        {
            SetOnuBridgingModeResponse clone = new SetOnuBridgingModeResponse();
            // Uses Port.Clone() so the copy does not hold this response's Port reference.
            clone.Port = Port.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        /// <summary>
        /// Builds a GetOnuBridgingModeRequest for the same port with a cloned PortLabel; the
        /// descriptor's response converter calls this method.
        /// </summary>
        public GetOnuBridgingModeRequest ToGetRequest()
        {
            GetOnuBridgingModeRequest request = new GetOnuBridgingModeRequest();
            request.Port = Port.Clone();
            return request;
        }
    }

    #region Descriptor

    /// <summary>
    /// Supplies the framework's metadata for this message pair: request and response types, message
    /// ID, names, category, converters and field lists.
    /// </summary>
    [CLSCompliant(false)]
    internal sealed class SetOnuBridgingModeDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get
            {
                return typeof(SetOnuBridgingModeRequest);
            }
        }

        public override Type ResponseType
        {
            get
            {
                return typeof(SetOnuBridgingModeResponse);
            }
        }

        public override ushort MessageID
        {
            get
            {
                // Must stay equal to the MessageID that both SetOnuBridgingModeRequest and
                // SetOnuBridgingModeResponse report through IMessagePart.
                return 0x0031;
            }
        }

        public override string ShortName
        {
            get
            {
                return "SetOnuBridgingMode";
            }
        }

        public override string LongName
        {
            get
            {
                return "Set ONU Bridging Mode";
            }
        }

        public override string Description
        {
            get
            {
                return "Onu bridging mode";
            }
        }

        public override ICategory Category
        {
            get
            {
                return Categories.Classification;
            }
        }

        #region Converters

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                var converters = new List<IMessageConverter>();
                // Each read of the property builds a new list holding one converter, which pairs
                // the target ID 0x0030 with ToGetResponse.
                converters.Add(new MessageConverter<SetOnuBridgingModeRequest, GetOnuBridgingModeResponse>("To Get ONU Bridging Mode Response", 0x0030, ToGetResponse));
                return converters;
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                var converters = new List<IMessageConverter>();
                // Mirrors RequestConverters for the response side and uses the same target ID with
                // ToGetRequest.
                converters.Add(new MessageConverter<SetOnuBridgingModeResponse, GetOnuBridgingModeRequest>("To Get ONU Bridging Mode Request", 0x0030, ToGetRequest));
                return converters;
            }
        }

        /// <summary>
        /// Static wrappers passed as method groups to the converters above; they only forward to
        /// the instance methods on the message classes.
        /// </summary>
        private static GetOnuBridgingModeResponse ToGetResponse(SetOnuBridgingModeRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetOnuBridgingModeRequest ToGetRequest(SetOnuBridgingModeResponse source)
        {
            return source.ToGetRequest();
        }

        #endregion

        #region Fields

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Lists the port followed by the four settings, in the same order that Pack writes
            // them.
            var fields = new List<IFieldDescriptor>();
            fields.Add(new PortIDFieldDescriptor());
            fields.Add(new LearnLimitResponseFieldDescriptor());
            fields.Add(new AgeLimitResponseFieldDescriptor());
            fields.Add(new FwModeResponseFieldDescriptor());
            fields.Add(new MinLearnLimitResponseFieldDescriptor());
            return fields;
        }


        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Port is the only ID field, which matches the single comparison SendResult makes
            // between request and response.
            var idFields = new List<IFieldDescriptor>();
            idFields.Add(new PortIDFieldDescriptor());
            return idFields;
        }




        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // Same five fields as GetAllFields, because the request carries every setting.
            var fields = new List<IFieldDescriptor>();
            fields.Add(new PortIDFieldDescriptor());
            fields.Add(new LearnLimitResponseFieldDescriptor());
            fields.Add(new AgeLimitResponseFieldDescriptor());
            fields.Add(new FwModeResponseFieldDescriptor());
            fields.Add(new MinLearnLimitResponseFieldDescriptor());
            return fields;
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            var fields = new List<IFieldDescriptor>();
            // Only Port is listed, because SetOnuBridgingModeResponse carries nothing else.
            fields.Add(new PortIDFieldDescriptor());

            return fields;
        }


        #region ID Fields


        #region Message ID Fields

        /// <summary>
        /// Reads and writes Port on four message classes, so this one descriptor serves both the
        /// set and the get bridging mode messages.
        /// </summary>
        private class PortIDFieldDescriptor : FieldDescriptor<PortLabel>
        {
            public override string ShortName
            {
                get { return "Port"; }
            }

            public override string LongName
            {
                get { return "Port"; }
            }

            public override string Description
            {
                get { return "ONU port to set bridging mode on"; }
            }

            public override PortLabel GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                // Types are tried in order and the first assignable one is used; a parent of any
                // other type ends in ArgumentException at the bottom.
                if (parent != null && typeof(GetOnuBridgingModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuBridgingModeRequest)parent).Port;
                }

                if (parent != null && typeof(GetOnuBridgingModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuBridgingModeResponse)parent).Port;
                }
                if (parent != null && typeof(SetOnuBridgingModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuBridgingModeRequest)parent).Port;
                }

                if (parent != null && typeof(SetOnuBridgingModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuBridgingModeResponse)parent).Port;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, PortLabel value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                // Assigns through each class's Port setter, so a null value raises
                // ArgumentNullException from that setter once the parent type has matched.
                if (parent != null && typeof(GetOnuBridgingModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuBridgingModeRequest)parent).Port = value;
                    return;
                }

                if (parent != null && typeof(GetOnuBridgingModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuBridgingModeResponse)parent).Port = value;
                    return;
                }
                if (parent != null && typeof(SetOnuBridgingModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuBridgingModeRequest)parent).Port = value;
                    return;
                }

                if (parent != null && typeof(SetOnuBridgingModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuBridgingModeResponse)parent).Port = value;
                    return;
                }
                // Reached only when the parent is none of the four handled message types.
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        #endregion


        #endregion


        #region Request Fields

        /// <summary>
        /// Handles only GetOnuBridgingModeResponse and SetOnuBridgingModeRequest, the two classes
        /// here with a LearnLimit property; a SetOnuBridgingModeResponse or a
        /// GetOnuBridgingModeRequest ends in ArgumentException.
        /// </summary>
        private class LearnLimitResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "LearnLimit"; }
            }

            public override string LongName
            {
                get { return "Learn Limit"; }
            }

            public override string Description
            {
                get { return "Learned entry limit"; }
            }

            public override UInt16 GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetOnuBridgingModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuBridgingModeResponse)parent).LearnLimit;
                }

                if (parent != null && typeof(SetOnuBridgingModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuBridgingModeRequest)parent).LearnLimit;
                }


                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                // The return inside each matching branch stops the method, so the final throw is
                // reached only for unsupported parents.
                if (parent != null && typeof(GetOnuBridgingModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuBridgingModeResponse)parent).LearnLimit = value; return;
                }

                if (parent != null && typeof(SetOnuBridgingModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuBridgingModeRequest)parent).LearnLimit = value; return;
                }


                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        #endregion

        #region Request Fields

        /// <summary>
        /// Same two-class pattern as the learn limit descriptor, applied to AgeLimit; values pass
        /// through as raw ushort units with no conversion.
        /// </summary>
        private class AgeLimitResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "AgeLimit"; }
            }

            public override string LongName
            {
                get { return "Age Limit"; }
            }

            public override string Description
            {
                get { return "Age limit, units of (TK3721: 8.75ms, TK3723: 10ms)"; }
            }

            public override UInt16 GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetOnuBridgingModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuBridgingModeResponse)parent).AgeLimit;
                }

                if (parent != null && typeof(SetOnuBridgingModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuBridgingModeRequest)parent).AgeLimit;
                }


                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetOnuBridgingModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuBridgingModeResponse)parent).AgeLimit = value; return;
                }

                if (parent != null && typeof(SetOnuBridgingModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuBridgingModeRequest)parent).AgeLimit = value; return;
                }


                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        #endregion

        #region Request Fields

        /// <summary>
        /// Same two-class pattern, applied to FwMode; values are stored as given, including numbers
        /// without a named OnuForwardMode member.
        /// </summary>
        private class FwModeResponseFieldDescriptor : FieldDescriptor<OnuForwardMode>
        {
            public override string ShortName
            {
                get { return "FwMode"; }
            }

            public override string LongName
            {
                get { return "Fw Mode"; }
            }

            public override string Description
            {
                get { return "Forwarding mode"; }
            }

            public override OnuForwardMode GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetOnuBridgingModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuBridgingModeResponse)parent).FwMode;
                }

                if (parent != null && typeof(SetOnuBridgingModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuBridgingModeRequest)parent).FwMode;
                }


                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, OnuForwardMode value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetOnuBridgingModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuBridgingModeResponse)parent).FwMode = value; return;
                }

                if (parent != null && typeof(SetOnuBridgingModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuBridgingModeRequest)parent).FwMode = value; return;
                }


                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        #endregion

        #region Request Fields

        /// <summary>
        /// Same two-class pattern, applied to MinLearnLimit; nothing here compares it with
        /// LearnLimit, so any pair of ushort values is accepted.
        /// </summary>
        private class MinLearnLimitResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "MinLearnLimit"; }
            }

            public override string LongName
            {
                get { return "Min Learn Limit"; }
            }

            public override string Description
            {
                get { return "Minimum guaranteed learning entries per port"; }
            }

            public override UInt16 GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetOnuBridgingModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuBridgingModeResponse)parent).MinLearnLimit;
                }

                if (parent != null && typeof(SetOnuBridgingModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuBridgingModeRequest)parent).MinLearnLimit;
                }


                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetOnuBridgingModeResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuBridgingModeResponse)parent).MinLearnLimit = value; return;
                }

                if (parent != null && typeof(SetOnuBridgingModeRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuBridgingModeRequest)parent).MinLearnLimit = value; return;
                }


                // Reached for every parent other than the two handled above, including a
                // SetOnuBridgingModeResponse, which has no MinLearnLimit.
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        #endregion

        #endregion
    }
    #endregion
}
