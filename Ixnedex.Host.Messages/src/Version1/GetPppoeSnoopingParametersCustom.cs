/*
 * Registers GetPppoeSnoopingParameters with the message framework: its request and response types,
 * ID 254 and the PPPoE category, plus its converters and field descriptors. The request converter
 * turns a Get request into an empty Set response. The response converter turns a Get response into
 * a Set request that carries the same settings. Both converters are tagged 0x00FF and delegate to
 * the message classes' own methods. Eight field descriptors expose the response settings for
 * reading and writing. The same eight serve as the whole-message list and the response list,
 * because the request has no fields.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    #region Structures


    internal class GetPppoeSnoopingParametersDescriptor : MessageDescriptor
    {
        /// <summary>
        /// 254 is decimal for 0x00FE, the MessageID that both message classes return.
        /// </summary>
        public GetPppoeSnoopingParametersDescriptor()
            : base(typeof(GetPppoeSnoopingParametersRequest), typeof(GetPppoeSnoopingParametersResponse), 254, "GetPppoeSnoopingParameters", "Get PPPoE Snooping Parameters", "OLT PPPoE Parameters", Categories.Pppoe)
        {
        }

        /// <summary>
        /// Yields one converter, built anew on each enumeration, that turns this request into a Set
        /// response under ID 0x00FF through the static ToSetResponse below.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                yield return new MessageConverter<GetPppoeSnoopingParametersRequest, SetPppoeSnoopingParametersResponse>("Set PPPoE Snooping Parameters Response", 0x00FF, new MessagePartConverter<GetPppoeSnoopingParametersRequest, SetPppoeSnoopingParametersResponse>(ToSetResponse));
            }
        }

        /// <summary>
        /// Mirror of the request converter: a Get response becomes a Set request carrying the
        /// settings that were read.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                yield return new MessageConverter<GetPppoeSnoopingParametersResponse, SetPppoeSnoopingParametersRequest>("Set PPPoE Snooping Parameters Request", 0x00FF, new MessagePartConverter<GetPppoeSnoopingParametersResponse, SetPppoeSnoopingParametersRequest>(ToSetRequest));
            }
        }

        /// <summary>
        /// A static method so it can be passed to the MessagePartConverter constructor; the work is
        /// done by the request's own ToSetResponse.
        /// </summary>
        private static SetPppoeSnoopingParametersResponse ToSetResponse(GetPppoeSnoopingParametersRequest source)
        {
            return source.ToSetResponse();
        }

        /// <summary>
        /// Likewise forwards to the response's ToSetRequest, which copies all eight settings.
        /// </summary>
        private static SetPppoeSnoopingParametersRequest ToSetRequest(GetPppoeSnoopingParametersResponse source)
        {
            return source.ToSetRequest();
        }

        #region Fields

        /// <summary>
        /// Lists the same eight descriptors, in the same order, as GetResponseFields. The two
        /// methods must be kept in step when a setting is added, since the request has no fields of
        /// its own to list here.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return new GetPppoeSnoopingParameters_Response_ModeFieldDescriptor();
            yield return new GetPppoeSnoopingParameters_Response_MaxLearnedMacsFieldDescriptor();
            yield return new GetPppoeSnoopingParameters_Response_MinGuaranteedMacsFieldDescriptor();
            yield return new GetPppoeSnoopingParameters_Response_MaxSessionsPerClientFieldDescriptor();
            yield return new GetPppoeSnoopingParameters_Response_TimerIntervalFieldDescriptor();
            yield return new GetPppoeSnoopingParameters_Response_RespTimerTicksFieldDescriptor();
            yield return new GetPppoeSnoopingParameters_Response_SessionTimeoutFieldDescriptor();
            yield return new GetPppoeSnoopingParameters_Response_ReservedFieldDescriptor();
        }

        /// <summary>
        /// The order matches the copy order in Clone and ToSetRequest: Mode, then five 16-bit
        /// settings, then two 32-bit ones.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return new GetPppoeSnoopingParameters_Response_ModeFieldDescriptor();
            yield return new GetPppoeSnoopingParameters_Response_MaxLearnedMacsFieldDescriptor();
            yield return new GetPppoeSnoopingParameters_Response_MinGuaranteedMacsFieldDescriptor();
            yield return new GetPppoeSnoopingParameters_Response_MaxSessionsPerClientFieldDescriptor();
            yield return new GetPppoeSnoopingParameters_Response_TimerIntervalFieldDescriptor();
            yield return new GetPppoeSnoopingParameters_Response_RespTimerTicksFieldDescriptor();
            yield return new GetPppoeSnoopingParameters_Response_SessionTimeoutFieldDescriptor();
            yield return new GetPppoeSnoopingParameters_Response_ReservedFieldDescriptor();
        }

        #endregion

    }

    /// <summary>
    /// Response: Mode
    /// </summary>
    internal class GetPppoeSnoopingParameters_Response_ModeFieldDescriptor : FieldDescriptor<Structures.OltPppoeMode, GetPppoeSnoopingParametersResponseBase>
    {
        /// <summary>
        /// The parent type is the response base class, so this descriptor works on any response
        /// derived from it. Per its description, a Mode of 0 means every PPPoE feature is off.
        /// </summary>
        public GetPppoeSnoopingParameters_Response_ModeFieldDescriptor()
            : base("Mode", "Mode", "PPPoE mode bits (0 = all features disabled)")
        {
        }

        public override Structures.OltPppoeMode GetValue(GetPppoeSnoopingParametersResponseBase parent)
        {
            return parent.Mode;
        }

        public override void SetValue(GetPppoeSnoopingParametersResponseBase parent, Structures.OltPppoeMode value)
        {
            // Writes straight to the parent property; no range or consistency check happens in any
            // of these setters.
            parent.Mode = value;
        }

    }

    /// <summary>
    /// Response: MaxLearnedMacs
    /// </summary>
    internal class GetPppoeSnoopingParameters_Response_MaxLearnedMacsFieldDescriptor : FieldDescriptor<UInt16, GetPppoeSnoopingParametersResponseBase>
    {
        /// <summary>
        /// Held as a UInt16, so the limit can be at most 65535 learned MACs.
        /// </summary>
        public GetPppoeSnoopingParameters_Response_MaxLearnedMacsFieldDescriptor()
            : base("MaxLearnedMacs", "Max Learned Macs", "Maximum number of learned PPPoE client MAC addresses")
        {
        }

        public override UInt16 GetValue(GetPppoeSnoopingParametersResponseBase parent)
        {
            return parent.MaxLearnedMacs;
        }

        public override void SetValue(GetPppoeSnoopingParametersResponseBase parent, UInt16 value)
        {
            parent.MaxLearnedMacs = value;
        }

    }

    /// <summary>
    /// Response: MinGuaranteedMacs
    /// </summary>
    internal class GetPppoeSnoopingParameters_Response_MinGuaranteedMacsFieldDescriptor : FieldDescriptor<UInt16, GetPppoeSnoopingParametersResponseBase>
    {
        /// <summary>
        /// Same 16-bit range as MaxLearnedMacs, 0 to 65535.
        /// </summary>
        public GetPppoeSnoopingParameters_Response_MinGuaranteedMacsFieldDescriptor()
            : base("MinGuaranteedMacs", "Min Guaranteed Macs", "Minimum guaranteed number of PPPoE client MAC addresses")
        {
        }

        public override UInt16 GetValue(GetPppoeSnoopingParametersResponseBase parent)
        {
            return parent.MinGuaranteedMacs;
        }

        public override void SetValue(GetPppoeSnoopingParametersResponseBase parent, UInt16 value)
        {
            parent.MinGuaranteedMacs = value;
        }

    }

    /// <summary>
    /// Response: MaxSessionsPerClient
    /// </summary>
    internal class GetPppoeSnoopingParameters_Response_MaxSessionsPerClientFieldDescriptor : FieldDescriptor<UInt16, GetPppoeSnoopingParametersResponseBase>
    {
        /// <summary>
        /// A per-client session limit held in 16 bits.
        /// </summary>
        public GetPppoeSnoopingParameters_Response_MaxSessionsPerClientFieldDescriptor()
            : base("MaxSessionsPerClient", "Max Sessions Per Client", "Maximum number of PPPoE sessions per client")
        {
        }

        public override UInt16 GetValue(GetPppoeSnoopingParametersResponseBase parent)
        {
            return parent.MaxSessionsPerClient;
        }

        public override void SetValue(GetPppoeSnoopingParametersResponseBase parent, UInt16 value)
        {
            parent.MaxSessionsPerClient = value;
        }

    }

    /// <summary>
    /// Response: TimerInterval
    /// </summary>
    internal class GetPppoeSnoopingParameters_Response_TimerIntervalFieldDescriptor : FieldDescriptor<UInt16, GetPppoeSnoopingParametersResponseBase>
    {
        /// <summary>
        /// The base period in which RespTimerTicks is counted; its own unit is not fixed by this
        /// descriptor.
        /// </summary>
        public GetPppoeSnoopingParameters_Response_TimerIntervalFieldDescriptor()
            : base("TimerInterval", "Timer Interval", "PPPoE timer interval")
        {
        }

        public override UInt16 GetValue(GetPppoeSnoopingParametersResponseBase parent)
        {
            return parent.TimerInterval;
        }

        public override void SetValue(GetPppoeSnoopingParametersResponseBase parent, UInt16 value)
        {
            parent.TimerInterval = value;
        }

    }

    /// <summary>
    /// Response: RespTimerTicks
    /// </summary>
    internal class GetPppoeSnoopingParameters_Response_RespTimerTicksFieldDescriptor : FieldDescriptor<UInt16, GetPppoeSnoopingParametersResponseBase>
    {
        /// <summary>
        /// Counted in TimerInterval units, per its description. For example, with TimerInterval 10
        /// and RespTimerTicks 3, the response timer spans 3 intervals, which is 30 units of
        /// whatever TimerInterval measures.
        /// </summary>
        public GetPppoeSnoopingParameters_Response_RespTimerTicksFieldDescriptor()
            : base("RespTimerTicks", "Resp Timer Ticks", "PPPoE response timer ticks (in PPPoE timer intervals)")
        {
        }

        public override UInt16 GetValue(GetPppoeSnoopingParametersResponseBase parent)
        {
            return parent.RespTimerTicks;
        }

        public override void SetValue(GetPppoeSnoopingParametersResponseBase parent, UInt16 value)
        {
            parent.RespTimerTicks = value;
        }

    }

    /// <summary>
    /// Response: SessionTimeout
    /// </summary>
    internal class GetPppoeSnoopingParameters_Response_SessionTimeoutFieldDescriptor : FieldDescriptor<UInt32, GetPppoeSnoopingParametersResponseBase>
    {
        /// <summary>
        /// Unlike the 16-bit settings this is a UInt32, so it can reach 4294967295; per its
        /// description, 0 means no timeout.
        /// </summary>
        public GetPppoeSnoopingParameters_Response_SessionTimeoutFieldDescriptor()
            : base("SessionTimeout", "Session Timeout", "PPPoE session timeout (0 = no timeout)")
        {
        }

        public override UInt32 GetValue(GetPppoeSnoopingParametersResponseBase parent)
        {
            return parent.SessionTimeout;
        }

        public override void SetValue(GetPppoeSnoopingParametersResponseBase parent, UInt32 value)
        {
            parent.SessionTimeout = value;
        }

    }

    /// <summary>
    /// Response: Reserved
    /// </summary>
    internal class GetPppoeSnoopingParameters_Response_ReservedFieldDescriptor : FieldDescriptor<UInt32, GetPppoeSnoopingParametersResponseBase>
    {
        /// <summary>
        /// Kept in the field list, so it is shown, read and written like the other settings even
        /// though its description says not to use it.
        /// </summary>
        public GetPppoeSnoopingParameters_Response_ReservedFieldDescriptor()
            : base("Reserved", "Reserved", "Reserved -- do not use")
        {
        }

        public override UInt32 GetValue(GetPppoeSnoopingParametersResponseBase parent)
        {
            return parent.Reserved;
        }

        public override void SetValue(GetPppoeSnoopingParametersResponseBase parent, UInt32 value)
        {
            parent.Reserved = value;
        }

    }

    #endregion
}
