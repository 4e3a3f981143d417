/*
 * Registers the Get ONU RSTP Control message with the message framework. The descriptor ties the
 * request and response types to message ID 194 and supplies converters that turn a Get request
 * into a Set response and a Get response into a Set request (ID 195). It also lists the field
 * descriptors the framework uses to read and write each field. Each field descriptor pairs a name,
 * display name and description with get and set calls onto the request or response base type.
 * Target is the only identifying field and the only field listed for the request; the response
 * lists the full RSTP configuration.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    //GetOnuRstpControl_Request - Id = 0x00c2
    //GetOnuRstpControl_Response - Id = 0x00c2

    //SetOnuRstpControl_Request - Id = 0x00c3
    //SetOnuRstpControl_Response - Id = 0x00c3

    /// <summary>
    /// This class defines how the Get ONU RSTP Control message operates.
    /// Converters defined in this file:
    ///     Get ONU RSTP Control Request to Set ONU RSTP Control Response
    ///     Get ONU RSTP Control Response to Set ONU RSTP Control Request
    /// </summary>
    internal class GetOnuRstpControlDescriptor : MessageDescriptor
    {
        #region IDescriptor API Overrides

        /// <summary>
        /// 194 equals the 0x00c2 noted above for this pair; the three strings and Categories.Rstp
        /// are handed unchanged to the MessageDescriptor base.
        /// </summary>
        public GetOnuRstpControlDescriptor()
            : base(typeof(GetOnuRstpControlRequest),
            typeof(GetOnuRstpControlResponse),
            194,
            "GetOnuRstpControl",
            "Get ONU RSTP Control",
            "ONU RSTP control",
            Categories.Rstp)
        { }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Each read of this property builds a fresh one-element array, so callers get a
                // new converter instance every time. The converter targets message 195, the 0x00c3
                // Set pair, and delegates to ToSetResponse below.
                return new IMessageConverter[] {
                    new MessageConverter<GetOnuRstpControlRequest, SetOnuRstpControlResponse>(
                        "Set ONU RSTP Control Response", 195,
                        new MessagePartConverter<GetOnuRstpControlRequest, SetOnuRstpControlResponse>(ToSetResponse)),
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Mirror of RequestConverters for the other direction, so a configuration returned
                // by a Get can become the body of a Set request for message 195.
                return new IMessageConverter[] {
                    new MessageConverter<GetOnuRstpControlResponse, SetOnuRstpControlRequest>(
                        "Set ONU RSTP Control Request", 195,
                        new MessagePartConverter<GetOnuRstpControlResponse, SetOnuRstpControlRequest>(ToSetRequest)),
                };
            }
        }

        /// <summary>
        /// Static adapter passed to the MessagePartConverter constructor; the field copying itself
        /// lives in GetOnuRstpControlRequest.ToSetResponse.
        /// </summary>
        static SetOnuRstpControlResponse ToSetResponse(GetOnuRstpControlRequest source)
        {
            return source.ToSetResponse();
        }

        /// <summary>
        /// Same adapter shape for the response-to-request direction; the copying is done by
        /// GetOnuRstpControlResponse.ToSetRequest.
        /// </summary>
        static SetOnuRstpControlRequest ToSetRequest(GetOnuRstpControlResponse source)
        {
            return source.ToSetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Same entries and order as GetResponseFields, because the response already includes
            // the Target ID field and the request contributes no other field. The order follows
            // the layout packed by OnuRstpControlUtil: Target, the scalar settings, the count
            // byte, then the port list.
            return new IFieldDescriptor[] {
                new GetOnuRstpControl_IDField_TargetFieldDescriptor(),
                new GetOnuRstpControl_Response_BridgePriFieldDescriptor(),
                new GetOnuRstpControl_Response_BridgeModeFieldDescriptor(),
                new GetOnuRstpControl_Response_ReservedFieldDescriptor(),
                new GetOnuRstpControl_Response_MaxAgeWhenRootFieldDescriptor(),
                new GetOnuRstpControl_Response_HelloTimeWhenRootFieldDescriptor(),
                new GetOnuRstpControl_Response_ForwardDelayWhenRootFieldDescriptor(),
                new GetOnuRstpControl_Response_PortsCountFieldDescriptor(),
                new GetOnuRstpControl_Response_PortsFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Target is the only ID field, so it is the one value that identifies which ONU a
            // request and its response refer to.
            return new IFieldDescriptor[] {
                new GetOnuRstpControl_IDField_TargetFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // The request body consists of the target MAC address alone.
            return new IFieldDescriptor[] {
                new GetOnuRstpControl_IDField_TargetFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // Lists every response field in the same order as the layout packed by
            // OnuRstpControlUtil; a new response field needs an entry here and in GetAllFields.
            return new IFieldDescriptor[] {
                new GetOnuRstpControl_IDField_TargetFieldDescriptor(),
                new GetOnuRstpControl_Response_BridgePriFieldDescriptor(),
                new GetOnuRstpControl_Response_BridgeModeFieldDescriptor(),
                new GetOnuRstpControl_Response_ReservedFieldDescriptor(),
                new GetOnuRstpControl_Response_MaxAgeWhenRootFieldDescriptor(),
                new GetOnuRstpControl_Response_HelloTimeWhenRootFieldDescriptor(),
                new GetOnuRstpControl_Response_ForwardDelayWhenRootFieldDescriptor(),
                new GetOnuRstpControl_Response_PortsCountFieldDescriptor(),
                new GetOnuRstpControl_Response_PortsFieldDescriptor(),
            };
        }
        #endregion
    }

    /// <summary>
    /// Describes how a field operates for a MessagePart of type GetOnuRstpControlRequestBase.
    /// </summary>
    internal class GetOnuRstpControl_IDField_TargetFieldDescriptor : FieldDescriptor<MacAddress, GetOnuRstpControlRequestBase, GetOnuRstpControlResponseBase>
    {
        /// <summary>
        /// Generic over both base types so one descriptor can read and write Target on either a
        /// request or a response, with one GetValue/SetValue pair per base type below.
        /// </summary>
        public GetOnuRstpControl_IDField_TargetFieldDescriptor()
            : base("Target", "Target",
            "Target ONU MAC address")
        { }
        public override MacAddress GetValue(GetOnuRstpControlRequestBase parent)
        {
            return parent.Target;
        }
        public override void SetValue(GetOnuRstpControlRequestBase parent, MacAddress value)
        {
            parent.Target = value;
        }

        public override MacAddress GetValue(GetOnuRstpControlResponseBase parent)
        {
            return parent.Target;
        }
        public override void SetValue(GetOnuRstpControlResponseBase parent, MacAddress value)
        {
            parent.Target = value;
        }
    }

    /// <summary>
    /// Describes how a field operates for a MessagePart of type GetOnuRstpControlResponseBase.
    /// </summary>
    internal class GetOnuRstpControl_Response_BridgePriFieldDescriptor : FieldDescriptor<UInt16, GetOnuRstpControlResponseBase>
    {
        public GetOnuRstpControl_Response_BridgePriFieldDescriptor()
            : base("BridgePri", "Bridge Pri",
            "Bridge priority")
        { }
        public override UInt16 GetValue(GetOnuRstpControlResponseBase parent)
        {
            return parent.BridgePri;
        }
        public override void SetValue(GetOnuRstpControlResponseBase parent, UInt16 value)
        {
            parent.BridgePri = value;
        }
    }

    /// <summary>
    /// Describes how a field operates for a MessagePart of type GetOnuRstpControlResponseBase.
    /// </summary>
    internal class GetOnuRstpControl_Response_BridgeModeFieldDescriptor : FieldDescriptor<OnuRstpBridgeMode, GetOnuRstpControlResponseBase>
    {
        /// <summary>
        /// Exposed as the OnuRstpBridgeMode enum. OnuRstpControlUtil writes it as one byte and
        /// casts the byte back on unpack, so an unlisted byte value still produces an enum value
        /// rather than an error.
        /// </summary>
        public GetOnuRstpControl_Response_BridgeModeFieldDescriptor()
            : base("BridgeMode", "Bridge Mode",
            "RSTP bridge mode")
        { }
        public override OnuRstpBridgeMode GetValue(GetOnuRstpControlResponseBase parent)
        {
            return parent.BridgeMode;
        }
        public override void SetValue(GetOnuRstpControlResponseBase parent, OnuRstpBridgeMode value)
        {
            parent.BridgeMode = value;
        }
    }

    /// <summary>
    /// Describes how a field operates for a MessagePart of type GetOnuRstpControlResponseBase.
    /// </summary>
    internal class GetOnuRstpControl_Response_ReservedFieldDescriptor : FieldDescriptor<Byte, GetOnuRstpControlResponseBase>
    {
        /// <summary>
        /// Reserved is read and written like any other field; OnuRstpControlUtil likewise copies it
        /// into Set requests, so its byte value carries over unchanged.
        /// </summary>
        public GetOnuRstpControl_Response_ReservedFieldDescriptor()
            : base("Reserved", "Reserved",
            "Reserved -- do not use")
        { }
        public override Byte GetValue(GetOnuRstpControlResponseBase parent)
        {
            return parent.Reserved;
        }
        public override void SetValue(GetOnuRstpControlResponseBase parent, Byte value)
        {
            parent.Reserved = value;
        }
    }

    /// <summary>
    /// Describes how a field operates for a MessagePart of type GetOnuRstpControlResponseBase.
    /// </summary>
    internal class GetOnuRstpControl_Response_MaxAgeWhenRootFieldDescriptor : FieldDescriptor<UInt16, GetOnuRstpControlResponseBase>
    {
        /// <summary>
        /// Raw 16-bit value; no scaling or range check is applied in this descriptor.
        /// </summary>
        public GetOnuRstpControl_Response_MaxAgeWhenRootFieldDescriptor()
            : base("MaxAgeWhenRoot", "Max Age When Root",
            "Maximum age when root")
        { }
        public override UInt16 GetValue(GetOnuRstpControlResponseBase parent)
        {
            return parent.MaxAgeWhenRoot;
        }
        public override void SetValue(GetOnuRstpControlResponseBase parent, UInt16 value)
        {
            parent.MaxAgeWhenRoot = value;
        }
    }

    /// <summary>
    /// Describes how a field operates for a MessagePart of type GetOnuRstpControlResponseBase.
    /// </summary>
    internal class GetOnuRstpControl_Response_HelloTimeWhenRootFieldDescriptor : FieldDescriptor<UInt16, GetOnuRstpControlResponseBase>
    {
        /// <summary>
        /// The value is in 10 ms units per its description: a raw 200 means 200 × 10 ms = 2 s. This
        /// descriptor performs no conversion.
        /// </summary>
        public GetOnuRstpControl_Response_HelloTimeWhenRootFieldDescriptor()
            : base("HelloTimeWhenRoot", "Hello Time When Root",
            "Hello time when root (x 10ms)")
        { }
        public override UInt16 GetValue(GetOnuRstpControlResponseBase parent)
        {
            return parent.HelloTimeWhenRoot;
        }
        public override void SetValue(GetOnuRstpControlResponseBase parent, UInt16 value)
        {
            parent.HelloTimeWhenRoot = value;
        }
    }

    /// <summary>
    /// Describes how a field operates for a MessagePart of type GetOnuRstpControlResponseBase.
    /// </summary>
    internal class GetOnuRstpControl_Response_ForwardDelayWhenRootFieldDescriptor : FieldDescriptor<UInt16, GetOnuRstpControlResponseBase>
    {
        /// <summary>
        /// Same 10 ms unit as the hello time: a raw 1500 means 15 s.
        /// </summary>
        public GetOnuRstpControl_Response_ForwardDelayWhenRootFieldDescriptor()
            : base("ForwardDelayWhenRoot", "Forward Delay When Root",
            "Forward delay when root (x 10ms)")
        { }
        public override UInt16 GetValue(GetOnuRstpControlResponseBase parent)
        {
            return parent.ForwardDelayWhenRoot;
        }
        public override void SetValue(GetOnuRstpControlResponseBase parent, UInt16 value)
        {
            parent.ForwardDelayWhenRoot = value;
        }
    }

    /// <summary>
    /// Describes how a field operates for a MessagePart of type GetOnuRstpControlResponseBase.
    /// </summary>
    internal class GetOnuRstpControl_Response_PortsCountFieldDescriptor : FieldDescriptor<Byte, GetOnuRstpControlResponseBase>
    {
        /// <summary>
        /// PortsCount is derived from the Ports list rather than stored independently, which is why
        /// this descriptor has no setter.
        /// </summary>
        public GetOnuRstpControl_Response_PortsCountFieldDescriptor()
            : base("PortsCount", "Ports Count",
            "Number of elements in Ports")
        { }
        /// <summary>
        /// Declares the field read-only; with no SetValue override here, the only way to change the
        /// count is to change Ports.
        /// </summary>
        public override Boolean CanSetValue
        {
            get
            {
                return false;
            }
        }
        public override Byte GetValue(GetOnuRstpControlResponseBase parent)
        {
            // The count is a single byte on the wire. OnuRstpControlUtil derives it as
            // (Byte)Ports.Count when packing, and on unpack reads this byte to decide how many
            // port records follow, e.g. 3 means three OnuRstpControlPort entries are read.
            return parent.PortsCount;
        }
    }

    /// <summary>
    /// Describes how a field operates for a MessagePart of type GetOnuRstpControlResponseBase.
    /// </summary>
    internal class GetOnuRstpControl_Response_PortsFieldDescriptor : FieldDescriptor<BoundedList<OnuRstpControlPort>, GetOnuRstpControlResponseBase>
    {
        public GetOnuRstpControl_Response_PortsFieldDescriptor()
            : base("Ports", "Ports",
            "RSTP port information (x 10ms)")
        { }
        public override IListFieldInfo GetListInfo()
        {
            // Names the PortsCount descriptor as the field holding this list's element count; the
            // remaining constructor arguments are passed as null.
            return new ListFieldInfo<OnuRstpControlPort>(null, null, new GetOnuRstpControl_Response_PortsCountFieldDescriptor(), (object)null);
        }
        public override BoundedList<OnuRstpControlPort> GetValue(GetOnuRstpControlResponseBase parent)
        {
            return parent.Ports;
        }
        public override void SetValue(GetOnuRstpControlResponseBase parent, BoundedList<OnuRstpControlPort> value)
        {
            // Replaces the whole list reference. For comparison, OnuRstpControlUtil's Ports setter
            // rejects null and any list whose MinimumEntries or MaximumEntries differ from the
            // current list.
            parent.Ports = value;
        }
    }
}
