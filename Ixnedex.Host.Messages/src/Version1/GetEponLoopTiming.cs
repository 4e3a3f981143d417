/*
 * Describes the EPON loop timing read message to the message framework: message 246 in the
 * network-parameter category, its five response fields, and converters that pair it with the set
 * message 247. Each field descriptor reads or writes one property of
 * GetEponLoopTimingResponseBase, and the descriptor builds new field-descriptor instances on every
 * call. The converters turn a get request into a set response and a get response into a set
 * request, so timing values read from the device can be written back unchanged.
 */
namespace Ixnedex.Host.Messages.Version1
{
    using Ixnedex.Host.MessageFramework;

    internal class GetEponLoopTimingDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Registers ID 246 with the request and response types; the name, display name and
        /// description strings go straight to the base.
        /// </summary>
        public GetEponLoopTimingDescriptor()
            : base(typeof(GetEponLoopTimingRequest), typeof(GetEponLoopTimingResponse), 246, "GetEponLoopTiming", "Get EPON Loop Timing", "Controls EPON Loop timing", Categories.NetworkParams)
        {
        }

        /// <summary>
        /// Yields one converter, keyed by the set message ID 247, that maps a
        /// GetEponLoopTimingRequest to a SetEponLoopTimingResponse through ToSetResponse; a new
        /// array is built on every access.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetEponLoopTimingRequest, SetEponLoopTimingResponse>("Set EPON Loop Timing Response", 247, ToSetResponse)
                };
            }
        }
        
        /// <summary>
        /// Maps a received get response to a set request for ID 247, so the values just read can be
        /// sent back as a write.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
                    new MessageConverter<GetEponLoopTimingResponse, SetEponLoopTimingRequest>("Set EPON Loop Timing Request", 247, ToSetRequest)
                };
            }
        }
        
        /// <summary>
        /// Delegates to the request's own ToSetResponse; a null source fails with
        /// NullReferenceException.
        /// </summary>
        private static SetEponLoopTimingResponse ToSetResponse(GetEponLoopTimingRequest source)
        {
            return source.ToSetResponse();
        }
        
        private static SetEponLoopTimingRequest ToSetRequest(GetEponLoopTimingResponse source)
        {
            return source.ToSetRequest();
        }
        
        /// <summary>
        /// Lists the same five descriptors, in the same order, as GetResponseFields, so every field
        /// of this message belongs to the response.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new GetEponLoopTiming_Response_MinPropDelayFieldDescriptor(),
                new GetEponLoopTiming_Response_MaxPropDelayFieldDescriptor(),
                new GetEponLoopTiming_Response_OnuDelayFieldDescriptor(),
                new GetEponLoopTiming_Response_OltUpDnDelayOffsetFieldDescriptor(),
                new GetEponLoopTiming_Response_DbaNullGrantSizeFieldDescriptor()};
        }
        
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new GetEponLoopTiming_Response_MinPropDelayFieldDescriptor(),
                new GetEponLoopTiming_Response_MaxPropDelayFieldDescriptor(),
                new GetEponLoopTiming_Response_OnuDelayFieldDescriptor(),
                new GetEponLoopTiming_Response_OltUpDnDelayOffsetFieldDescriptor(),
                new GetEponLoopTiming_Response_DbaNullGrantSizeFieldDescriptor()};
        }
    }
    
    /// <summary>
    /// MinPropDelay is unsigned 16-bit, so it ranges from 0 to 65535, as do MaxPropDelay and
    /// OnuDelay.
    /// </summary>
    internal class GetEponLoopTiming_Response_MinPropDelayFieldDescriptor : FieldDescriptor<ushort, GetEponLoopTimingResponseBase>
    {
        
        public GetEponLoopTiming_Response_MinPropDelayFieldDescriptor()
            : base("MinPropDelay", "Min Prop Delay", "Minimum propagation delay")
        {
        }

        public override ushort GetValue(GetEponLoopTimingResponseBase parent)
        {
            return parent.MinPropDelay;
        }
        
        public override void SetValue(GetEponLoopTimingResponseBase parent, ushort value)
        {
            parent.MinPropDelay = value;
        }
    }
    
    internal class GetEponLoopTiming_Response_MaxPropDelayFieldDescriptor : FieldDescriptor<ushort, GetEponLoopTimingResponseBase>
    {
        
        public GetEponLoopTiming_Response_MaxPropDelayFieldDescriptor()
            : base("MaxPropDelay", "Max Prop Delay", "Maximum propagation delay")
        {
        }
        
        public override ushort GetValue(GetEponLoopTimingResponseBase parent)
        {
            return parent.MaxPropDelay;
        }
        
        public override void SetValue(GetEponLoopTimingResponseBase parent, ushort value)
        {
            parent.MaxPropDelay = value;
        }
    }
    
    internal class GetEponLoopTiming_Response_OnuDelayFieldDescriptor : FieldDescriptor<ushort, GetEponLoopTimingResponseBase>
    {
        
        public GetEponLoopTiming_Response_OnuDelayFieldDescriptor()
            : base("OnuDelay", "ONU Delay", "ONU Delay")
        {
        }
        
        public override ushort GetValue(GetEponLoopTimingResponseBase parent)
        {
            return parent.OnuDelay;
        }
        
        public override void SetValue(GetEponLoopTimingResponseBase parent, ushort value)
        {
            parent.OnuDelay = value;
        }
    }
    
    /// <summary>
    /// OltUpDnDelayOffset is signed 16-bit, ranging from -32768 to 32767, so unlike the three delay
    /// fields it can be negative.
    /// </summary>
    internal class GetEponLoopTiming_Response_OltUpDnDelayOffsetFieldDescriptor : FieldDescriptor<short, GetEponLoopTimingResponseBase>
    {
        
        public GetEponLoopTiming_Response_OltUpDnDelayOffsetFieldDescriptor()
            : base("OltUpDnDelayOffset", "OLT Up Dn Delay Offset", "OLT up/dn delay offset")
        {
        }
        
        public override short GetValue(GetEponLoopTimingResponseBase parent)
        {
            return parent.OltUpDnDelayOffset;
        }
        
        public override void SetValue(GetEponLoopTimingResponseBase parent, short value)
        {
            parent.OltUpDnDelayOffset = value;
        }
    }
    
    /// <summary>
    /// DbaNullGrantSize is signed 16-bit and is the only field of this message marked optional.
    /// </summary>
    internal class GetEponLoopTiming_Response_DbaNullGrantSizeFieldDescriptor : FieldDescriptor<short, GetEponLoopTimingResponseBase>
    {
        
        public GetEponLoopTiming_Response_DbaNullGrantSizeFieldDescriptor()
            : base("DbaNullGrantSize", "DBA NULL Grant Size", "DBA NULL grant size")
        {
        }

        /// <summary>
        /// Returning FieldOptions.Optional pairs this field with the HasDbaNullGrantSize flag,
        /// which GetHasValue and SetHasValue below read and write.
        /// </summary>
        public override FieldOptions Options
        {
            get
            {
                return FieldOptions.Optional;
            }
        }
        
        public override short GetValue(GetEponLoopTimingResponseBase parent)
        {
            return parent.DbaNullGrantSize;
        }
        
        public override void SetValue(GetEponLoopTimingResponseBase parent, short value)
        {
            parent.DbaNullGrantSize = value;
        }
        
        /// <summary>
        /// Presence comes from the separate HasDbaNullGrantSize flag and not from the value, so a
        /// value of 0 can still count as present.
        /// </summary>
        public override bool GetHasValue(GetEponLoopTimingResponseBase parent)
        {
            return parent.HasDbaNullGrantSize;
        }
        
        /// <summary>
        /// Only the flag changes; setting it false leaves the stored DbaNullGrantSize as it was.
        /// </summary>
        public override void SetHasValue(GetEponLoopTimingResponseBase parent, bool hasValue)
        {
            parent.HasDbaNullGrantSize = hasValue;
        }
    }
}
