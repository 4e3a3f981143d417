/*
 * Defines the reply to message 254, which carries a legacy PPPoE parameter block, and the
 * descriptor that registers it. The response holds nine fixed-width values and writes and reads
 * them in one fixed order through Pack and Unpack, while GetByteLength reports the 20 bytes that
 * order takes. The descriptor ties the request and response types to ID 254 and offers converters
 * that turn a get message into the matching set message. It also lists one field descriptor per
 * value, and each field descriptor reads or writes its value on either a
 * GetPppoeParametersLegacyResponse or a SetPppoeParametersLegacyRequest, so one field list serves
 * both message types.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    #region Response
    /// <summary>
    /// Reply body for message 254, holding nine fixed-width values. The field order here, in Pack,
    /// in Unpack, in GetByteLength, in Equals, in Clone and in the descriptor lists must all agree.
    /// </summary>
    public sealed class GetPppoeParametersLegacyResponse : PackableBase, IMessageResponse, IMessagePart, IHasByteLength, ICloneable, IEquatable<GetPppoeParametersLegacyResponse>
    {
        #region member variables
        /// <summary>
        /// Stored as the enum but always sent as two bytes on the wire; the field descriptor
        /// describes 0 as all features disabled.
        /// </summary>
        private OltLegacyPppoeMode mode;
        private UInt16 maxLearnedMacs;
        private UInt16 minGuaranteedMacs;
        private UInt16 maxSessionsPerClient;
        private UInt16 timerInterval;
        private UInt16 respTimerTicks;
        /// <summary>
        /// The only four-byte value in the block; every other field is two bytes wide.
        /// </summary>
        private UInt32 sessionTimeout;
        private UInt16 pppoePlusTagType;
        /// <summary>
        /// Kept and carried like the other values, so it survives unpacking, cloning and conversion
        /// to a set request unchanged.
        /// </summary>
        private UInt16 reserved;
        #endregion
        #region ctors
        /// <summary>
        /// Sets every field explicitly: Mode becomes OltLegacyPppoeMode.None and each numeric value
        /// becomes 0, so a new instance still packs to a full 20-byte block.
        /// </summary>
        public GetPppoeParametersLegacyResponse()
        {
            mode = OltLegacyPppoeMode.None;
            maxLearnedMacs = 0;
            minGuaranteedMacs = 0;
            maxSessionsPerClient = 0;
            timerInterval = 0;
            respTimerTicks = 0;
            sessionTimeout = 0;
            pppoePlusTagType = 0;
            reserved = 0;
        }
        #endregion
        #region properties
        /// <summary>
        /// Plain pass-through properties with no range checks; any value of the declared type is
        /// accepted and later packed as it stands.
        /// </summary>
        public OltLegacyPppoeMode Mode { get { return mode; } set { mode = value; } }
        public UInt16 MaxLearnedMacs { get { return maxLearnedMacs; } set { maxLearnedMacs = value; } }
        public UInt16 MinGuaranteedMacs { get { return minGuaranteedMacs; } set { minGuaranteedMacs = value; } }
        public UInt16 MaxSessionsPerClient { get { return maxSessionsPerClient; } set { maxSessionsPerClient = value; } }
        public UInt16 TimerInterval { get { return timerInterval; } set { timerInterval = value; } }
        public UInt16 RespTimerTicks { get { return respTimerTicks; } set { respTimerTicks = value; } }
        public UInt32 SessionTimeout { get { return sessionTimeout; } set { sessionTimeout = value; } }
        public UInt16 PppoePlusTagType { get { return pppoePlusTagType; } set { pppoePlusTagType = value; } }
        public UInt16 Reserved { get { return reserved; } set { reserved = value; } }
        #endregion
        #region IMessagePart Members
        /// <summary>
        /// Explicit interface member, so the value is visible only through IMessagePart; it must
        /// equal the MessageID returned by GetPppoeParametersLegacyDescriptor or the response and
        /// its descriptor would not pair up.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 254; } }
        #endregion
        #region IEquatable<GetPppoeParametersLegacyResponse> Members
        /// <summary>
        /// Value equality over all nine properties, used by IEquatable callers; two freshly
        /// constructed instances compare equal.
        /// </summary>
        public bool Equals(GetPppoeParametersLegacyResponse other)
        {
            // Casting to object makes this a plain reference test, so a null argument returns
            // false instead of throwing when properties are read below.
            if ((object)other == null)
            {
                return false;
            }
            // The && chain stops at the first field that differs; every field must match, Reserved
            // included, for the result to be true.
            return
                Mode.Equals(other.Mode) &&
                MaxLearnedMacs.Equals(other.MaxLearnedMacs) &&
                MinGuaranteedMacs.Equals(other.MinGuaranteedMacs) &&
                MaxSessionsPerClient.Equals(other.MaxSessionsPerClient) &&
                TimerInterval.Equals(other.TimerInterval) &&
                RespTimerTicks.Equals(other.RespTimerTicks) &&
                SessionTimeout.Equals(other.SessionTimeout) &&
                PppoePlusTagType.Equals(other.PppoePlusTagType) &&
                Reserved.Equals(other.Reserved);
        }
        #endregion
        #region IPackable Members

        /// <summary>
        /// Writes the block with BinaryWriter's little-endian encoding in this layout: Mode at byte
        /// offsets 0-1, MaxLearnedMacs at 2-3, MinGuaranteedMacs at 4-5, MaxSessionsPerClient at
        /// 6-7, TimerInterval at 8-9, RespTimerTicks at 10-11, SessionTimeout at 12-15,
        /// PppoePlusTagType at 16-17 and Reserved at 18-19. That gives 20 bytes in all.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // The cast fixes Mode's wire width at two bytes whatever the enum's underlying type,
            // which keeps it in step with ReadUInt16 in Unpack.
            writer.Write((UInt16)mode);
            writer.Write((UInt16)maxLearnedMacs);
            writer.Write((UInt16)minGuaranteedMacs);
            writer.Write((UInt16)maxSessionsPerClient);
            writer.Write((UInt16)timerInterval);
            writer.Write((UInt16)respTimerTicks);
            // Writes SessionTimeout as a UInt32 so it takes four bytes; changing this width would
            // also require changing Unpack and GetByteLength.
            writer.Write((UInt32)sessionTimeout);
            writer.Write((UInt16)pppoePlusTagType);
            writer.Write((UInt16)reserved);
        }

        /// <summary>
        /// Reads the fields in exactly the order and widths Pack writes them. A stream with fewer
        /// than 20 bytes left makes BinaryReader throw EndOfStreamException partway through, and
        /// the fields read before that point keep their new values.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            // Any 16-bit number is cast to the enum without a check, so a value the enum does not
            // name is kept and packed back out unchanged.
            mode = (OltLegacyPppoeMode)reader.ReadUInt16();
            maxLearnedMacs = reader.ReadUInt16();
            minGuaranteedMacs = reader.ReadUInt16();
            maxSessionsPerClient = reader.ReadUInt16();
            timerInterval = reader.ReadUInt16();
            respTimerTicks = reader.ReadUInt16();
            // The one four-byte read; it sits between RespTimerTicks and PppoePlusTagType,
            // matching offsets 12-15 in Pack.
            sessionTimeout = reader.ReadUInt32();
            pppoePlusTagType = reader.ReadUInt16();
            reserved = reader.ReadUInt16();
        }

        /// <summary>
        /// Adds up the fixed widths in wire order: eight two-byte fields plus one four-byte field
        /// gives 8 × 2 + 4 = 20. The result never depends on the field values, and it must change
        /// together with Pack and Unpack.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;

            length += 2;
            length += 2;
            length += 2;
            length += 2;
            length += 2;
            length += 2;
            // SessionTimeout's four bytes, seventh in the sequence just as in Pack.
            length += 4;
            length += 2;
            length += 2;

            return length;
        }

        #endregion
        #region ICloneable<GetPppoeParametersLegacyResponse> Members

        /// <summary>
        /// Copies all nine values into a new instance; every field is a value type, so later
        /// changes to either object do not affect the other.
        /// </summary>
        public GetPppoeParametersLegacyResponse Clone()
        {
            GetPppoeParametersLegacyResponse newInstance = new GetPppoeParametersLegacyResponse();
            newInstance.Mode = Mode;
            newInstance.MaxLearnedMacs = MaxLearnedMacs;
            newInstance.MinGuaranteedMacs = MinGuaranteedMacs;
            newInstance.MaxSessionsPerClient = MaxSessionsPerClient;
            newInstance.TimerInterval = TimerInterval;
            newInstance.RespTimerTicks = RespTimerTicks;
            newInstance.SessionTimeout = SessionTimeout;
            newInstance.PppoePlusTagType = PppoePlusTagType;
            newInstance.Reserved = Reserved;
            return newInstance;
        }

        /// <summary>
        /// Explicit ICloneable implementation that returns the typed copy boxed as object.
        /// </summary>
        object System.ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        #region convenience methods
        /// <summary>
        /// Copies all nine values, Reserved included, into a new SetPppoeParametersLegacyRequest so
        /// that parameters read from a get reply can be sent back as a set. The descriptor's
        /// response converter calls this method.
        /// </summary>
        public SetPppoeParametersLegacyRequest ToSetRequest()
        {
            SetPppoeParametersLegacyRequest request = new SetPppoeParametersLegacyRequest();
            request.Mode = Mode;
            request.MaxLearnedMacs = MaxLearnedMacs;
            request.MinGuaranteedMacs = MinGuaranteedMacs;
            request.MaxSessionsPerClient = MaxSessionsPerClient;
            request.TimerInterval = TimerInterval;
            request.RespTimerTicks = RespTimerTicks;
            request.SessionTimeout = SessionTimeout;
            request.PppoePlusTagType = PppoePlusTagType;
            request.Reserved = Reserved;
            return request;
        }
        #endregion
    }
    #endregion
    #region Descriptor

    /// <summary>
    /// Registers message 254 with the framework: it names the request and response types, gives
    /// display names and a category, supplies converters to the set message, and lists the field
    /// descriptors used to read and edit the values.
    /// </summary>
    internal sealed class GetPppoeParametersLegacyDescriptor : MessageDescriptor
    {
        #region MessageDescriptor Overrides

        /// <summary>
        /// Request type that the framework pairs with message 254.
        /// </summary>
        public override Type RequestType
        {
            get
            {
                return typeof(GetPppoeParametersLegacyRequest);
            }
        }

        /// <summary>
        /// Response type decoded for message 254; this is the class above, whose own IMessagePart
        /// ID is also 254.
        /// </summary>
        public override Type ResponseType
        {
            get
            {
                return typeof(GetPppoeParametersLegacyResponse);
            }
        }

        public override ushort MessageID
        {
            get
            {
                // Must match the value GetPppoeParametersLegacyResponse reports through
                // IMessagePart.MessageID.
                return 254;
            }
        }

        /// <summary>
        /// Short identifier for the message; the long name and description follow.
        /// </summary>
        public override string ShortName
        {
            get { return "GetPppoeParametersLegacy"; }
        }

        public override string LongName
        {
            get { return "Get PPPoE Parameters (Legacy)"; }
        }

        public override string Description
        {
            get { return "OLT PPPoE Parameters"; }
        }

        public override ICategory Category
        {
            // Groups this message with the other PPPoE messages.
            get { return Categories.Pppoe; }
        }

        #endregion

        #region Message Converters

        /// <summary>
        /// Builds a new array on every read, holding one converter that maps a get request to a
        /// SetPppoeParametersLegacyResponse, tagged with
        /// SetPppoeParametersLegacyRequest.StaticMessageID and wired to the static ToSetResponse
        /// below.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetPppoeParametersLegacyRequest, SetPppoeParametersLegacyResponse>("To Set PPPoE Parameters (Legacy) Response", SetPppoeParametersLegacyRequest.StaticMessageID,
                        new MessagePartConverter<GetPppoeParametersLegacyRequest, SetPppoeParametersLegacyResponse>(ToSetResponse))
                 };
            }
        }

        /// <summary>
        /// Builds a new array on every read, holding one converter that turns a get response into a
        /// SetPppoeParametersLegacyRequest through the static ToSetRequest below, with all nine
        /// values copied.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetPppoeParametersLegacyResponse, SetPppoeParametersLegacyRequest>("To Set PPPoE Parameters (Legacy) Request", SetPppoeParametersLegacyRequest.StaticMessageID,
                        new MessagePartConverter<GetPppoeParametersLegacyResponse, SetPppoeParametersLegacyRequest>(ToSetRequest))
                 };
            }
        }

        /// <summary>
        /// Adapter with the single-argument shape MessagePartConverter expects; it hands the work
        /// to the request's own ToSetResponse.
        /// </summary>
        private static SetPppoeParametersLegacyResponse ToSetResponse(GetPppoeParametersLegacyRequest source)
        {
            return source.ToSetResponse();
        }

        /// <summary>
        /// Adapter for the response converter; it delegates to
        /// GetPppoeParametersLegacyResponse.ToSetRequest, which copies every field.
        /// </summary>
        private static SetPppoeParametersLegacyRequest ToSetRequest(GetPppoeParametersLegacyResponse source)
        {
            return source.ToSetRequest();
        }
        #endregion

        #region Field Descriptors

        /// <summary>
        /// Returns new instances of the nine field descriptors in wire order, the same list as
        /// GetResponseFields. Callers get a fresh array and fresh descriptors on each call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                {
                    new ModeResponseFieldDescriptor(),
                    new MaxLearnedMacsResponseFieldDescriptor(),
                    new MinGuaranteedMacsResponseFieldDescriptor(),
                    new MaxSessionsPerClientResponseFieldDescriptor(),
                    new TimerIntervalResponseFieldDescriptor(),
                    new RespTimerTicksResponseFieldDescriptor(),
                    new SessionTimeoutResponseFieldDescriptor(),
                    new PppoePlusTagTypeResponseFieldDescriptor(),
                    new ReservedResponseFieldDescriptor()
                };
        }

        /// <summary>
        /// Same nine descriptors in the same order as GetAllFields; because each one also accepts a
        /// SetPppoeParametersLegacyRequest, the list works for the matching set message as well.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                {
                    new ModeResponseFieldDescriptor(),
                    new MaxLearnedMacsResponseFieldDescriptor(),
                    new MinGuaranteedMacsResponseFieldDescriptor(),
                    new MaxSessionsPerClientResponseFieldDescriptor(),
                    new TimerIntervalResponseFieldDescriptor(),
                    new RespTimerTicksResponseFieldDescriptor(),
                    new SessionTimeoutResponseFieldDescriptor(),
                    new PppoePlusTagTypeResponseFieldDescriptor(),
                    new ReservedResponseFieldDescriptor()
                };
        }

        #region ModeResponseFieldDescriptor
        /// <summary>
        /// Reads and writes Mode. Like every descriptor below, it accepts either the get response
        /// or the set request as parent.
        /// </summary>
        private class ModeResponseFieldDescriptor : FieldDescriptor<OltLegacyPppoeMode>
        {
            public override string ShortName
            {
                get { return "Mode"; }
            }

            public override string LongName
            {
                get { return "Mode"; }
            }

            public override string Description
            {
                get { return "PPPoE mode bits (0 = all features disabled)"; }
            }

            /// <summary>
            /// Checks in a fixed order: a null parent throws ArgumentNullException, then the
            /// response type is tried, then the set request type, and any other object throws
            /// ArgumentException.
            /// </summary>
            public override OltLegacyPppoeMode GetValue(Object parent)
            {
                // Testing null first means a null parent gets ArgumentNullException rather than
                // falling through to the type checks and the generic ArgumentException.
                if (parent == null) { throw new ArgumentNullException("parent"); }
                // GetPppoeParametersLegacyResponse is sealed, so this test passes only for that
                // exact type.
                if (parent != null && typeof(GetPppoeParametersLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetPppoeParametersLegacyResponse)parent).Mode;
                }
                if (parent != null && typeof(SetPppoeParametersLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetPppoeParametersLegacyRequest)parent).Mode;
                }
                // Reached only when parent is neither of the two supported message types.
                throw new ArgumentException("parent was not of correct type for this field");

            }

            /// <summary>
            /// Writes through the public property of whichever supported type parent is and returns
            /// at once; only an unsupported type reaches the final throw.
            /// </summary>
            public override void SetValue(Object parent, OltLegacyPppoeMode value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetPppoeParametersLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetPppoeParametersLegacyResponse)parent).Mode = value;
                    return;
                }
                if (parent != null && typeof(SetPppoeParametersLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetPppoeParametersLegacyRequest)parent).Mode = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }
        #endregion

        #region MaxLearnedMacsResponseFieldDescriptor
        /// <summary>
        /// Reads and writes MaxLearnedMacs, the two-byte value at offsets 2-3.
        /// </summary>
        private class MaxLearnedMacsResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "MaxLearnedMacs"; }
            }

            public override string LongName
            {
                get { return "Max Learned Macs"; }
            }

            public override string Description
            {
                get { return "Maximum number of learned PPPoE client MAC addresses"; }
            }

            /// <summary>
            /// Same null check, then response, then set request, then error sequence as the Mode
            /// descriptor.
            /// </summary>
            public override UInt16 GetValue(Object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetPppoeParametersLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetPppoeParametersLegacyResponse)parent).MaxLearnedMacs;
                }
                if (parent != null && typeof(SetPppoeParametersLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetPppoeParametersLegacyRequest)parent).MaxLearnedMacs;
                }
                throw new ArgumentException("parent was not of correct type for this field");

            }

            /// <summary>
            /// Assigns the ushort unchanged; no upper or lower bound is checked here.
            /// </summary>
            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetPppoeParametersLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetPppoeParametersLegacyResponse)parent).MaxLearnedMacs = value;
                    return;
                }
                if (parent != null && typeof(SetPppoeParametersLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetPppoeParametersLegacyRequest)parent).MaxLearnedMacs = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }
        #endregion

        #region MinGuaranteedMacsResponseFieldDescriptor
        /// <summary>
        /// Reads and writes MinGuaranteedMacs, the two-byte value at offsets 4-5.
        /// </summary>
        private class MinGuaranteedMacsResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "MinGuaranteedMacs"; }
            }

            public override string LongName
            {
                get { return "Min Guaranteed Macs"; }
            }

            public override string Description
            {
                get { return "Minimum guaranteed number of PPPoE client MAC addresses"; }
            }

            /// <summary>
            /// Returns the value from either supported parent type; a null parent or any other type
            /// throws.
            /// </summary>
            public override UInt16 GetValue(Object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetPppoeParametersLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetPppoeParametersLegacyResponse)parent).MinGuaranteedMacs;
                }
                if (parent != null && typeof(SetPppoeParametersLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetPppoeParametersLegacyRequest)parent).MinGuaranteedMacs;
                }
                throw new ArgumentException("parent was not of correct type for this field");

            }

            /// <summary>
            /// Sets the value on the response or on the set request; the first matching type check
            /// wins and returns.
            /// </summary>
            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetPppoeParametersLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetPppoeParametersLegacyResponse)parent).MinGuaranteedMacs = value;
                    return;
                }
                if (parent != null && typeof(SetPppoeParametersLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetPppoeParametersLegacyRequest)parent).MinGuaranteedMacs = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }
        #endregion

        #region MaxSessionsPerClientResponseFieldDescriptor
        /// <summary>
        /// Reads and writes MaxSessionsPerClient, the two-byte value at offsets 6-7.
        /// </summary>
        private class MaxSessionsPerClientResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "MaxSessionsPerClient"; }
            }

            public override string LongName
            {
                get { return "Max Sessions Per Client"; }
            }

            public override string Description
            {
                get { return "Maximum number of PPPoE sessions per client"; }
            }

            /// <summary>
            /// Reads from either parent type, throwing ArgumentNullException for null and
            /// ArgumentException for any other type.
            /// </summary>
            public override UInt16 GetValue(Object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetPppoeParametersLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetPppoeParametersLegacyResponse)parent).MaxSessionsPerClient;
                }
                if (parent != null && typeof(SetPppoeParametersLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetPppoeParametersLegacyRequest)parent).MaxSessionsPerClient;
                }
                throw new ArgumentException("parent was not of correct type for this field");

            }

            /// <summary>
            /// Writes to either parent type; the value is stored as given.
            /// </summary>
            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetPppoeParametersLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetPppoeParametersLegacyResponse)parent).MaxSessionsPerClient = value;
                    return;
                }
                if (parent != null && typeof(SetPppoeParametersLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetPppoeParametersLegacyRequest)parent).MaxSessionsPerClient = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }
        #endregion

        #region TimerIntervalResponseFieldDescriptor
        /// <summary>
        /// Reads and writes TimerInterval, the two-byte value at offsets 8-9; its description gives
        /// no unit.
        /// </summary>
        private class TimerIntervalResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "TimerInterval"; }
            }

            public override string LongName
            {
                get { return "Timer Interval"; }
            }

            public override string Description
            {
                get { return "PPPoE timer interval"; }
            }

            /// <summary>
            /// Same lookup order as the other descriptors: null, then response, then set request.
            /// </summary>
            public override UInt16 GetValue(Object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetPppoeParametersLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetPppoeParametersLegacyResponse)parent).TimerInterval;
                }
                if (parent != null && typeof(SetPppoeParametersLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetPppoeParametersLegacyRequest)parent).TimerInterval;
                }
                throw new ArgumentException("parent was not of correct type for this field");

            }

            /// <summary>
            /// Stores the value on whichever supported message parent is.
            /// </summary>
            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetPppoeParametersLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetPppoeParametersLegacyResponse)parent).TimerInterval = value;
                    return;
                }
                if (parent != null && typeof(SetPppoeParametersLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetPppoeParametersLegacyRequest)parent).TimerInterval = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }
        #endregion

        #region RespTimerTicksResponseFieldDescriptor
        /// <summary>
        /// Reads and writes RespTimerTicks, the two-byte value at offsets 10-11; its description
        /// counts it in PPPoE timer intervals, the unit held by TimerInterval.
        /// </summary>
        private class RespTimerTicksResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "RespTimerTicks"; }
            }

            public override string LongName
            {
                get { return "Resp Timer Ticks"; }
            }

            public override string Description
            {
                get { return "PPPoE response timer ticks (in PPPoE timer intervals)"; }
            }

            /// <summary>
            /// Reads from the response or the set request; other types are rejected.
            /// </summary>
            public override UInt16 GetValue(Object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetPppoeParametersLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetPppoeParametersLegacyResponse)parent).RespTimerTicks;
                }
                if (parent != null && typeof(SetPppoeParametersLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetPppoeParametersLegacyRequest)parent).RespTimerTicks;
                }
                throw new ArgumentException("parent was not of correct type for this field");

            }

            /// <summary>
            /// Writes to the response or the set request and returns on the first match.
            /// </summary>
            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetPppoeParametersLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetPppoeParametersLegacyResponse)parent).RespTimerTicks = value;
                    return;
                }
                if (parent != null && typeof(SetPppoeParametersLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetPppoeParametersLegacyRequest)parent).RespTimerTicks = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }
        #endregion

        #region SessionTimeoutResponseFieldDescriptor
        /// <summary>
        /// Reads and writes SessionTimeout as a UInt32, matching the four-byte field at offsets
        /// 12-15; its description gives 0 as no timeout.
        /// </summary>
        private class SessionTimeoutResponseFieldDescriptor : FieldDescriptor<UInt32>
        {
            public override string ShortName
            {
                get { return "SessionTimeout"; }
            }

            public override string LongName
            {
                get { return "Session Timeout"; }
            }

            public override string Description
            {
                get { return "PPPoE session timeout (0 = no timeout)"; }
            }

            /// <summary>
            /// Returns the 32-bit value from either supported parent type.
            /// </summary>
            public override UInt32 GetValue(Object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetPppoeParametersLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetPppoeParametersLegacyResponse)parent).SessionTimeout;
                }
                if (parent != null && typeof(SetPppoeParametersLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetPppoeParametersLegacyRequest)parent).SessionTimeout;
                }
                throw new ArgumentException("parent was not of correct type for this field");

            }

            /// <summary>
            /// Takes a UInt32, so any value up to 4294967295 can be stored without narrowing.
            /// </summary>
            public override void SetValue(Object parent, UInt32 value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetPppoeParametersLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetPppoeParametersLegacyResponse)parent).SessionTimeout = value;
                    return;
                }
                if (parent != null && typeof(SetPppoeParametersLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetPppoeParametersLegacyRequest)parent).SessionTimeout = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }
        #endregion

        #region PppoePlusTagTypeResponseFieldDescriptor
        /// <summary>
        /// Reads and writes PppoePlusTagType, the two-byte value at offsets 16-17.
        /// </summary>
        private class PppoePlusTagTypeResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "PppoePlusTagType"; }
            }

            public override string LongName
            {
                get { return "Pppoe Plus Tag Type"; }
            }

            public override string Description
            {
                get { return "PPPoE+ TAG type"; }
            }

            /// <summary>
            /// Looks the value up on the response first and then on the set request.
            /// </summary>
            public override UInt16 GetValue(Object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetPppoeParametersLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetPppoeParametersLegacyResponse)parent).PppoePlusTagType;
                }
                if (parent != null && typeof(SetPppoeParametersLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetPppoeParametersLegacyRequest)parent).PppoePlusTagType;
                }
                throw new ArgumentException("parent was not of correct type for this field");

            }

            /// <summary>
            /// Writes the tag type as given; no particular tag values are enforced here.
            /// </summary>
            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetPppoeParametersLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetPppoeParametersLegacyResponse)parent).PppoePlusTagType = value;
                    return;
                }
                if (parent != null && typeof(SetPppoeParametersLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetPppoeParametersLegacyRequest)parent).PppoePlusTagType = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }
        #endregion

        #region ReservedResponseFieldDescriptor
        /// <summary>
        /// Reads and writes Reserved, the last two bytes of the block at offsets 18-19.
        /// </summary>
        private class ReservedResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "Reserved"; }
            }

            public override string LongName
            {
                get { return "Reserved"; }
            }

            public override string Description
            {
                get { return "Reserved -- do not use"; }
            }

            /// <summary>
            /// Exposes Reserved like any other field, so it can still be read from either message
            /// type.
            /// </summary>
            public override UInt16 GetValue(Object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetPppoeParametersLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetPppoeParametersLegacyResponse)parent).Reserved;
                }
                if (parent != null && typeof(SetPppoeParametersLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetPppoeParametersLegacyRequest)parent).Reserved;
                }
                throw new ArgumentException("parent was not of correct type for this field");

            }

            /// <summary>
            /// Still allows the value to be set on either message type; nothing in this method
            /// blocks writes despite the description.
            /// </summary>
            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetPppoeParametersLegacyResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetPppoeParametersLegacyResponse)parent).Reserved = value;
                    return;
                }
                if (parent != null && typeof(SetPppoeParametersLegacyRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetPppoeParametersLegacyRequest)parent).Reserved = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }
        #endregion

        #endregion
    }

    #endregion
}
