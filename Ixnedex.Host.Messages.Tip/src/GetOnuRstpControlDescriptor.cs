/*
 * Describes message 194, Get ONU RSTP Control, to the message framework: its request and response
 * types, display names, category, converters and per-field accessors. The request carries only the
 * Target MAC address. The response carries Target plus the bridge settings and a bounded list of
 * port entries. The two converters map a Get request to a Set response and a Get response to a Set
 * request, both tagged with message ID 195, by delegating to conversion methods on the message
 * classes. Each nested field descriptor reads or writes one property by testing the parent object
 * against the message classes that share that property, and throws ArgumentException for any other
 * parent type.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Stateless descriptor: every property returns a constant, and each converter or field-list
    /// call builds new descriptor objects, so callers can keep or change the returned arrays
    /// without affecting later calls.
    /// </summary>
    internal sealed class GetOnuRstpControlDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof(GetOnuRstpControlRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(GetOnuRstpControlResponse); }
        }

        public override ushort MessageID
        {
            // Wire identifier of the Get message. The converters below use 195, which is the ID
            // that SetOnuRstpControlRequest reports through IMessagePart.MessageID.
            get { return 194; /* 0x00C2 */ }
        }

        public override string ShortName
        {
            get { return "GetOnuRstpControl"; }
        }

        public override string LongName
        {
            get { return "Get ONU RSTP Control"; }
        }

        public override string Description
        {
            get { return @"ONU RSTP control"; }
        }

        public override ICategory Category
        {
            // Groups this message with the other RSTP messages under the shared Categories.Rstp
            // instance.
            get { return Categories.Rstp; }
        }

        /// <summary>
        /// Exposes one conversion for a Get request, into a SetOnuRstpControlResponse labelled with
        /// ID 195. The framework receives the static ToSetResponse method below as the conversion
        /// delegate.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                    {
                        new MessageConverter<GetOnuRstpControlRequest, SetOnuRstpControlResponse>(
                            "To Set ONU RSTP Control Response",
                            195 /* 0x00C3 */,
                            ToSetResponse)

                    };
            }
        }

        /// <summary>
        /// Forwards to the request's own ToSetResponse method. A null source throws
        /// NullReferenceException at the call, because the method is called on it directly.
        /// </summary>
        private static SetOnuRstpControlResponse ToSetResponse(GetOnuRstpControlRequest source)
        {
            return source.ToSetResponse();
        }

        /// <summary>
        /// Mirrors RequestConverters for the response side: a Get response can become a Set request
        /// with ID 195, so read-back settings can be sent back to the device.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                    {
                        new MessageConverter<GetOnuRstpControlResponse, SetOnuRstpControlRequest>(
                            "To Set ONU RSTP Control Request",
                            195 /* 0x00C3 */,
                            ToSetRequest)

                    };
            }
        }

        /// <summary>
        /// Forwards to GetOnuRstpControlResponse.ToSetRequest.
        /// SetOnuRstpControlRequest.ToGetResponse copies the same fields in the opposite direction.
        /// </summary>
        private static SetOnuRstpControlRequest ToSetRequest(GetOnuRstpControlResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Lists the fields in the order SetOnuRstpControlRequest.Pack writes them: Target,
        /// BridgePri, BridgeMode, Reserved, the three root timers, PortsCount, then Ports. If the
        /// wire layout changes, keep this order in step with it.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                {
                    new TargetIDFieldDescriptor(),
                    new BridgePriResponseFieldDescriptor(),
                    new BridgeModeResponseFieldDescriptor(),
                    new ReservedResponseFieldDescriptor(),
                    new MaxAgeWhenRootResponseFieldDescriptor(),
                    new HelloTimeWhenRootResponseFieldDescriptor(),
                    new ForwardDelayWhenRootResponseFieldDescriptor(),
                    new PortsCountResponseFieldDescriptor(),
                    new PortsResponseFieldDescriptor(),
                };
        }

        /// <summary>
        /// Target is the only identifying field. SetOnuRstpControlRequest.SendResult uses the same
        /// field to check that a reply belongs to its request.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {new TargetIDFieldDescriptor()};
        }

        /// <summary>
        /// The Get request has no payload beyond the target ONU, so only the ID field is listed.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                {
                    new TargetIDFieldDescriptor(),
                };
        }

        /// <summary>
        /// Same nine fields as GetAllFields, because every field apart from Target exists only on
        /// the response side of the Get message.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                {
                    new TargetIDFieldDescriptor(),
                    new BridgePriResponseFieldDescriptor(),
                    new BridgeModeResponseFieldDescriptor(),
                    new ReservedResponseFieldDescriptor(),
                    new MaxAgeWhenRootResponseFieldDescriptor(),
                    new HelloTimeWhenRootResponseFieldDescriptor(),
                    new ForwardDelayWhenRootResponseFieldDescriptor(),
                    new PortsCountResponseFieldDescriptor(),
                    new PortsResponseFieldDescriptor(),
                };
        }

        /// <summary>
        /// Unlike the other field descriptors, this one accepts all four classes of the Get/Set
        /// pair, because each of them carries Target.
        /// </summary>
        private class TargetIDFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName
            {
                get { return "Target"; }
            }

            public override string LongName
            {
                get { return "Target"; }
            }

            public override string Description
            {
                get { return @"Target ONU MAC address"; }
            }

            public override MacAddress GetValue(object parent)
            {
                // Null is rejected before any type test, so a null parent throws
                // ArgumentNullException rather than the ArgumentException used for a parent of the
                // wrong type.
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetOnuRstpControlRequest)
                {
                    return ((GetOnuRstpControlRequest)parent).Target;
                }
                if (parent is GetOnuRstpControlResponse)
                {
                    return ((GetOnuRstpControlResponse)parent).Target;
                }
                if (parent is SetOnuRstpControlRequest)
                {
                    return ((SetOnuRstpControlRequest)parent).Target;
                }
                if (parent is SetOnuRstpControlResponse)
                {
                    return ((SetOnuRstpControlResponse)parent).Target;
                }
                // Reached only when the parent is none of the four message classes, for example a
                // message of another ID.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// For a SetOnuRstpControlRequest parent, a null value throws ArgumentNullException in
            /// the Target setter. The MacAddress object is stored as given, not copied.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetOnuRstpControlRequest)
                {
                    ((GetOnuRstpControlRequest)parent).Target = value;
                    return;
                }
                if (parent is GetOnuRstpControlResponse)
                {
                    ((GetOnuRstpControlResponse)parent).Target = value;
                    return;
                }
                if (parent is SetOnuRstpControlRequest)
                {
                    ((SetOnuRstpControlRequest)parent).Target = value;
                    return;
                }
                if (parent is SetOnuRstpControlResponse)
                {
                    ((SetOnuRstpControlResponse)parent).Target = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accepts only the Get response and the Set request, the two classes that carry the full
        /// bridge configuration. A Get request or Set response parent throws ArgumentException.
        /// </summary>
        private class BridgePriResponseFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get { return "BridgePri"; }
            }

            public override string LongName
            {
                get { return "Bridge Pri"; }
            }

            public override string Description
            {
                get { return @"Bridge priority"; }
            }

            public override ushort GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetOnuRstpControlResponse)
                {
                    return ((GetOnuRstpControlResponse)parent).BridgePri;
                }
                if (parent is SetOnuRstpControlRequest)
                {
                    return ((SetOnuRstpControlRequest)parent).BridgePri;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, ushort value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetOnuRstpControlResponse)
                {
                    ((GetOnuRstpControlResponse)parent).BridgePri = value;
                    return;
                }
                if (parent is SetOnuRstpControlRequest)
                {
                    ((SetOnuRstpControlRequest)parent).BridgePri = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Same two parent types as BridgePri. The value is an OnuRstpBridgeMode, which the Set
        /// request packs as a single byte.
        /// </summary>
        private class BridgeModeResponseFieldDescriptor : FieldDescriptor<OnuRstpBridgeMode>
        {
            public override string ShortName
            {
                get { return "BridgeMode"; }
            }

            public override string LongName
            {
                get { return "Bridge Mode"; }
            }

            public override string Description
            {
                get { return @"RSTP bridge mode"; }
            }

            public override OnuRstpBridgeMode GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetOnuRstpControlResponse)
                {
                    return ((GetOnuRstpControlResponse)parent).BridgeMode;
                }
                if (parent is SetOnuRstpControlRequest)
                {
                    return ((SetOnuRstpControlRequest)parent).BridgeMode;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, OnuRstpBridgeMode value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetOnuRstpControlResponse)
                {
                    ((GetOnuRstpControlResponse)parent).BridgeMode = value;
                    return;
                }
                if (parent is SetOnuRstpControlRequest)
                {
                    ((SetOnuRstpControlRequest)parent).BridgeMode = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Exposed like any other field even though its description says not to use it. Its value
        /// is still packed as one byte between BridgeMode and MaxAgeWhenRoot in the Set request.
        /// </summary>
        private class ReservedResponseFieldDescriptor : FieldDescriptor<byte>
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
                get { return @"Reserved -- do not use"; }
            }

            public override byte GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetOnuRstpControlResponse)
                {
                    return ((GetOnuRstpControlResponse)parent).Reserved;
                }
                if (parent is SetOnuRstpControlRequest)
                {
                    return ((SetOnuRstpControlRequest)parent).Reserved;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, byte value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetOnuRstpControlResponse)
                {
                    ((GetOnuRstpControlResponse)parent).Reserved = value;
                    return;
                }
                if (parent is SetOnuRstpControlRequest)
                {
                    ((SetOnuRstpControlRequest)parent).Reserved = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Ushort field. The Set request packs it as two bytes right after Reserved.
        /// </summary>
        private class MaxAgeWhenRootResponseFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get { return "MaxAgeWhenRoot"; }
            }

            public override string LongName
            {
                get { return "Max Age When Root"; }
            }

            public override string Description
            {
                get { return @"Maximum age when root"; }
            }

            public override ushort GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetOnuRstpControlResponse)
                {
                    return ((GetOnuRstpControlResponse)parent).MaxAgeWhenRoot;
                }
                if (parent is SetOnuRstpControlRequest)
                {
                    return ((SetOnuRstpControlRequest)parent).MaxAgeWhenRoot;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, ushort value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetOnuRstpControlResponse)
                {
                    ((GetOnuRstpControlResponse)parent).MaxAgeWhenRoot = value;
                    return;
                }
                if (parent is SetOnuRstpControlRequest)
                {
                    ((SetOnuRstpControlRequest)parent).MaxAgeWhenRoot = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Ushort field. By its description the unit is 10 ms, so a stored value of 200 means 2
        /// seconds.
        /// </summary>
        private class HelloTimeWhenRootResponseFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get { return "HelloTimeWhenRoot"; }
            }

            public override string LongName
            {
                get { return "Hello Time When Root"; }
            }

            public override string Description
            {
                // Text shown to users as the unit of the raw value. Editors display this, so it
                // should stay in step with how the device reads the field.
                get { return @"Hello time when root (x 10ms)"; }
            }

            public override ushort GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetOnuRstpControlResponse)
                {
                    return ((GetOnuRstpControlResponse)parent).HelloTimeWhenRoot;
                }
                if (parent is SetOnuRstpControlRequest)
                {
                    return ((SetOnuRstpControlRequest)parent).HelloTimeWhenRoot;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, ushort value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetOnuRstpControlResponse)
                {
                    ((GetOnuRstpControlResponse)parent).HelloTimeWhenRoot = value;
                    return;
                }
                if (parent is SetOnuRstpControlRequest)
                {
                    ((SetOnuRstpControlRequest)parent).HelloTimeWhenRoot = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Ushort in the same 10 ms unit as HelloTimeWhenRoot: a value of 1500 means 15 seconds.
        /// </summary>
        private class ForwardDelayWhenRootResponseFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get { return "ForwardDelayWhenRoot"; }
            }

            public override string LongName
            {
                get { return "Forward Delay When Root"; }
            }

            public override string Description
            {
                get { return @"Forward delay when root (x 10ms)"; }
            }

            public override ushort GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetOnuRstpControlResponse)
                {
                    return ((GetOnuRstpControlResponse)parent).ForwardDelayWhenRoot;
                }
                if (parent is SetOnuRstpControlRequest)
                {
                    return ((SetOnuRstpControlRequest)parent).ForwardDelayWhenRoot;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, ushort value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetOnuRstpControlResponse)
                {
                    ((GetOnuRstpControlResponse)parent).ForwardDelayWhenRoot = value;
                    return;
                }
                if (parent is SetOnuRstpControlRequest)
                {
                    ((SetOnuRstpControlRequest)parent).ForwardDelayWhenRoot = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Read-only count field. It overrides no SetValue, and on the Set request the count comes
        /// from Ports.Count, so the list is always the single source of the count.
        /// </summary>
        private class PortsCountResponseFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "PortsCount"; }
            }

            public override string LongName
            {
                get { return "Ports Count"; }
            }

            public override string Description
            {
                get { return @"Number of elements in Ports"; }
            }

            /// <summary>
            /// Tells the framework not to offer editing. To change the count, add or remove entries
            /// in Ports instead.
            /// </summary>
            public override bool CanSetValue
            {
                get { return false; }
            }

            /// <summary>
            /// On a Set request this returns Ports.Count cast to byte, so a list of 3 entries
            /// reports 3.
            /// </summary>
            public override byte GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetOnuRstpControlResponse)
                {
                    return ((GetOnuRstpControlResponse)parent).PortsCount;
                }
                if (parent is SetOnuRstpControlRequest)
                {
                    return ((SetOnuRstpControlRequest)parent).PortsCount;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Bounded list of port entries. GetListInfo ties it to PortsCount so list editors know
        /// which field holds its size.
        /// </summary>
        private class PortsResponseFieldDescriptor : FieldDescriptor<BoundedList<OnuRstpControlPort>>
        {
            public override string ShortName
            {
                get { return "Ports"; }
            }

            public override string LongName
            {
                get { return "Ports"; }
            }

            public override string Description
            {
                get { return @"RSTP port information (x 10ms)"; }
            }

            /// <summary>
            /// Supplies list metadata so editors can edit the entries. Only the count field
            /// argument is set, to PortsCount, and the other three are left null.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                // A fresh PortsCount descriptor is created on each call, matching the stateless
                // pattern used elsewhere in this class.
                return new ListFieldInfo<OnuRstpControlPort>(null, null, new PortsCountResponseFieldDescriptor(), null);
            }

            public override BoundedList<OnuRstpControlPort> GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetOnuRstpControlResponse)
                {
                    return ((GetOnuRstpControlResponse)parent).Ports;
                }
                if (parent is SetOnuRstpControlRequest)
                {
                    return ((SetOnuRstpControlRequest)parent).Ports;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// The new list is assigned as given, not copied. On a Set request the Ports setter
            /// throws ArgumentNullException for null and ArgumentException when the list's
            /// MinimumEntries or MaximumEntries differ from the current list's, so a replacement
            /// list must be built with the same bounds.
            /// </summary>
            public override void SetValue(object parent, BoundedList<OnuRstpControlPort> value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent is GetOnuRstpControlResponse)
                {
                    ((GetOnuRstpControlResponse)parent).Ports = value;
                    return;
                }
                if (parent is SetOnuRstpControlRequest)
                {
                    ((SetOnuRstpControlRequest)parent).Ports = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

    }
}
