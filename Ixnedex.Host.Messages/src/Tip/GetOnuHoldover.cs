/*
 * Defines the ONU holdover "get" message. The request identifies an EPON port, and the response
 * returns that port with a 16-bit holdover interval and a one-byte flags value.
 * GetOnuHoldoverResponseBase holds the response fields and their wire layout, while
 * GetOnuHoldoverResponse adds the message ID, cloning and conversion to a set request. The
 * request's fields and layout come from GetOnuHoldoverRequestBase, and its Send/TrySend overloads
 * go through OltCommunication and check that the reply names the same port.
 * GetOnuHoldoverDescriptor registers the pair under ID 550, offers converters to the matching set
 * messages, and lists field descriptors that read and write each field generically.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request for one port's holdover settings; what it carries on the wire comes from
    /// GetOnuHoldoverRequestBase, and this class adds sending, equality, cloning and conversion.
    /// </summary>
    public class GetOnuHoldoverRequest :
        GetOnuHoldoverRequestBase,
        IMessageRequest,
        ICloneable,
        IEquatable<GetOnuHoldoverRequest>
    {
        public GetOnuHoldoverRequest()
        {
        }

        public GetOnuHoldoverRequest(
            PortLabel eponPort
        )
            :this()
        {
            EponPort = eponPort;
        }

        /// <summary>
        /// Must match the ID in GetOnuHoldoverResponse and the 550 passed by
        /// GetOnuHoldoverDescriptor.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                return 550;
            }
        }

        /// <summary>
        /// Typed wrapper over the send result; Request and Response downcast the base properties to
        /// this message's types.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                :base(result)
            {
                // On success the reply's EponPort must equal the request's; otherwise the
                // constructor throws IDFieldMismatchException, so TrySend can throw in this one
                // case instead of returning a failure.
                if (IsSuccess)
                {
                    if (!Request.EponPort.Equals(Response.EponPort))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! EponPort value was {0}, is now {1}", Request.EponPort, Response.EponPort));
                    }
                }
            }

            new public GetOnuHoldoverRequest Request
            {
                get
                {
                    return (GetOnuHoldoverRequest)base.Request;
                }
            }

            new public GetOnuHoldoverResponse Response
            {
                get
                {
                    return (GetOnuHoldoverResponse)base.Response;
                }
            }

        }

        /// <summary>
        /// Returns failures inside the result instead of throwing them; a new empty response object
        /// is created for every send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetOnuHoldoverResponse()));
        }

        /// <summary>
        /// Wraps TrySend and calls ThrowErrorExceptions, turning a failure reported in the result
        /// into an exception.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Timeout as a TimeSpan; the int overloads below take milliseconds.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOnuHoldoverResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOnuHoldoverResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Rejects null, then delegates to the base comparison.
        /// </summary>
        public bool Equals(GetOnuHoldoverRequest other)
        {
            if (other == null)
            {
                return false;
            }

            return base.Equals(other);
        }

        /// <summary>
        /// Pack, Unpack and GetByteLength add nothing to the base, so the request's layout and size
        /// are entirely GetOnuHoldoverRequestBase's.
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
            var length = base.GetByteLength();
            return length;
        }

        /// <summary>
        /// EponPort is copied through PortLabel.Clone; everything else in the clone starts from the
        /// parameterless constructor.
        /// </summary>
        public GetOnuHoldoverRequest Clone()
        {
            GetOnuHoldoverRequest clone = new GetOnuHoldoverRequest();
            clone.EponPort = EponPort.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Builds a set response for the same port, with only EponPort filled in; the descriptor's
        /// request converter calls this.
        /// </summary>
        public SetOnuHoldoverResponse ToSetResponse()
        {
            SetOnuHoldoverResponse target = new SetOnuHoldoverResponse();
            target.EponPort = EponPort.Clone();
            return target;
        }

    }

    /// <summary>
    /// Holds the get response's fields and layout; the field descriptors target this base type
    /// rather than the concrete response.
    /// </summary>
    public class GetOnuHoldoverResponseBase :
        PackableNotifyBase,
        IEquatable<GetOnuHoldoverResponseBase>
    {
        private PortLabel eponPort;
        /// <summary>
        /// Interval as a ushort, so 0 to 65535; defaults to 0.
        /// </summary>
        private ushort holdoverInterval;
        private HoldoverFlags holdoverFlags;

        public GetOnuHoldoverResponseBase()
        {
            eponPort = new PortLabel();
            holdoverInterval = 0;
            holdoverFlags = HoldoverFlags.None;
        }

        public GetOnuHoldoverResponseBase(
            PortLabel eponPort,
            ushort holdoverInterval,
            HoldoverFlags holdoverFlags
        )
            :this()
        {
            EponPort = eponPort;
            HoldoverInterval = holdoverInterval;
            HoldoverFlags = holdoverFlags;
        }

        public PortLabel EponPort
        {
            get
            {
                return this.eponPort;
            }
            set
            {
                // Assigning the current object returns early with no notification; null then
                // throws, since the stored port is never null after construction.
                if (value == this.EponPort)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.eponPort = value;
                OnPropertyChanged("EponPort");
            }

        }

        public ushort HoldoverInterval
        {
            get
            {
                return this.holdoverInterval;
            }
            set
            {
                if (value == this.HoldoverInterval)
                {
                    return;
                }

                this.holdoverInterval = value;
                OnPropertyChanged("HoldoverInterval");
            }

        }

        public HoldoverFlags HoldoverFlags
        {
            get
            {
                return this.holdoverFlags;
            }
            set
            {
                if (value == this.HoldoverFlags)
                {
                    return;
                }

                this.holdoverFlags = value;
                OnPropertyChanged("HoldoverFlags");
            }

        }

        /// <summary>
        /// All three fields must match; EponPort is compared with PortLabel.Equals and the other
        /// two by value.
        /// </summary>
        public bool Equals(GetOnuHoldoverResponseBase other)
        {
            if (other == null)
            {
                return false;
            }

            if (this.EponPort.Equals(other.EponPort) &&
                this.HoldoverInterval.Equals(other.HoldoverInterval) &&
                this.HoldoverFlags.Equals(other.HoldoverFlags))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Wire layout: EponPort, then HoldoverInterval as 2 bytes in BinaryWriter's little-endian
        /// order, then HoldoverFlags cast to one byte, for 8 + 2 + 1 = 11 bytes, as GetByteLength
        /// counts.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            EponPort.Pack(writer);

            writer.Write(HoldoverInterval);

            writer.Write((byte)HoldoverFlags);

        }

        /// <summary>
        /// Fields are read in Pack's order; each failure becomes a MessageUnpackException naming
        /// the field, and fields read before the failure keep their new values.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                EponPort.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("EponPort");
            }

            try
            {
                HoldoverInterval = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("HoldoverInterval");
            }

            try
            {
                // Casting from a byte accepts any value from 0 to 255, including values that match
                // no named HoldoverFlags member; nothing here validates it.
                HoldoverFlags = (HoldoverFlags)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("HoldoverFlags");
            }


        }

        /// <summary>
        /// Fixed 11 bytes: 8 for EponPort, 2 for the ushort, 1 for the flags byte.
        /// </summary>
        public virtual int GetByteLength()
        {

            int length = 0;

            length += 8;

            length += 2;

            ++length;

            return length;
        }
    }

    /// <summary>
    /// Adds the message ID, cloning and conversion to a set request on top of the base's fields and
    /// layout.
    /// </summary>
    public class GetOnuHoldoverResponse :
        GetOnuHoldoverResponseBase,
        IMessageResponse,
        ICloneable,
        IEquatable<GetOnuHoldoverResponse>
    {
        public GetOnuHoldoverResponse()
        {
        }

        ushort IMessagePart.MessageID
        {
            get
            {
                return 550;
            }
        }

        public bool Equals(GetOnuHoldoverResponse other)
        {
            if (other == null)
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
            var length = base.GetByteLength();
            return length;
        }

        /// <summary>
        /// EponPort is cloned; interval and flags are value types and are copied directly.
        /// </summary>
        public GetOnuHoldoverResponse Clone()
        {
            GetOnuHoldoverResponse clone = new GetOnuHoldoverResponse();
            clone.EponPort = EponPort.Clone();
            clone.HoldoverInterval = HoldoverInterval;
            clone.HoldoverFlags = HoldoverFlags;
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Copies all three values into a new SetOnuHoldoverRequest, so values just read can be
        /// sent back as a set; the descriptor's response converter calls this.
        /// </summary>
        public SetOnuHoldoverRequest ToSetRequest()
        {
            SetOnuHoldoverRequest target = new SetOnuHoldoverRequest();
            target.EponPort = EponPort.Clone();
            target.HoldoverInterval = HoldoverInterval;
            target.HoldoverFlags = HoldoverFlags;
            return target;
        }

    }


    /// <summary>
    /// Registers the get pair with ID 550, its names and the ProtectionSwitching category.
    /// </summary>
    class GetOnuHoldoverDescriptor :
        MessageDescriptor
    {
        public GetOnuHoldoverDescriptor()
            :base(typeof(GetOnuHoldoverRequest), typeof(GetOnuHoldoverResponse), 550, "GetOnuHoldover", "Get ONU Holdover", "ONU Holdover Configuration", Categories.ProtectionSwitching)
        {
        }


        /// <summary>
        /// Each read of this property builds a new array; its single converter turns a get request
        /// into a set response with ID 551 through GetOnuHoldoverRequest.ToSetResponse.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetOnuHoldoverRequest, SetOnuHoldoverResponse>("Set ONU Holdover Response", 551, ToSetResponse),

                };
            }
        }

        /// <summary>
        /// Mirror of the request converter: a get response becomes a set request carrying all three
        /// values.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetOnuHoldoverResponse, SetOnuHoldoverRequest>("Set ONU Holdover Request", 551, ToSetRequest),

                };
            }
        }


        private static SetOnuHoldoverResponse ToSetResponse(GetOnuHoldoverRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetOnuHoldoverRequest ToSetRequest(GetOnuHoldoverResponse source)
        {
            return source.ToSetRequest();
        }



        /// <summary>
        /// The full list is the port ID field plus the two response fields; GetIDFields and
        /// GetRequestFields list only EponPort, the same field that SendResult compares.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]{
                new GetOnuHoldover_IDField_EponPortFieldDescriptor(),
                new GetOnuHoldover_Response_HoldoverIntervalFieldDescriptor(),
                new GetOnuHoldover_Response_HoldoverFlagsFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]{
                new GetOnuHoldover_IDField_EponPortFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]{
                new GetOnuHoldover_IDField_EponPortFieldDescriptor(),
            };
        }

        /// <summary>
        /// Matches the full list, since the only request field, EponPort, also appears in the
        /// response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]{
                new GetOnuHoldover_IDField_EponPortFieldDescriptor(),
                new GetOnuHoldover_Response_HoldoverIntervalFieldDescriptor(),
                new GetOnuHoldover_Response_HoldoverFlagsFieldDescriptor(),
            };
        }


    }

    /// <summary>
    /// A single descriptor for the port, with get and set overloads for both the request base and
    /// the response base, so the same field can be read or written on either side.
    /// </summary>
    class GetOnuHoldover_IDField_EponPortFieldDescriptor :
        FieldDescriptor<PortLabel, GetOnuHoldoverRequestBase, GetOnuHoldoverResponseBase>
    {
        public GetOnuHoldover_IDField_EponPortFieldDescriptor()
            : base("EponPort", "EPON Port", "Target ONU EPON port")
        {
        }

        public override PortLabel GetValue(GetOnuHoldoverRequestBase parent)
        {
            return parent.EponPort;
        }

        public override void SetValue(GetOnuHoldoverRequestBase parent, PortLabel value)
        {
            parent.EponPort = value;
        }

        public override PortLabel GetValue(GetOnuHoldoverResponseBase parent)
        {
            return parent.EponPort;
        }

        public override void SetValue(GetOnuHoldoverResponseBase parent, PortLabel value)
        {
            parent.EponPort = value;
        }

    }

    /// <summary>
    /// Response-side descriptor for the interval; it writes through the property setter, so change
    /// notifications still fire.
    /// </summary>
    class GetOnuHoldover_Response_HoldoverIntervalFieldDescriptor :
        FieldDescriptor<ushort, GetOnuHoldoverResponseBase>
    {
        public GetOnuHoldover_Response_HoldoverIntervalFieldDescriptor()
            : base("HoldoverInterval", "Holdover Interval", "Holdover interval in 1ms units")
        {
        }

        public override ushort GetValue(GetOnuHoldoverResponseBase parent)
        {
            return parent.HoldoverInterval;
        }

        public override void SetValue(GetOnuHoldoverResponseBase parent, ushort value)
        {
            parent.HoldoverInterval = value;
        }

    }

    /// <summary>
    /// Response-side descriptor for the flags; like the interval descriptor, it writes through the
    /// setter.
    /// </summary>
    class GetOnuHoldover_Response_HoldoverFlagsFieldDescriptor :
        FieldDescriptor<HoldoverFlags, GetOnuHoldoverResponseBase>
    {
        public GetOnuHoldover_Response_HoldoverFlagsFieldDescriptor()
            : base("HoldoverFlags", "Holdover Flags", "Holdover Mode")
        {
        }

        public override HoldoverFlags GetValue(GetOnuHoldoverResponseBase parent)
        {
            return parent.HoldoverFlags;
        }

        public override void SetValue(GetOnuHoldoverResponseBase parent, HoldoverFlags value)
        {
            parent.HoldoverFlags = value;
        }

    }

}
