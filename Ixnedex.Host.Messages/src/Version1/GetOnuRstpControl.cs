/*
 * Defines the request/response pair for reading one ONU's RSTP control settings (message 194,
 * 0xc2), plus descriptor classes that expose its fields by name. A caller builds a
 * GetOnuRstpControlRequest with the target OnuMac and calls Send or TrySend on an
 * OltCommunication. The reply is unpacked into a new GetOnuRstpControlResponse and wrapped in
 * SendResult, which checks that the echoed OnuMac matches the one requested. Field storage,
 * serialization and equality come from the Base classes. The subclasses here add cloning and
 * conversion of the values into the matching Set message (0xc3). GetOnuRstpControlDescriptor ties
 * both types together for generic, field-by-field tools.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    #region Request
    /// <summary>
    /// ONU RSTP control
    /// </summary>
    public class GetOnuRstpControlRequest : GetOnuRstpControlRequestBase, IMessageRequest, ICloneable, IEquatable<GetOnuRstpControlRequest>
    {
        public GetOnuRstpControlRequest()
        {
        }
        /// <summary>
        /// The only request field is the ONU's MAC, which is also the ID field the reply is matched
        /// against.
        /// </summary>
        public GetOnuRstpControlRequest(MacAddress onuMac)
            : this()
        {
            OnuMac = onuMac;
        }
        /// <summary>
        /// Implemented explicitly, so the ID is reachable only through IMessagePart; 194 is 0xc2,
        /// the code the descriptor registers, and the response reports the same value.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 194; } }

        /// <summary>
        /// Typed view over the generic send result: casts Request and Response back to this
        /// message's types and verifies that the reply belongs to the request.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // Checked only when the send succeeded, since a failed send may have no usable
                // response. A mismatch means the reply describes another ONU and throws
                // IDFieldMismatchException from this constructor, so even TrySend can throw.
                if (IsSuccess && !this.Request.OnuMac.Equals(this.Response.OnuMac))
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! OnuMac value was {0}, is now {1}", Request.OnuMac, Response.OnuMac));
            }
            new public GetOnuRstpControlRequest Request { get { return (GetOnuRstpControlRequest)base.Request; } }
            new public GetOnuRstpControlResponse Response { get { return (GetOnuRstpControlResponse)base.Response; } }
        }
        /// <summary>
        /// TrySend leaves errors inside the result instead of throwing. Each overload passes a new,
        /// empty response for olt.Send to fill, and the overloads differ only in the timeout they
        /// pass on.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetOnuRstpControlResponse()));
        }
        /// <summary>
        /// Send is TrySend followed by ThrowErrorExceptions, so any error recorded in the result
        /// becomes an exception; the timeout overloads below repeat this pattern.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOnuRstpControlResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOnuRstpControlResponse(), timeoutMs));
        }
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Equality is entirely the base comparison; the cast to object makes the null test a plain
        /// reference check that bypasses any overloaded == operator.
        /// </summary>
        public bool Equals(GetOnuRstpControlRequest other)
        {
            if ((object)other == null) return false;
            if (base.Equals(other))
                return true;
            return false;
        }
        /// <summary>
        /// Pack, Unpack and GetByteLength only delegate, because the request adds no fields beyond
        /// those in GetOnuRstpControlRequestBase.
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
            int length = base.GetByteLength();
            return length;
        }
        /// <summary>
        /// OnuMac is cloned, so changing the copy's MAC object does not alter this request.
        /// </summary>
        public GetOnuRstpControlRequest Clone()
        {
            GetOnuRstpControlRequest cloned = new GetOnuRstpControlRequest();
            cloned.OnuMac = OnuMac.Clone();
            return cloned;
        }
        object ICloneable.Clone() { return Clone(); }
        /// <summary>
        /// Builds the reply a Set ONU RSTP Control request would receive, carrying only the target
        /// OnuMac; the descriptor's request converter calls this.
        /// </summary>
        public SetOnuRstpControlResponse ToSetResponse()
        {
            SetOnuRstpControlResponse response = new SetOnuRstpControlResponse();
            response.OnuMac = OnuMac.Clone();
            return response;
        }
    }
    #endregion Request
    #region Response
    /// <summary>
    /// Holds the RSTP settings the OLT returns for one ONU. Fields and wire layout come from
    /// GetOnuRstpControlResponseBase; this class adds the message ID, equality, cloning and
    /// conversion to a Set request.
    /// </summary>
    public class GetOnuRstpControlResponse : GetOnuRstpControlResponseBase, IMessageResponse, ICloneable, IEquatable<GetOnuRstpControlResponse>
    {
        public GetOnuRstpControlResponse()
        {
        }
        ushort IMessagePart.MessageID { get { return 194; } }
        public bool Equals(GetOnuRstpControlResponse other)
        {
            if ((object)other == null) return false;
            if (base.Equals(other))
                return true;
            return false;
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
            int length = base.GetByteLength();
            return length;
        }
        /// <summary>
        /// OnuMac and Ports are cloned, so the copy shares no mutable objects with this response,
        /// while numeric and enum fields copy by value. PortsCount is not assigned here; its
        /// descriptor treats it as read-only.
        /// </summary>
        public GetOnuRstpControlResponse Clone()
        {
            GetOnuRstpControlResponse cloned = new GetOnuRstpControlResponse();
            cloned.OnuMac = OnuMac.Clone();
            cloned.BridgePri = BridgePri;
            cloned.BridgeMode = BridgeMode;
            cloned.Reserved = Reserved;
            cloned.MaxAgeWhenRoot = MaxAgeWhenRoot;
            cloned.HelloTimeWhenRoot = HelloTimeWhenRoot;
            cloned.ForwardDelayWhenRoot = ForwardDelayWhenRoot;
            cloned.Ports = Ports.Clone();
            return cloned;
        }
        object ICloneable.Clone() { return Clone(); }
        /// <summary>
        /// Copies the values just read, Reserved included, into a Set ONU RSTP Control request, so
        /// a caller can edit the settings and send them back.
        /// </summary>
        public SetOnuRstpControlRequest ToSetRequest()
        {
            SetOnuRstpControlRequest request = new SetOnuRstpControlRequest();
            request.OnuMac = OnuMac.Clone();
            request.BridgePri = BridgePri;
            request.BridgeMode = BridgeMode;
            request.Reserved = Reserved;
            request.MaxAgeWhenRoot = MaxAgeWhenRoot;
            request.HelloTimeWhenRoot = HelloTimeWhenRoot;
            request.ForwardDelayWhenRoot = ForwardDelayWhenRoot;
            request.Ports = Ports.Clone();
            return request;
        }
    }
    #endregion Response
    #region FieldDescriptors

    /// <summary>
    /// Registers the message with the framework: request and response types, code 0xc2, names and
    /// the Rstp category. The converter and field arrays below are built new on each call.
    /// </summary>
    internal class GetOnuRstpControlDescriptor : MessageDescriptor
    {
        #region Constructors

        public GetOnuRstpControlDescriptor()
            : base(typeof(GetOnuRstpControlRequest), typeof(GetOnuRstpControlResponse), 0xc2, "GetOnuRstpControl", "Get ONU RSTP Control", "ONU RSTP control", Categories.Rstp)
        {
        }

        #endregion Constructors

        #region Converters

        /// <summary>
        /// Each converter maps one side of this exchange to the opposite side of the Set exchange
        /// (0xc3): a Get request becomes a Set response, and a Get response becomes a Set request.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetOnuRstpControlRequest, SetOnuRstpControlResponse>("Set ONU RSTP Control Response", 0xc3, ToSetResponse),
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetOnuRstpControlResponse, SetOnuRstpControlRequest>("Set ONU RSTP Control Request", 0xc3, ToSetRequest),
                };
            }
        }
        private static SetOnuRstpControlResponse ToSetResponse(GetOnuRstpControlRequest source)
        {
            return source.ToSetResponse();
        }
        private static SetOnuRstpControlRequest ToSetRequest(GetOnuRstpControlResponse source)
        {
            return source.ToSetRequest();
        }

        #endregion Converters

        #region Fields

        /// <summary>
        /// All fields in wire order; the list matches the response list because the request's only
        /// field, OnuMac, also appears in the response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOnuRstpControl_IDField_OnuMacFieldDescriptor(),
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

        /// <summary>
        /// OnuMac is the one field identifying which ONU a reply belongs to, the same field
        /// SendResult compares.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOnuRstpControl_IDField_OnuMacFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOnuRstpControl_IDField_OnuMacFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOnuRstpControl_IDField_OnuMacFieldDescriptor(),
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

        #endregion Fields
    }

    /// <summary>
    /// Generic over both base types because OnuMac exists in both the request and the response, so
    /// one descriptor reads and writes either.
    /// </summary>
    internal class GetOnuRstpControl_IDField_OnuMacFieldDescriptor : FieldDescriptor<MacAddress, GetOnuRstpControlRequestBase, GetOnuRstpControlResponseBase>
    {
        public GetOnuRstpControl_IDField_OnuMacFieldDescriptor()
            : base("OnuMac", "ONU MAC", "Target ONU MAC address")
        {
        }

        public override MacAddress GetValue(GetOnuRstpControlRequestBase parent) { return parent.OnuMac; }
        public override void SetValue(GetOnuRstpControlRequestBase parent, MacAddress value) { parent.OnuMac = value; }
        public override MacAddress GetValue(GetOnuRstpControlResponseBase parent) { return parent.OnuMac; }
        public override void SetValue(GetOnuRstpControlResponseBase parent, MacAddress value) { parent.OnuMac = value; }
    }

    internal class GetOnuRstpControl_Response_BridgePriFieldDescriptor : FieldDescriptor<ushort, GetOnuRstpControlResponseBase>
    {
        public GetOnuRstpControl_Response_BridgePriFieldDescriptor()
            : base("BridgePri", "Bridge Pri", "Bridge priority")
        {
        }

        public override ushort GetValue(GetOnuRstpControlResponseBase parent) { return parent.BridgePri; }
        public override void SetValue(GetOnuRstpControlResponseBase parent, ushort value) { parent.BridgePri = value; }
    }

    internal class GetOnuRstpControl_Response_BridgeModeFieldDescriptor : FieldDescriptor<OnuRstpBridgeMode, GetOnuRstpControlResponseBase>
    {
        public GetOnuRstpControl_Response_BridgeModeFieldDescriptor()
            : base("BridgeMode", "Bridge Mode", "RSTP bridge mode")
        {
        }

        public override OnuRstpBridgeMode GetValue(GetOnuRstpControlResponseBase parent) { return parent.BridgeMode; }
        public override void SetValue(GetOnuRstpControlResponseBase parent, OnuRstpBridgeMode value) { parent.BridgeMode = value; }
    }

    internal class GetOnuRstpControl_Response_ReservedFieldDescriptor : FieldDescriptor<byte, GetOnuRstpControlResponseBase>
    {
        public GetOnuRstpControl_Response_ReservedFieldDescriptor()
            : base("Reserved", "Reserved", "Reserved -- do not use")
        {
        }

        public override byte GetValue(GetOnuRstpControlResponseBase parent) { return parent.Reserved; }
        public override void SetValue(GetOnuRstpControlResponseBase parent, byte value) { parent.Reserved = value; }
    }

    internal class GetOnuRstpControl_Response_MaxAgeWhenRootFieldDescriptor : FieldDescriptor<ushort, GetOnuRstpControlResponseBase>
    {
        public GetOnuRstpControl_Response_MaxAgeWhenRootFieldDescriptor()
            : base("MaxAgeWhenRoot", "Max Age When Root", "Maximum age when root")
        {
        }

        public override ushort GetValue(GetOnuRstpControlResponseBase parent) { return parent.MaxAgeWhenRoot; }
        public override void SetValue(GetOnuRstpControlResponseBase parent, ushort value) { parent.MaxAgeWhenRoot = value; }
    }

    /// <summary>
    /// By its description the unit is 10 ms, so a stored 200 means 2000 ms, or 2 seconds.
    /// </summary>
    internal class GetOnuRstpControl_Response_HelloTimeWhenRootFieldDescriptor : FieldDescriptor<ushort, GetOnuRstpControlResponseBase>
    {
        public GetOnuRstpControl_Response_HelloTimeWhenRootFieldDescriptor()
            : base("HelloTimeWhenRoot", "Hello Time When Root", "Hello time when root (x 10ms)")
        {
        }

        public override ushort GetValue(GetOnuRstpControlResponseBase parent) { return parent.HelloTimeWhenRoot; }
        public override void SetValue(GetOnuRstpControlResponseBase parent, ushort value) { parent.HelloTimeWhenRoot = value; }
    }

    /// <summary>
    /// Same 10 ms unit as the hello time: a stored 1500 means 15 seconds.
    /// </summary>
    internal class GetOnuRstpControl_Response_ForwardDelayWhenRootFieldDescriptor : FieldDescriptor<ushort, GetOnuRstpControlResponseBase>
    {
        public GetOnuRstpControl_Response_ForwardDelayWhenRootFieldDescriptor()
            : base("ForwardDelayWhenRoot", "Forward Delay When Root", "Forward delay when root (x 10ms)")
        {
        }

        public override ushort GetValue(GetOnuRstpControlResponseBase parent) { return parent.ForwardDelayWhenRoot; }
        public override void SetValue(GetOnuRstpControlResponseBase parent, ushort value) { parent.ForwardDelayWhenRoot = value; }
    }

    /// <summary>
    /// Read-only: CanSetValue is false and SetValue is not overridden, so tools can show the count
    /// but cannot assign it through this descriptor.
    /// </summary>
    internal class GetOnuRstpControl_Response_PortsCountFieldDescriptor : FieldDescriptor<byte, GetOnuRstpControlResponseBase>
    {
        public GetOnuRstpControl_Response_PortsCountFieldDescriptor()
            : base("PortsCount", "Ports Count", "Number of elements in Ports")
        {
        }

        public override bool CanSetValue { get { return false; } }
        public override byte GetValue(GetOnuRstpControlResponseBase parent) { return parent.PortsCount; }
    }

    internal class GetOnuRstpControl_Response_PortsFieldDescriptor : FieldDescriptor<BoundedList<OnuRstpControlPort>, GetOnuRstpControlResponseBase>
    {
        public GetOnuRstpControl_Response_PortsFieldDescriptor()
            : base("Ports", "Ports", "RSTP port information (x 10ms)")
        {
        }

        /// <summary>
        /// Passes the PortsCount descriptor so generic tools can pair the Ports list with its
        /// element count; the other arguments are left null.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<OnuRstpControlPort>(null, null, new GetOnuRstpControl_Response_PortsCountFieldDescriptor(), null);
        }
        public override BoundedList<OnuRstpControlPort> GetValue(GetOnuRstpControlResponseBase parent) { return parent.Ports; }
        public override void SetValue(GetOnuRstpControlResponseBase parent, BoundedList<OnuRstpControlPort> value) { parent.Ports = value; }
    }

    #endregion FieldDescriptors
}
