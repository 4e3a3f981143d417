/*
 * Defines the binary messages and descriptors for setting SLA weights, writing ONU MDIO registers
 * and setting link OAM rate control. Each set request inherits the layout of the matching get
 * response, and each set response inherits the layout of the matching get request, which holds
 * only the identifying fields. Pack writes fields in a fixed order, Unpack reads them back in that
 * same order, and GetByteLength adds up the same fixed sizes. A failed read becomes a
 * MessageUnpackException that names the field, so callers can see where decoding stopped. Each
 * SendResult checks that a successful reply echoes the request's ID fields, and each descriptor
 * registers converters that turn a set message into the matching get message.
 */
using System;
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    #region Request/Response Pairs and Descriptors
    /// <summary>
    /// Holds the ID fields for SLA weights, a logical link and a direction, and is the base of
    /// SetSlaWeightsResponse, so the reply to a set carries only which link and direction were
    /// written.
    /// </summary>
    public class GetSlaWeightsRequestBase : PackableNotifyBase, IEquatable<GetSlaWeightsRequestBase>
    {
        /// <summary>
        /// Never null after construction: the default constructor creates an empty LogLink and the
        /// Target setter rejects null, so Pack, Unpack and Equals use it without checks.
        /// </summary>
        private LogLink target;
        private Direction dir;

        /// <summary>
        /// Fields are assigned directly here, so construction raises no PropertyChanged; these
        /// defaults are what Unpack later overwrites.
        /// </summary>
        public GetSlaWeightsRequestBase()
        {
            this.target = new LogLink();
            this.dir = Direction.Upstream;
        }
        /// <summary>
        /// Chains to this() so target is non-null before the setter runs, because the setter
        /// compares the new value against the current Target.
        /// </summary>
        public GetSlaWeightsRequestBase(LogLink target, Direction dir)
            : this()
        {
            this.Target = target;
            this.Dir = dir;
        }

        public LogLink Target
        {
            get
            {
                return target;
            }
            set
            {
                // Assigning the same instance returns without raising PropertyChanged. An equal
                // but distinct LogLink still replaces the reference and raises the event. Because
                // target is never null, a null value fails this check and reaches the throw.
                if (object.ReferenceEquals(value, this.Target))
                {
                    return;
                }
                if (null == value)
                {
                    throw new System.ArgumentNullException();
                }
                target = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Target"));
            }
        }
        public Direction Dir
        {
            get
            {
                return dir;
            }
            set
            {
                // Enum == compares the underlying values, so assigning the current direction
                // raises no event.
                if (value == this.Dir)
                {
                    return;
                }
                dir = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Dir"));
            }
        }

        public bool Equals(GetSlaWeightsRequestBase other)
        {
            if (null == other) { return false; }
            // Value equality: two requests holding distinct but equal LogLink instances compare
            // equal through LogLink.Equals.
            return Target.Equals(other.Target) && Dir.Equals(other.Dir);
        }

        /// <summary>
        /// Wire order is Target then Dir. Unpack reads in the same order, so any change here must
        /// be mirrored there and in GetByteLength.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            this.Target.Pack(writer);
            // Dir goes out as a single byte, so only Direction values 0 to 255 survive a round
            // trip.
            writer.Write((byte)this.Dir);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                // Unpacks into the existing LogLink instance rather than assigning a new one, so
                // the Target reference stays the same and no Target PropertyChanged is raised.
                this.Target.Unpack(reader);
            }
            catch (MessageUnpackException unpack)
            {
                // Puts "Target" in front of the nested failure path so the caller can tell which
                // part failed. Only MessageUnpackException is caught here; any other exception
                // from LogLink passes through unchanged.
                throw new MessageUnpackException("Target", unpack.FailurePath);
            }
            try
            {
                // The byte is cast to Direction without a range check, so an unknown value is
                // stored as is. Setting it through the property raises PropertyChanged when it
                // differs from the current value.
                this.Dir = (Direction)reader.ReadByte();
            }
            catch (System.Exception)
            {
                // Any failure, such as the stream ending, is replaced by an exception that names
                // "Dir"; the original exception is not attached.
                throw new MessageUnpackException("Dir");
            }
        }

        /// <summary>
        /// Fixed size: 10 bytes for the LogLink plus 1 for Dir gives 11, which matches what Pack
        /// writes. It is virtual so subclasses can add their own fields on top.
        /// </summary>
        public virtual int GetByteLength()
        {
            int result = 0;
            result += 10; // size of LogLink
            result += 1; // size of byte
            return result;
        }

    }

    /// <summary>
    /// Reply to SetSlaWeights, message ID 101. It inherits only Target and Dir, so it confirms
    /// which link and direction were set but not the weights themselves.
    /// </summary>
    public class SetSlaWeightsResponse : GetSlaWeightsRequestBase, IMessageResponse, IEquatable<SetSlaWeightsResponse>
    {
        public SetSlaWeightsResponse()
            : base()
        {
        }

        /// <summary>
        /// Explicit interface member, visible only through IMessagePart. It must equal the 101
        /// passed to SetSlaWeightsDescriptor.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 101; } }

        public bool Equals(SetSlaWeightsResponse other)
        {
            if (null == other) { return false; }
            // The cast selects the base overload, which compares Target and Dir; this class adds
            // no fields of its own.
            return base.Equals((GetSlaWeightsRequestBase)other);
        }

        /// <summary>
        /// Pack, Unpack and GetByteLength only delegate, so the wire layout is exactly the
        /// inherited 11 bytes.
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
            int result = base.GetByteLength();
            return result;
        }

        #region ICloneable Members

        /// <summary>
        /// Deep copy: Target is cloned so the copy and the original do not share one mutable
        /// LogLink, while Dir is a value type and is copied directly.
        /// </summary>
        public SetSlaWeightsResponse Clone()
        {
            SetSlaWeightsResponse cloned = new SetSlaWeightsResponse();
            cloned.Target = this.Target.Clone();
            cloned.Dir = this.Dir;
            return cloned;
        }

        /// <summary>
        /// Serves ICloneable by returning the typed clone as object.
        /// </summary>
        object System.ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        #region Supplement ID Field Converters

        /// <summary>
        /// Turns this reply into a read request for the same link and direction, so a caller can
        /// read back the weights just written. SetSlaWeightsDescriptor registers it as a response
        /// converter.
        /// </summary>
        public GetSlaWeightsRequest ToGetRequest()
        {
            GetSlaWeightsRequest result = new GetSlaWeightsRequest();
	        result.Target = this.Target.Clone();
	        result.Dir = this.Dir;
            return result;
        }

        #endregion
    }

    /// <summary>
    /// Registers SetSlaWeights with the message framework: its request and response types, ID 101,
    /// its names, the SlaControl category, and conversions to the Get SLA Weights messages.
    /// </summary>
    class SetSlaWeightsDescriptor : MessageDescriptor
    {
        public SetSlaWeightsDescriptor()
            : base(typeof(SetSlaWeightsRequest), typeof(SetSlaWeightsResponse), 101, "SetSlaWeights", "Set SLA Weights", "Manage SLA weights", Categories.SlaControl)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Builds a new array on each read. The converter targets message ID 100 and maps a
                // set request, which already holds every weight value, onto the equivalent get
                // response.
                return new IMessageConverter[] { 
                    new MessageConverter<SetSlaWeightsRequest, GetSlaWeightsResponse>("Get SLA Weights Response",
                        100, ToGetResponse)
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Maps the set reply onto a get request with ID 100 for the same link and
                // direction.
                return new IMessageConverter[] { 
                    new MessageConverter<SetSlaWeightsResponse, GetSlaWeightsRequest>("Get SLA Weights Request",
                        100, ToGetRequest)
                };
            }
        }

        #region Supplement Converter Support

        /// <summary>
        /// These static adapters give the converter delegates a method group; each one only
        /// forwards to the message's own conversion method.
        /// </summary>
        private static GetSlaWeightsResponse ToGetResponse(SetSlaWeightsRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetSlaWeightsRequest ToGetRequest(SetSlaWeightsResponse source)
        {
            return source.ToGetRequest();
        }
        #endregion

        /// <summary>
        /// Reuses the GetSlaWeights field descriptors because the set request has the same fields
        /// as the get response: two ID fields followed by three token fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[]
            {
                new GetSlaWeights_IDField_TargetFieldDescriptor(),
                new GetSlaWeights_IDField_DirFieldDescriptor(),
                new GetSlaWeights_Response_DbaTokensFieldDescriptor(),
                new GetSlaWeights_Response_MinTokensFieldDescriptor(),
                new GetSlaWeights_Response_MaxTokensFieldDescriptor(),
            };
            return fields;
        }

        /// <summary>
        /// Target and Dir are the fields that identify which link and direction a message refers
        /// to.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[]
            {
                new GetSlaWeights_IDField_TargetFieldDescriptor(),
                new GetSlaWeights_IDField_DirFieldDescriptor()
            };
            return fields;
        }

        /// <summary>
        /// Same five fields as GetAllFields, because the request carries both the ID fields and the
        /// token values.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[]
            {
                new GetSlaWeights_IDField_TargetFieldDescriptor(),
                new GetSlaWeights_IDField_DirFieldDescriptor(),
                new GetSlaWeights_Response_DbaTokensFieldDescriptor(),
                new GetSlaWeights_Response_MinTokensFieldDescriptor(),
                new GetSlaWeights_Response_MaxTokensFieldDescriptor()
            };
            return fields;
        }

        /// <summary>
        /// Only the two ID fields, matching the inherited layout of SetSlaWeightsResponse.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[]
            {
                new GetSlaWeights_IDField_TargetFieldDescriptor(),
                new GetSlaWeights_IDField_DirFieldDescriptor()
            };
            return fields;
        }
    }

    /// <summary>
    /// Writes an ONU MDIO register, message ID 99. It inherits Port, Reg, Mask and Val from
    /// GetOnuMdioResponseBase, so its layout matches a get response, while its reply holds only
    /// Port and Reg.
    /// </summary>
    public class SetOnuMdioRequest : GetOnuMdioResponseBase, IMessageRequest, IEquatable<SetOnuMdioRequest>
    {
        public SetOnuMdioRequest()
            : base()
        {
        }

        /// <summary>
        /// Assigns through the inherited properties after the default constructor has set up the
        /// base fields, so any checks in those setters apply.
        /// </summary>
        public SetOnuMdioRequest(PortLabel port, ushort reg, ushort mask, ushort val)
            : this()
        {
            this.Port = port;
            this.Reg = reg;
            this.Mask = mask;
            this.Val = val;
        }

        ushort IMessagePart.MessageID { get { return 99; } }

        /// <summary>
        /// Sends with the connection's default timeout and passes an empty SetOnuMdioResponse for
        /// the reply to be read into. It does not throw on a failed result, but the SendResult
        /// constructor can still throw on an ID mismatch.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetOnuMdioResponse()));
        }

        /// <summary>
        /// Same as TrySend, then ThrowErrorExceptions raises an exception for a failed result. A
        /// successful result is returned unchanged.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Same as TrySend(olt), but waits at most the given TimeSpan.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetOnuMdioResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Timeout in milliseconds, for example 500 for half a second; otherwise the same as the
        /// other overloads.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetOnuMdioResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Typed wrapper around the framework result that also checks that the reply refers to the
        /// same port and register as the request.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The checks run only on success, because a failed exchange may carry no usable
                // response.
                if (this.IsSuccess)
                {
                    if (false == this.Request.Port.Equals(this.Response.Port))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}", this.Request.Port, this.Response.Port));
                    }
                    // Example: a request with Reg 16 and a reply with Reg 17 throws "Reg value was
                    // 16, is now 17". Port is compared first, so a reply wrong in both fields
                    // reports Port. Mask and Val are not compared because the reply does not carry
                    // them.
                    if (false == this.Request.Reg.Equals(this.Response.Reg))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Reg value was {0}, is now {1}", this.Request.Reg, this.Response.Reg));
                    }
                }
            }

            /// <summary>
            /// Hides the base property to return the typed request. The cast holds for results
            /// built by this class's TrySend methods, which always send a SetOnuMdioRequest.
            /// </summary>
            public new SetOnuMdioRequest Request
            {
                get { return (SetOnuMdioRequest)base.Request; }
            }

            /// <summary>
            /// Typed view of the reply; TrySend always supplies a SetOnuMdioResponse as the
            /// receiver.
            /// </summary>
            public new SetOnuMdioResponse Response
            {
                get { return (SetOnuMdioResponse)base.Response; }
            }
        }

        public bool Equals(SetOnuMdioRequest other)
        {
            if (null == other) { return false; }
            // Delegates to the base comparison because this class adds no fields.
            return base.Equals((GetOnuMdioResponseBase)other);
        }

        /// <summary>
        /// Pack, Unpack and GetByteLength only delegate, so the wire layout is entirely the
        /// inherited one.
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
            int result = base.GetByteLength();
            return result;
        }

        #region ICloneable Members

        /// <summary>
        /// Deep copy: Port is cloned and the three ushort values are copied.
        /// </summary>
        public SetOnuMdioRequest Clone()
        {
            SetOnuMdioRequest cloned = new SetOnuMdioRequest();
            cloned.Port = this.Port.Clone();
            cloned.Reg = this.Reg;
            cloned.Mask = this.Mask;
            cloned.Val = this.Val;
            return cloned;
        }

        object System.ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        #region Supplement ID Field Converters

        /// <summary>
        /// Builds the get response that would report these same values. SetOnuMdioDescriptor uses
        /// it for its converter to message ID 98.
        /// </summary>
        public GetOnuMdioResponse ToGetResponse()
        {
            GetOnuMdioResponse result = new GetOnuMdioResponse();
	        result.Port = this.Port.Clone();
	        result.Reg = this.Reg;
	        result.Mask = this.Mask;
	        result.Val = this.Val;
            return result;
        }

        #endregion
    }

    /// <summary>
    /// Reply to SetOnuMdio, also message ID 99. It carries only Port and Reg, inherited from
    /// GetOnuMdioRequestBase, and SendResult compares these two fields with the request.
    /// </summary>
    public class SetOnuMdioResponse : GetOnuMdioRequestBase, IMessageResponse, IEquatable<SetOnuMdioResponse>
    {
        public SetOnuMdioResponse()
            : base()
        {
        }

        ushort IMessagePart.MessageID { get { return 99; } }

        public bool Equals(SetOnuMdioResponse other)
        {
            if (null == other) { return false; }
            return base.Equals((GetOnuMdioRequestBase)other);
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
            int result = base.GetByteLength();
            return result;
        }

        #region ICloneable Members

        /// <summary>
        /// Copies just Port, cloned, and Reg, the only fields this reply carries.
        /// </summary>
        public SetOnuMdioResponse Clone()
        {
            SetOnuMdioResponse cloned = new SetOnuMdioResponse();
            cloned.Port = this.Port.Clone();
            cloned.Reg = this.Reg;
            return cloned;
        }

        object System.ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        #region Supplement ID Field Converters

        /// <summary>
        /// Builds a read request for the same port and register so the value just written can be
        /// read back.
        /// </summary>
        public GetOnuMdioRequest ToGetRequest()
        {
            GetOnuMdioRequest result = new GetOnuMdioRequest();
	        result.Port = this.Port.Clone();
	        result.Reg = this.Reg;
            return result;
        }

        #endregion
    }

    /// <summary>
    /// Registers SetOnuMdio as ID 99 in the OnuLowLevel category, with conversions to the
    /// GetOnuMdio messages under ID 98.
    /// </summary>
    class SetOnuMdioDescriptor : MessageDescriptor
    {
        public SetOnuMdioDescriptor()
            : base(typeof(SetOnuMdioRequest), typeof(SetOnuMdioResponse), 99, "SetOnuMdio", "Set ONU MDIO", "ONU MDIO register read/write", Categories.OnuLowLevel)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Maps the set request, which holds Mask and Val, onto the get response with ID
                // 98.
                return new IMessageConverter[] { 
                    new MessageConverter<SetOnuMdioRequest, GetOnuMdioResponse>("Get ONU MDIO Response",
                        98, ToGetResponse)
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Maps the set reply onto a get request for the same port and register.
                return new IMessageConverter[] { 
                    new MessageConverter<SetOnuMdioResponse, GetOnuMdioRequest>("Get ONU MDIO Request",
                        98, ToGetRequest)
                };
            }
        }

        #region Supplement Converter Support

        private static GetOnuMdioResponse ToGetResponse(SetOnuMdioRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetOnuMdioRequest ToGetRequest(SetOnuMdioResponse source)
        {
            return source.ToGetRequest();
        }
        #endregion

        /// <summary>
        /// Follows the same pattern as the SLA descriptor: all fields and request fields are Port,
        /// Reg, Mask and Val, while the ID fields and response fields are Port and Reg.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[]
            {
                new GetOnuMdio_IDField_PortFieldDescriptor(),
                new GetOnuMdio_IDField_RegFieldDescriptor(),
                new GetOnuMdio_Response_MaskFieldDescriptor(),
                new GetOnuMdio_Response_ValFieldDescriptor(),
            };
            return fields;
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[]
            {
                new GetOnuMdio_IDField_PortFieldDescriptor(),
                new GetOnuMdio_IDField_RegFieldDescriptor()
            };
            return fields;
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[]
            {
                new GetOnuMdio_IDField_PortFieldDescriptor(),
                new GetOnuMdio_IDField_RegFieldDescriptor(),
                new GetOnuMdio_Response_MaskFieldDescriptor(),
                new GetOnuMdio_Response_ValFieldDescriptor()
            };
            return fields;
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[]
            {
                new GetOnuMdio_IDField_PortFieldDescriptor(),
                new GetOnuMdio_IDField_RegFieldDescriptor()
            };
            return fields;
        }
    }

    /// <summary>
    /// Shared layout of the link OAM rate get response and SetLinkOamRateControlRequest: a logical
    /// link followed by a max rate byte and a min rate byte.
    /// </summary>
    public class GetLinkOamRateControlResponseBase : PackableNotifyBase, IEquatable<GetLinkOamRateControlResponseBase>
    {
        /// <summary>
        /// Never null, because the constructor creates it and the Link setter rejects null.
        /// </summary>
        private LogLink link;
        private byte maxRate;
        private byte minRate;

        /// <summary>
        /// Both rates start at 0. The fields are assigned directly, so construction raises no
        /// PropertyChanged.
        /// </summary>
        public GetLinkOamRateControlResponseBase()
        {
            this.link = new LogLink();
            this.maxRate = 0;
            this.minRate = 0;
        }
        /// <summary>
        /// Any two byte values are accepted; no order is enforced between minRate and maxRate.
        /// </summary>
        public GetLinkOamRateControlResponseBase(LogLink link, byte maxRate, byte minRate)
            : this()
        {
            this.Link = link;
            this.MaxRate = maxRate;
            this.MinRate = minRate;
        }

        public LogLink Link
        {
            get
            {
                return link;
            }
            set
            {
                // Assigning the same instance raises no event; null reaches the
                // ArgumentNullException because link is never null.
                if (object.ReferenceEquals(value, this.Link))
                {
                    return;
                }
                if (null == value)
                {
                    throw new System.ArgumentNullException();
                }
                link = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Link"));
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
                if (value == this.MaxRate)
                {
                    return;
                }
                maxRate = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("MaxRate"));
            }
        }
        public byte MinRate
        {
            get
            {
                return minRate;
            }
            set
            {
                if (value == this.MinRate)
                {
                    return;
                }
                minRate = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("MinRate"));
            }
        }

        public bool Equals(GetLinkOamRateControlResponseBase other)
        {
            if (null == other) { return false; }
            // All three fields must match, with Link compared by value through LogLink.Equals.
            return Link.Equals(other.Link) && MaxRate.Equals(other.MaxRate) && MinRate.Equals(other.MinRate);
        }

        /// <summary>
        /// Wire order is Link, MaxRate, MinRate, 12 bytes in total, and Unpack reads in the same
        /// order. Swapping the two rate writes would silently swap the values at the other end.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            this.Link.Pack(writer);
            writer.Write(this.MaxRate);
            writer.Write(this.MinRate);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                // Unpacks into the existing LogLink, so no Link PropertyChanged is raised; the
                // nested failure path gets "Link" in front of it.
                this.Link.Unpack(reader);
            }
            catch (MessageUnpackException unpack)
            {
                throw new MessageUnpackException("Link", unpack.FailurePath);
            }
            try
            {
                // Each byte read has its own try block so the error names the field: a stream that
                // ends right after MaxRate fails with "MinRate".
                this.MaxRate = reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("MaxRate");
            }
            try
            {
                this.MinRate = reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("MinRate");
            }
        }

        /// <summary>
        /// 10 bytes for the link plus 1 each for the two rates gives 12.
        /// </summary>
        public virtual int GetByteLength()
        {
            int result = 0;
            result += 10; // size of LogLink
            result += 1; // size of byte
            result += 1; // size of byte
            return result;
        }

    }

    /// <summary>
    /// Sets the OAM rate limits of a logical link, message ID 154. Its layout is the same as the
    /// get response it inherits from.
    /// </summary>
    public class SetLinkOamRateControlRequest : GetLinkOamRateControlResponseBase, IMessageRequest, IEquatable<SetLinkOamRateControlRequest>
    {
        public SetLinkOamRateControlRequest()
            : base()
        {
        }

        public SetLinkOamRateControlRequest(LogLink link, byte maxRate, byte minRate)
            : this()
        {
            this.Link = link;
            this.MaxRate = maxRate;
            this.MinRate = minRate;
        }

        ushort IMessagePart.MessageID { get { return 154; } }

        public SendResult TrySend(OltCommunication olt)
        {
            // Sends with the default timeout and an empty reply to be read into; it does not throw
            // on error status, though SendResult can throw on a Link mismatch.
            return new SendResult(olt.Send(this, new SetLinkOamRateControlResponse()));
        }

        /// <summary>
        /// Adds ThrowErrorExceptions to TrySend, so a failed result becomes an exception.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Same as TrySend(olt), but waits at most the given TimeSpan.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetLinkOamRateControlResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Timeout in milliseconds; otherwise the same as the other overloads.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetLinkOamRateControlResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Link is the only ID field, and the reply does not echo the rates, so only Link is
        /// checked.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (this.IsSuccess)
                {
                    // A reply naming a different link throws from within the constructor, so
                    // TrySend also throws in this case; both values are formatted with
                    // LogLink.ToString.
                    if (false == this.Request.Link.Equals(this.Response.Link))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", this.Request.Link, this.Response.Link));
                    }
                }
            }

            /// <summary>
            /// The cast holds for results built by this class's TrySend methods.
            /// </summary>
            public new SetLinkOamRateControlRequest Request
            {
                get { return (SetLinkOamRateControlRequest)base.Request; }
            }

            public new SetLinkOamRateControlResponse Response
            {
                get { return (SetLinkOamRateControlResponse)base.Response; }
            }
        }

        public bool Equals(SetLinkOamRateControlRequest other)
        {
            if (null == other) { return false; }
            // Delegates to the base, which compares Link and both rates.
            return base.Equals((GetLinkOamRateControlResponseBase)other);
        }

        /// <summary>
        /// Pack, Unpack and GetByteLength only delegate, so the request uses the inherited 12-byte
        /// layout.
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
            int result = base.GetByteLength();
            return result;
        }

        #region ICloneable Members

        /// <summary>
        /// Deep copy: Link is cloned and the two rate bytes are copied.
        /// </summary>
        public SetLinkOamRateControlRequest Clone()
        {
            SetLinkOamRateControlRequest cloned = new SetLinkOamRateControlRequest();
            cloned.Link = this.Link.Clone();
            cloned.MaxRate = this.MaxRate;
            cloned.MinRate = this.MinRate;
            return cloned;
        }

        object System.ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        #region Supplement ID Field Converters

        /// <summary>
        /// Builds the get response that would report these same rates for this link.
        /// </summary>
        public GetLinkOamRateControlResponse ToGetResponse()
        {
            GetLinkOamRateControlResponse result = new GetLinkOamRateControlResponse();
	        result.Link = this.Link.Clone();
	        result.MaxRate = this.MaxRate;
	        result.MinRate = this.MinRate;
            return result;
        }

        #endregion
    }

    /// <summary>
    /// Layout holding only the link, 10 bytes on the wire; it is the base of
    /// SetLinkOamRateControlResponse.
    /// </summary>
    public class GetLinkOamRateControlRequestBase : PackableNotifyBase, IEquatable<GetLinkOamRateControlRequestBase>
    {
        /// <summary>
        /// Never null, because the constructor creates it and the setter rejects null.
        /// </summary>
        private LogLink link;

        public GetLinkOamRateControlRequestBase()
        {
            this.link = new LogLink();
        }
        public GetLinkOamRateControlRequestBase(LogLink link)
            : this()
        {
            this.Link = link;
        }

        public LogLink Link
        {
            get
            {
                return link;
            }
            set
            {
                // Assigning the same instance returns without raising an event.
                if (object.ReferenceEquals(value, this.Link))
                {
                    return;
                }
                if (null == value)
                {
                    throw new System.ArgumentNullException();
                }
                link = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Link"));
            }
        }

        public bool Equals(GetLinkOamRateControlRequestBase other)
        {
            if (null == other) { return false; }
            // Equal when the two LogLink values are equal.
            return Link.Equals(other.Link);
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            this.Link.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                // Unpacks into the existing instance; only MessageUnpackException is re-labelled
                // with "Link".
                this.Link.Unpack(reader);
            }
            catch (MessageUnpackException unpack)
            {
                throw new MessageUnpackException("Link", unpack.FailurePath);
            }
        }

        /// <summary>
        /// Only the LogLink, so 10 bytes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int result = 0;
            result += 10; // size of LogLink
            return result;
        }

    }

    /// <summary>
    /// Reply to SetLinkOamRateControl, also ID 154. It carries only Link, which SendResult compares
    /// with the request.
    /// </summary>
    public class SetLinkOamRateControlResponse : GetLinkOamRateControlRequestBase, IMessageResponse, IEquatable<SetLinkOamRateControlResponse>
    {
        public SetLinkOamRateControlResponse()
            : base()
        {
        }

        ushort IMessagePart.MessageID { get { return 154; } }

        public bool Equals(SetLinkOamRateControlResponse other)
        {
            if (null == other) { return false; }
            return base.Equals((GetLinkOamRateControlRequestBase)other);
        }

        /// <summary>
        /// Pack, Unpack and GetByteLength only delegate to the 10-byte base layout.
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
            int result = base.GetByteLength();
            return result;
        }

        #region ICloneable Members

        /// <summary>
        /// Clones Link, the only field this reply carries.
        /// </summary>
        public SetLinkOamRateControlResponse Clone()
        {
            SetLinkOamRateControlResponse cloned = new SetLinkOamRateControlResponse();
            cloned.Link = this.Link.Clone();
            return cloned;
        }

        object System.ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        #region Supplement ID Field Converters

        /// <summary>
        /// Builds a read request for the same link so the rates just set can be read back.
        /// </summary>
        public GetLinkOamRateControlRequest ToGetRequest()
        {
            GetLinkOamRateControlRequest result = new GetLinkOamRateControlRequest();
	        result.Link = this.Link.Clone();
            return result;
        }

        #endregion
    }
    #endregion
}
