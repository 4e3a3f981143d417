/*
 * Defines the message pair that reads and writes an OLT's default OAM rate settings, plus the
 * request half of a loopback-timeout read. Each request and response writes its fields in a fixed
 * byte order in Pack, reads them back in the same order in Unpack, and reports the matching byte
 * count from GetByteLength. Each message type returns an ID (0 for the rate read, 1 for the rate
 * write, 2 for the loopback read), and the descriptors return the same value. A request's Send
 * passes itself and a new response object of the paired type to OltCommunication.Send, then wraps
 * what comes back in a typed SendResult. The descriptors supply names, a category, field accessors
 * that work on both the Get response and the Set request, and converters that turn a Get message
 * into its Set counterpart, or back, by copying the three byte fields.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip {
/// <summary>
/// Request with no payload. It packs to zero bytes, so only its message ID tells the receiver which
/// operation is wanted.
/// </summary>
public sealed class GetDefaultOamRateRequest : PackableBase, IMessageRequest, IMessagePart, IEquatable<GetDefaultOamRateRequest>, ICloneable {
        public GetDefaultOamRateRequest()
        {
        }
        /// <summary>
        /// Explicit interface implementation, so the ID can only be read through IMessagePart. The
        /// value 0 equals GetDefaultOamRateDescriptor.MessageID and the ID returned by
        /// GetDefaultOamRateResponse.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// Send this request and return a SendResult.
        /// </summary>
        /// <param name="olt"></param>
        /// <returns></returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // Each call creates a new GetDefaultOamRateResponse and passes it along with this
            // request. The response type paired with this request is therefore fixed here rather
            // than chosen by the caller.
            return new SendResult(olt.Send(this, new GetDefaultOamRateResponse()));
        }
    
        /// <summary>
        /// Send this request and return a SendResult.
        /// </summary>
        /// <param name="olt"></param>
        /// <returns></returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout)
        {
            // Same as the parameterless overload, except that the caller's TimeSpan is passed
            // through to OltCommunication.Send.
            return new SendResult(olt.Send(this, new GetDefaultOamRateResponse(), timeout));
        }
    
        /// <summary>
        /// Send this request and return a SendResult.
        /// </summary>
        /// <param name="olt"></param>
        /// <returns></returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            // Millisecond variant. timeoutMs is passed through unchanged, with no check here.
            return new SendResult(olt.Send(this, new GetDefaultOamRateResponse(), timeoutMs));
        }

        /// <summary>
        /// There are no fields to compare, so any two non-null instances are equal. A null argument
        /// returns false.
        /// </summary>
        public bool Equals(GetDefaultOamRateRequest other)
        {
    		if (other == null) { return false; }
            return true;
        }

        /// <summary>
        /// Writes nothing. Unpack also reads nothing and GetByteLength reports zero, so all three
        /// agree.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer) 
        {
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
        }

        /// <summary>
        /// Returns 0 because Pack writes no bytes.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            return length;
        }

        /// <summary>
        /// With no state to copy, a new empty instance is already a full copy.
        /// </summary>
        public GetDefaultOamRateRequest Clone()
        {
            GetDefaultOamRateRequest result = new GetDefaultOamRateRequest();
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Produces the empty Set response. GetDefaultOamRateDescriptor's request converter calls
        /// this method.
        /// </summary>
        public SetDefaultOamRateResponse ToSetResponse()
        {
            SetDefaultOamRateResponse result = new SetDefaultOamRateResponse();
            return result;
        }

        /// <summary>
        /// Typed view over the raw send result. The constructor passes the result to the base class
        /// and adds no state of its own.
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                if (IsSuccess)
                {
                }
            }
            /// <summary>
            /// Hides the base Request with a cast to this request type. The cast throws
            /// InvalidCastException if the base holds another type, and yields null if the base
            /// holds null.
            /// </summary>
            public new GetDefaultOamRateRequest Request
            {
                get { return (GetDefaultOamRateRequest)base.Request; }
            }
            /// <summary>
            /// The same kind of cast for the response. A null base response stays null.
            /// </summary>
            public new GetDefaultOamRateResponse Response
            {
                get { return (GetDefaultOamRateResponse)base.Response; }
            }
        }
    }
}
namespace Ixnedex.Host.Messages.Tip {
/// <summary>
/// Reply to GetDefaultOamRateRequest. It carries three single-byte values: MinRate, MaxRate and
/// OamTimeout, each in the range 0 to 255.
/// </summary>
public sealed class GetDefaultOamRateResponse : PackableBase, IMessageResponse, IMessagePart, IEquatable<GetDefaultOamRateResponse>, ICloneable {
        /// <summary>
        /// The constructor sets these fields to 0. After that they change only through the
        /// properties or through Unpack.
        /// </summary>
        private byte minRate;
        private byte maxRate;
        private byte oamTimeout;

        public GetDefaultOamRateResponse()
        {
            minRate = 0;
            maxRate = 0;
            oamTimeout = 0;
        }

        /// <summary>
        /// The setters store the value as given. Nothing checks that MinRate and MaxRate are
        /// ordered relative to each other or nonzero.
        /// </summary>
        public byte MinRate
        {
            get
            {
                return minRate;
            }
            set
            {
                minRate = value;
            }
        }

        public byte MaxRate
        {
            get
            {
                return maxRate;
            }
            set
            {
                maxRate = value;
            }
        }

        public byte OamTimeout
        {
            get
            {
                return oamTimeout;
            }
            set
            {
                oamTimeout = value;
            }
        }

        /// <summary>
        /// Returns 0, the same ID as GetDefaultOamRateRequest, so request and reply share one
        /// message number.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Compares MinRate, MaxRate and OamTimeout in that order. It returns false at the first
        /// difference, or when other is null.
        /// </summary>
        public bool Equals(GetDefaultOamRateResponse other)
        {
    		if (other == null) { return false; }
            if (!this.MinRate.Equals(other.MinRate)) { return false; }
            if (!this.MaxRate.Equals(other.MaxRate)) { return false; }
            if (!this.OamTimeout.Equals(other.OamTimeout)) { return false; }
            return true;
        }

        /// <summary>
        /// The wire layout is three bytes in this order: MinRate, MaxRate, OamTimeout. For example,
        /// MinRate 5, MaxRate 10 and OamTimeout 3 are written as 05 0A 03. Unpack reads in the same
        /// order, so reordering only one of the two methods would swap values between fields.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer) 
        {
            writer.Write(this.MinRate);
            writer.Write(this.MaxRate);
            writer.Write(this.OamTimeout);
        }

        /// <summary>
        /// Reads exactly three bytes in Pack's order. If the stream ends early,
        /// BinaryReader.ReadByte throws EndOfStreamException, and any fields already read keep
        /// their new values.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            this.MinRate = reader.ReadByte();
            this.MaxRate = reader.ReadByte();
            this.OamTimeout = reader.ReadByte();
        }

        /// <summary>
        /// Counts one byte per field written by Pack, giving 3. Keep this method in step with Pack
        /// whenever a field is added or removed.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            length++;
            length++;
            length++;
            return length;
        }

        /// <summary>
        /// Copies each byte field into a new instance. The fields are value types, so the copy and
        /// the source are independent.
        /// </summary>
        public GetDefaultOamRateResponse Clone()
        {
            GetDefaultOamRateResponse result = new GetDefaultOamRateResponse();
            result.MinRate = this.MinRate;
            result.MaxRate = this.MaxRate;
            result.OamTimeout = this.OamTimeout;
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Builds a Set request holding the same three values, so settings read from the OLT can be
        /// written back unchanged. GetDefaultOamRateDescriptor's response converter calls this
        /// method.
        /// </summary>
        public SetDefaultOamRateRequest ToSetRequest()
        {
            SetDefaultOamRateRequest result = new SetDefaultOamRateRequest();
            result.MinRate = this.MinRate;
            result.MaxRate = this.MaxRate;
            result.OamTimeout = this.OamTimeout;
            return result;
        }
    }
}
namespace Ixnedex.Host.Messages.Tip {
    /// <summary>
    /// Metadata for message ID 0. It gives the message framework the request and response types,
    /// display names, category, converters and per-field accessors.
    /// </summary>
    sealed class GetDefaultOamRateDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof(GetDefaultOamRateRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(GetDefaultOamRateResponse); }
        }

        public override ushort MessageID
        {
            get { return 0; }
        }

        public override string ShortName
        {
            get { return "GetDefaultOamRate"; }
        }

        public override string LongName
        {
            get { return "Get Default OAM Rate"; }
        }

        public override string Description
        {
            get { return "Sets OLT default OAM rates for ONUs"; }
        }

        public override ICategory Category
        {
            get { return Categories.NetworkParams; }
        }

        /// <summary>
        /// Offers one conversion, from the Get request to the empty Set response. The 1 passed here
        /// equals the Set message's ID.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get {
                return new IMessageConverter[] { new MessageConverter<GetDefaultOamRateRequest, SetDefaultOamRateResponse>("To Set Default OAM Rate Response", 1, ToSetResponse)};
            }
        }

        /// <summary>
        /// Offers one conversion, from the Get response to a Set request that carries the copied
        /// values. Again, 1 is the Set message's ID.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get {
                return new IMessageConverter[] { new MessageConverter<GetDefaultOamRateResponse, SetDefaultOamRateRequest>("To Set Default OAM Rate Request", 1, ToSetRequest)};
            }
        }
        /// <summary>
        /// Static adapter with the shape the converter's delegate expects. It forwards to the
        /// instance method on source.
        /// </summary>
        private static SetDefaultOamRateResponse ToSetResponse(GetDefaultOamRateRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetDefaultOamRateRequest ToSetRequest(GetDefaultOamRateResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Each call builds a new array holding new descriptor instances, listed in the same order
        /// in which Pack writes the fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { new MinRateResponseFieldDescriptor(), new MaxRateResponseFieldDescriptor(), new OamTimeoutResponseFieldDescriptor()};
        }

        /// <summary>
        /// The same three fields, listed as response fields because the Get request carries none.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { new MinRateResponseFieldDescriptor(), new MaxRateResponseFieldDescriptor(), new OamTimeoutResponseFieldDescriptor()};
        }

        /// <summary>
        /// Reads and writes MinRate on either a GetDefaultOamRateResponse or a
        /// SetDefaultOamRateRequest, since both carry this byte.
        /// </summary>
        private class MinRateResponseFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "MinRate"; }
            }

            public override string LongName
            {
                get { return "Min Rate"; }
            }

            public override string Description
            {
                get { return "Number of seconds between OAM heartbeats"; }
            }

            /// <summary>
            /// Rejects null first, then tests the parent's runtime type against the two supported
            /// message classes in turn. Any other type raises ArgumentException.
            /// </summary>
            public override byte GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetDefaultOamRateResponse)
                {
                    return ((GetDefaultOamRateResponse)parent).MinRate;
                }
                if (parent is SetDefaultOamRateRequest)
                {
                    return ((SetDefaultOamRateRequest)parent).MinRate;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Uses the same type checks as GetValue. The early returns stop a successful
            /// assignment from falling through to the exception.
            /// </summary>
            public override void SetValue(object parent, byte value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetDefaultOamRateResponse)
                {
                    ((GetDefaultOamRateResponse)parent).MinRate = value;
                    return;
                }
                if (parent is SetDefaultOamRateRequest)
                {
                    ((SetDefaultOamRateRequest)parent).MinRate = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Follows the same pattern as the MinRate accessor, applied to MaxRate.
        /// </summary>
        private class MaxRateResponseFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "MaxRate"; }
            }

            public override string LongName
            {
                get { return "Max Rate"; }
            }

            public override string Description
            {
                get { return "Maximum number of OAM frames per second"; }
            }

            /// <summary>
            /// A null parent raises ArgumentNullException, and an unsupported parent type raises
            /// ArgumentException.
            /// </summary>
            public override byte GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetDefaultOamRateResponse)
                {
                    return ((GetDefaultOamRateResponse)parent).MaxRate;
                }
                if (parent is SetDefaultOamRateRequest)
                {
                    return ((SetDefaultOamRateRequest)parent).MaxRate;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes MaxRate on whichever of the two supported types parent is. Any other type
            /// throws before anything is changed.
            /// </summary>
            public override void SetValue(object parent, byte value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetDefaultOamRateResponse)
                {
                    ((GetDefaultOamRateResponse)parent).MaxRate = value;
                    return;
                }
                if (parent is SetDefaultOamRateRequest)
                {
                    ((SetDefaultOamRateRequest)parent).MaxRate = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Follows the same pattern again, applied to OamTimeout.
        /// </summary>
        private class OamTimeoutResponseFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "OamTimeout"; }
            }

            public override string LongName
            {
                get { return "Oam Timeout"; }
            }

            public override string Description
            {
                get { return "When sending OAM to the ONU, how long to wait for the ONU to respond in seconds"; }
            }

            public override byte GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetDefaultOamRateResponse)
                {
                    return ((GetDefaultOamRateResponse)parent).OamTimeout;
                }
                if (parent is SetDefaultOamRateRequest)
                {
                    return ((SetDefaultOamRateRequest)parent).OamTimeout;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// The same checks as GetValue, with the value stored through the OamTimeout property
            /// of the matching type.
            /// </summary>
            public override void SetValue(object parent, byte value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetDefaultOamRateResponse)
                {
                    ((GetDefaultOamRateResponse)parent).OamTimeout = value;
                    return;
                }
                if (parent is SetDefaultOamRateRequest)
                {
                    ((SetDefaultOamRateRequest)parent).OamTimeout = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
namespace Ixnedex.Host.Messages.Tip {
/// <summary>
/// Write counterpart of GetDefaultOamRateResponse. It has the same three byte fields and the same
/// wire layout, under message ID 1.
/// </summary>
public sealed class SetDefaultOamRateRequest : PackableBase, IMessageRequest, IMessagePart, IEquatable<SetDefaultOamRateRequest>, ICloneable {
        private byte minRate;
        private byte maxRate;
        private byte oamTimeout;

        public SetDefaultOamRateRequest()
        {
            minRate = 0;
            maxRate = 0;
            oamTimeout = 0;
        }

        /// <summary>
        /// Chains to the parameterless constructor, which zeroes the fields, and then assigns each
        /// argument through its property.
        /// </summary>
        public SetDefaultOamRateRequest( byte minRate, byte maxRate, byte oamTimeout ) 
            : this()
        {
            this.MinRate = minRate;
            this.MaxRate = maxRate;
            this.OamTimeout = oamTimeout;
        }

        public byte MinRate
        {
            get
            {
                return minRate;
            }
            set
            {
                minRate = value;
            }
        }

        public byte MaxRate
        {
            get
            {
                return maxRate;
            }
            set
            {
                maxRate = value;
            }
        }

        public byte OamTimeout
        {
            get
            {
                return oamTimeout;
            }
            set
            {
                oamTimeout = value;
            }
        }

        /// <summary>
        /// Returns 1, which equals SetDefaultOamRateDescriptor.MessageID and the ID returned by
        /// SetDefaultOamRateResponse.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Send this request and return a SendResult.
        /// </summary>
        /// <param name="olt"></param>
        /// <returns></returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // Pairs this request with a new, empty SetDefaultOamRateResponse.
            return new SendResult(olt.Send(this, new SetDefaultOamRateResponse()));
        }
    
        /// <summary>
        /// Send this request and return a SendResult.
        /// </summary>
        /// <param name="olt"></param>
        /// <returns></returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetDefaultOamRateResponse(), timeout));
        }
    
        /// <summary>
        /// Send this request and return a SendResult.
        /// </summary>
        /// <param name="olt"></param>
        /// <returns></returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetDefaultOamRateResponse(), timeoutMs));
        }

        /// <summary>
        /// Compares the fields one by one, in the same order as GetDefaultOamRateResponse.Equals,
        /// and returns false on null.
        /// </summary>
        public bool Equals(SetDefaultOamRateRequest other)
        {
    		if (other == null) { return false; }
            if (!this.MinRate.Equals(other.MinRate)) { return false; }
            if (!this.MaxRate.Equals(other.MaxRate)) { return false; }
            if (!this.OamTimeout.Equals(other.OamTimeout)) { return false; }
            return true;
        }

        /// <summary>
        /// Uses the same three-byte order as GetDefaultOamRateResponse.Pack. For example, new
        /// SetDefaultOamRateRequest(1, 20, 5) writes 01 14 05, and GetDefaultOamRateResponse.Unpack
        /// reads those bytes back as the same three values.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer) 
        {
            writer.Write(this.MinRate);
            writer.Write(this.MaxRate);
            writer.Write(this.OamTimeout);
        }

        /// <summary>
        /// Reads the three bytes in Pack's order. A short stream throws EndOfStreamException
        /// partway through.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            this.MinRate = reader.ReadByte();
            this.MaxRate = reader.ReadByte();
            this.OamTimeout = reader.ReadByte();
        }

        /// <summary>
        /// Returns 3, one byte for each field that Pack writes.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            length++;
            length++;
            length++;
            return length;
        }

        /// <summary>
        /// Copies all three byte fields into a new, independent instance.
        /// </summary>
        public SetDefaultOamRateRequest Clone()
        {
            SetDefaultOamRateRequest result = new SetDefaultOamRateRequest();
            result.MinRate = this.MinRate;
            result.MaxRate = this.MaxRate;
            result.OamTimeout = this.OamTimeout;
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Copies the three values into a Get response, the reverse of
        /// GetDefaultOamRateResponse.ToSetRequest. Converting a response to a request and back
        /// again yields an object that Equals the original.
        /// </summary>
        public GetDefaultOamRateResponse ToGetResponse()
        {
            GetDefaultOamRateResponse result = new GetDefaultOamRateResponse();
            result.MinRate = this.MinRate;
            result.MaxRate = this.MaxRate;
            result.OamTimeout = this.OamTimeout;
            return result;
        }

        /// <summary>
        /// Typed view of the send result, like the one on the Get request, but bound to the Set
        /// request and response types.
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                if (IsSuccess)
                {
                }
            }
            /// <summary>
            /// The cast throws InvalidCastException if the base Request is some other type.
            /// </summary>
            public new SetDefaultOamRateRequest Request
            {
                get { return (SetDefaultOamRateRequest)base.Request; }
            }
            public new SetDefaultOamRateResponse Response
            {
                get { return (SetDefaultOamRateResponse)base.Response; }
            }
        }
    }
}
namespace Ixnedex.Host.Messages.Tip {
/// <summary>
/// Acknowledgement for the Set request. It has no payload and takes zero bytes on the wire.
/// </summary>
public sealed class SetDefaultOamRateResponse : PackableBase, IMessageResponse, IMessagePart, IEquatable<SetDefaultOamRateResponse>, ICloneable {

        public SetDefaultOamRateResponse()
        {
        }

        /// <summary>
        /// Returns 1, matching SetDefaultOamRateRequest and its descriptor.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Any non-null instance is equal, because there are no fields to compare.
        /// </summary>
        public bool Equals(SetDefaultOamRateResponse other)
        {
    		if (other == null) { return false; }
            return true;
        }

        public override void Pack(System.IO.BinaryWriter writer) 
        {
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
        }

        public int GetByteLength()
        {
            int length = 0;
            return length;
        }

        public SetDefaultOamRateResponse Clone()
        {
            SetDefaultOamRateResponse result = new SetDefaultOamRateResponse();
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Returns an empty Get request, which can be sent to read back the values just written.
        /// </summary>
        public GetDefaultOamRateRequest ToGetRequest()
        {
            GetDefaultOamRateRequest result = new GetDefaultOamRateRequest();
            return result;
        }
    }
}
namespace Ixnedex.Host.Messages.Tip {
    /// <summary>
    /// Metadata for message ID 1. It mirrors GetDefaultOamRateDescriptor with the request and
    /// response roles swapped, because on this side the request carries the data.
    /// </summary>
    sealed class SetDefaultOamRateDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof(SetDefaultOamRateRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(SetDefaultOamRateResponse); }
        }

        public override ushort MessageID
        {
            get { return 1; }
        }

        public override string ShortName
        {
            get { return "SetDefaultOamRate"; }
        }

        public override string LongName
        {
            get { return "Set Default OAM Rate"; }
        }

        public override string Description
        {
            get { return "Sets OLT default OAM rates for ONUs"; }
        }

        public override ICategory Category
        {
            get { return Categories.NetworkParams; }
        }

        /// <summary>
        /// Converts a Set request into a Get response by copying its fields. The 0 passed here
        /// equals the Get message's ID.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get {
                return new IMessageConverter[] { new MessageConverter<SetDefaultOamRateRequest, GetDefaultOamRateResponse>("To Get Default OAM Rate Response", 0, ToGetResponse)};
            }
        }

        /// <summary>
        /// Converts the empty Set response into an empty Get request, again tagged with the Get
        /// message's ID 0.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get {
                return new IMessageConverter[] { new MessageConverter<SetDefaultOamRateResponse, GetDefaultOamRateRequest>("To Get Default OAM Rate Request", 0, ToGetRequest)};
            }
        }
        private static GetDefaultOamRateResponse ToGetResponse(SetDefaultOamRateRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetDefaultOamRateRequest ToGetRequest(SetDefaultOamRateResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// Each call allocates new descriptor instances, listed in Pack's field order.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { new MinRateResponseFieldDescriptor(), new MaxRateResponseFieldDescriptor(), new OamTimeoutResponseFieldDescriptor()};
        }

        /// <summary>
        /// The fields are listed as request fields here, because on the Set side the request
        /// carries the values.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new MinRateResponseFieldDescriptor(), new MaxRateResponseFieldDescriptor(), new OamTimeoutResponseFieldDescriptor()};
        }

        /// <summary>
        /// This descriptor's own private copy of the MinRate accessor. It accepts the same two
        /// parent types as the copy nested in GetDefaultOamRateDescriptor and behaves the same way.
        /// </summary>
        private class MinRateResponseFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "MinRate"; }
            }

            public override string LongName
            {
                get { return "Min Rate"; }
            }

            public override string Description
            {
                get { return "Number of seconds between OAM heartbeats"; }
            }

            /// <summary>
            /// A null parent raises ArgumentNullException. A parent that is neither supported
            /// message type raises ArgumentException.
            /// </summary>
            public override byte GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetDefaultOamRateResponse)
                {
                    return ((GetDefaultOamRateResponse)parent).MinRate;
                }
                if (parent is SetDefaultOamRateRequest)
                {
                    return ((SetDefaultOamRateRequest)parent).MinRate;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, byte value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetDefaultOamRateResponse)
                {
                    ((GetDefaultOamRateResponse)parent).MinRate = value;
                    return;
                }
                if (parent is SetDefaultOamRateRequest)
                {
                    ((SetDefaultOamRateRequest)parent).MinRate = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Private MaxRate accessor for this descriptor. It follows the same type checks as the
        /// MinRate one.
        /// </summary>
        private class MaxRateResponseFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "MaxRate"; }
            }

            public override string LongName
            {
                get { return "Max Rate"; }
            }

            public override string Description
            {
                get { return "Maximum number of OAM frames per second"; }
            }

            public override byte GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetDefaultOamRateResponse)
                {
                    return ((GetDefaultOamRateResponse)parent).MaxRate;
                }
                if (parent is SetDefaultOamRateRequest)
                {
                    return ((SetDefaultOamRateRequest)parent).MaxRate;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Stores the value only when parent is one of the two supported types. Otherwise it
            /// throws without changing anything.
            /// </summary>
            public override void SetValue(object parent, byte value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetDefaultOamRateResponse)
                {
                    ((GetDefaultOamRateResponse)parent).MaxRate = value;
                    return;
                }
                if (parent is SetDefaultOamRateRequest)
                {
                    ((SetDefaultOamRateRequest)parent).MaxRate = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Private OamTimeout accessor for this descriptor, with the same null and type handling as
        /// the other two.
        /// </summary>
        private class OamTimeoutResponseFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "OamTimeout"; }
            }

            public override string LongName
            {
                get { return "Oam Timeout"; }
            }

            public override string Description
            {
                get { return "When sending OAM to the ONU, how long to wait for the ONU to respond in seconds"; }
            }

            public override byte GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetDefaultOamRateResponse)
                {
                    return ((GetDefaultOamRateResponse)parent).OamTimeout;
                }
                if (parent is SetDefaultOamRateRequest)
                {
                    return ((SetDefaultOamRateRequest)parent).OamTimeout;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// The early returns keep a successful write from reaching the ArgumentException at the
            /// end.
            /// </summary>
            public override void SetValue(object parent, byte value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetDefaultOamRateResponse)
                {
                    ((GetDefaultOamRateResponse)parent).OamTimeout = value;
                    return;
                }
                if (parent is SetDefaultOamRateRequest)
                {
                    ((SetDefaultOamRateRequest)parent).OamTimeout = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
namespace Ixnedex.Host.Messages.Tip {
/// <summary>
/// Another read request with no payload, under message ID 2. It is paired with
/// GetLoopbackTimeoutResponse.
/// </summary>
public sealed class GetLoopbackTimeoutRequest : PackableBase, IMessageRequest, IMessagePart, IEquatable<GetLoopbackTimeoutRequest>, ICloneable {
        public GetLoopbackTimeoutRequest()
        {
        }
        /// <summary>
        /// Returns 2, which identifies the loopback timeout read to IMessagePart consumers.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 2;
            }
        }
        /// <summary>
        /// Send this request and return a SendResult.
        /// </summary>
        /// <param name="olt"></param>
        /// <returns></returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // Pairs this request with a new GetLoopbackTimeoutResponse on each call.
            return new SendResult(olt.Send(this, new GetLoopbackTimeoutResponse()));
        }
    
        /// <summary>
        /// Send this request and return a SendResult.
        /// </summary>
        /// <param name="olt"></param>
        /// <returns></returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout)
        {
            // Passes the caller's TimeSpan timeout through to OltCommunication.Send.
            return new SendResult(olt.Send(this, new GetLoopbackTimeoutResponse(), timeout));
        }
    
        /// <summary>
        /// Send this request and return a SendResult.
        /// </summary>
        /// <param name="olt"></param>
        /// <returns></returns>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            // Passes timeoutMs through unchanged, with no check here.
            return new SendResult(olt.Send(this, new GetLoopbackTimeoutResponse(), timeoutMs));
        }

        /// <summary>
        /// No fields, so every non-null instance is equal, and null returns false.
        /// </summary>
        public bool Equals(GetLoopbackTimeoutRequest other)
        {
    		if (other == null) { return false; }
            return true;
        }

        /// <summary>
        /// Writes nothing, matching the zero returned by GetByteLength.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer) 
        {
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
        }

        /// <summary>
        /// Returns 0 because Pack writes no bytes.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            return length;
        }

        /// <summary>
        /// A new empty instance is a full copy of a stateless request.
        /// </summary>
        public GetLoopbackTimeoutRequest Clone()
        {
            GetLoopbackTimeoutRequest result = new GetLoopbackTimeoutRequest();
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Returns an empty SetLoopbackTimeoutResponse, since this request carries no values to
        /// copy.
        /// </summary>
        public SetLoopbackTimeoutResponse ToSetResponse()
        {
            SetLoopbackTimeoutResponse result = new SetLoopbackTimeoutResponse();
            return result;
        }

        /// <summary>
        /// Typed view of the send result for the loopback read. Request and Response cast the base
        /// values to the loopback types.
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                if (IsSuccess)
                {
                }
            }
            /// <summary>
            /// Throws InvalidCastException if the base Request holds another type, and yields null
            /// if it holds null.
            /// </summary>
            public new GetLoopbackTimeoutRequest Request
            {
                get { return (GetLoopbackTimeoutRequest)base.Request; }
            }
            public new GetLoopbackTimeoutResponse Response
            {
                get { return (GetLoopbackTimeoutResponse)base.Response; }
            }
        }
    }
}
