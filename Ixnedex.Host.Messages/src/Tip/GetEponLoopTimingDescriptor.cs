/*
 * Registers the GetEponLoopTiming message (ID 0x0166) with the message framework. It names the
 * request and response types and files the message under network parameters. It also offers two
 * converters under ID 0x0167: one turns a Get request into a Set response, and the other turns a
 * Get response into a Set request, so a response's values can be reused in a Set. Field
 * descriptors expose each value through typed GetValue/SetValue calls. Port is the identifying
 * field and is shared by request and response, while the two propagation delays, the ONU delay and
 * the signed up/down offset exist only on the response.
 */
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Describes the GetEponLoopTiming message
    /// </summary>
    class GetEponLoopTimingDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The ID 0x0166 passed here matches the MessageID that both the request and response
        /// classes report.
        /// </summary>
        public GetEponLoopTimingDescriptor()
            : base(
            typeof(GetEponLoopTimingRequest),
            typeof(GetEponLoopTimingResponse),
            0x0166,
            "GetEponLoopTiming",
            "Get EPON Loop Timing",
            "Controls EPON Loop timing",
            Categories.NetworkParams)
        {
        }

        /// <summary>
        /// Each read builds a new array and converter; the single conversion maps a Get request to
        /// a Set response through ToSetResponse, which copies only Port.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetEponLoopTimingRequest, SetEponLoopTimingResponse>(
                        "Set EPON Loop Timing Response", 0x0167,
                        new MessagePartConverter<GetEponLoopTimingRequest, SetEponLoopTimingResponse>(ToSetResponse))
                };
            }
        }

        /// <summary>
        /// Maps a Get response to a Set request via ToSetRequest, carrying Port and all four timing
        /// values; the target is tagged 0x0167 like the request converter.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetEponLoopTimingResponse, SetEponLoopTimingRequest>(
                        "Set EPON Loop Timing Request", 0x0167,
                        new MessagePartConverter<GetEponLoopTimingResponse, SetEponLoopTimingRequest>(ToSetRequest))
                };
            }
        }

        /// <summary>
        /// Static adapters so the converters can take a method group; they only forward to the
        /// message classes.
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
        /// The full list equals the response list because the request adds nothing beyond Port;
        /// every call returns fresh descriptor instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetEponLoopTiming_IDField_PortFieldDescriptor(),
                new GetEponLoopTiming_Response_MinPropDelayFieldDescriptor(),
                new GetEponLoopTiming_Response_MaxPropDelayFieldDescriptor(),
                new GetEponLoopTiming_Response_OnuDelayFieldDescriptor(),
                new GetEponLoopTiming_Response_OltUpDnDelayOffsetFieldDescriptor()
            };
        }

        /// <summary>
        /// Port alone identifies the message, and it is also the only field the request carries.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new GetEponLoopTiming_IDField_PortFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetEponLoopTiming_IDField_PortFieldDescriptor()
            };
        }

        /// <summary>
        /// Same five descriptors in the same order as GetAllFields: Port, then MinPropDelay,
        /// MaxPropDelay, OnuDelay and OltUpDnDelayOffset.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetEponLoopTiming_IDField_PortFieldDescriptor(),
                new GetEponLoopTiming_Response_MinPropDelayFieldDescriptor(),
                new GetEponLoopTiming_Response_MaxPropDelayFieldDescriptor(),
                new GetEponLoopTiming_Response_OnuDelayFieldDescriptor(),
                new GetEponLoopTiming_Response_OltUpDnDelayOffsetFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// Describes the GetEponLoopTiming_IDField_Port Field
    /// </summary>
    class GetEponLoopTiming_IDField_PortFieldDescriptor
        : FieldDescriptor<PortLabel, GetEponLoopTimingRequestBase, GetEponLoopTimingResponseBase>
    {
        /// <summary>
        /// Derives from the three-argument FieldDescriptor so one descriptor reads and writes Port
        /// on both the request base and the response base; the two Get/Set pairs below are those
        /// overloads.
        /// </summary>
        public GetEponLoopTiming_IDField_PortFieldDescriptor()
            : base("Port", "Port", "OLT EPON port to control")
        {
        }

        // Request

        public override PortLabel GetValue(GetEponLoopTimingRequestBase parent)
        {
            return parent.Port;
        }

        public override void SetValue(GetEponLoopTimingRequestBase parent, PortLabel value)
        {
            parent.Port = value;
        }

        // Response

        public override PortLabel GetValue(GetEponLoopTimingResponseBase parent)
        {
            return parent.Port;
        }

        public override void SetValue(GetEponLoopTimingResponseBase parent, PortLabel value)
        {
            parent.Port = value;
        }

    }

    /// <summary>
    /// Describes the GetEponLoopTiming_Response_MinPropDelay Field
    /// </summary>
    class GetEponLoopTiming_Response_MinPropDelayFieldDescriptor
        : FieldDescriptor<ushort, GetEponLoopTimingResponseBase>
    {
        /// <summary>
        /// Unsigned 16-bit, so values range from 0 to 65535; the setter writes straight to the
        /// response base with no range check here.
        /// </summary>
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

    /// <summary>
    /// Describes the GetEponLoopTiming_Response_MaxPropDelay Field
    /// </summary>
    class GetEponLoopTiming_Response_MaxPropDelayFieldDescriptor
        : FieldDescriptor<ushort, GetEponLoopTimingResponseBase>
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

    /// <summary>
    /// Describes the GetEponLoopTiming_Response_OnuDelay Field
    /// </summary>
    class GetEponLoopTiming_Response_OnuDelayFieldDescriptor
        : FieldDescriptor<ushort, GetEponLoopTimingResponseBase>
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
    /// Describes the GetEponLoopTiming_Response_OltUpDnDelayOffset Field
    /// </summary>
    class GetEponLoopTiming_Response_OltUpDnDelayOffsetFieldDescriptor
        : FieldDescriptor<short, GetEponLoopTimingResponseBase>
    {
        /// <summary>
        /// Unlike the three delays, this offset is a signed short, so it may be negative, from
        /// -32768 to 32767.
        /// </summary>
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
}
