/*
 * Describes message 432 to the message framework: its request and response types, display names,
 * category, and a field descriptor for each value it carries. The framework reads and writes those
 * values through GetValue and SetValue on the nested field descriptors. Each of these takes an
 * untyped parent and picks the matching message class by a chain of type checks. The converters
 * link this Get message to message 433, the Set pair: a Get request turns into a Set response, and
 * a Get response into a Set request. Each conversion calls a method on the source object. The ONU
 * field works on all four message classes, while the other five fields work only on the Get
 * response and the Set request.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

using Utilities;

namespace Ixnedex.Host.Messages.Tip {

    /// <summary>
    /// Stateless description object. Every property and method builds its result on demand, so
    /// repeated calls return equal but separate objects.
    /// </summary>
    internal sealed class GetOnuIPMulticastControlGlobalSnoopingParametersDescriptor : MessageDescriptor {

        public override Type RequestType {
            get { return typeof(GetOnuIPMulticastControlGlobalSnoopingParametersRequest); }
        }

        public override Type ResponseType {
            get { return typeof(GetOnuIPMulticastControlGlobalSnoopingParametersResponse); }
        }

        /// <summary>
        /// 432 is the ID the framework uses for this Get pair. The converters below target 433,
        /// which is the ID the Set request and Set response report through IMessagePart.
        /// </summary>
        public override ushort MessageID { get{return 432;} }

        public override string ShortName { get { return "GetOnuIPMulticastControlGlobalSnoopingParameters"; } }

        public override string LongName { get { return "Get ONU IP Multicast Control Global Snooping Parameters"; } }

        public override string Description { get { return "Manage extended ONU IP multicast snooping parameters"; } }

        public override ICategory Category { get { return Categories.Igmp; } }

        /// <summary>
        /// Each access builds a new array holding one converter. It maps a Get request to a Set
        /// response under message 433 and delegates the work to ToSetResponse below.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters {
            get {
                return new IMessageConverter[] {
                    new MessageConverter<GetOnuIPMulticastControlGlobalSnoopingParametersRequest, SetOnuIPMulticastControlGlobalSnoopingParametersResponse>("To Set ONU IP Multicast Control Global Snooping Parameters Response", 433, ToSetResponse),
                };
            }
        }
        /// <summary>
        /// The response side maps a Get response to a Set request, also under 433. This lets values
        /// read from an ONU become a request that writes them back.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters {
            get {
                return new IMessageConverter[] {
                    new MessageConverter<GetOnuIPMulticastControlGlobalSnoopingParametersResponse, SetOnuIPMulticastControlGlobalSnoopingParametersRequest>("To Set ONU IP Multicast Control Global Snooping Parameters Request", 433, ToSetRequest),
                };
            }
        }
        /// <summary>
        /// The static adapters give each converter a delegate with fixed source and target types.
        /// The conversion itself is done by the source object's own ToSetResponse or ToSetRequest
        /// method.
        /// </summary>
        private static SetOnuIPMulticastControlGlobalSnoopingParametersResponse ToSetResponse(GetOnuIPMulticastControlGlobalSnoopingParametersRequest source) { return source.ToSetResponse(); }
        private static SetOnuIPMulticastControlGlobalSnoopingParametersRequest ToSetRequest(GetOnuIPMulticastControlGlobalSnoopingParametersResponse source) { return source.ToSetRequest(); }

        /// <summary>
        /// GetAllFields and GetResponseFields list the same six descriptors in the same order,
        /// because every value this message carries comes back in the response. Each call returns
        /// fresh descriptor instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            return new IFieldDescriptor[]{
                new OnuIDFieldDescriptor(),
                new RobustnessCountResponseFieldDescriptor(),
                new LastMemberQueryCountResponseFieldDescriptor(),
                new FastLeaveEnabledResponseFieldDescriptor(),
                new IgmpMldModeResponseFieldDescriptor(),
                new OptionsResponseFieldDescriptor(),
            };
        }
        /// <summary>
        /// The ONU is the sole ID field, and GetRequestFields below lists nothing else, because a
        /// Get request only names its target.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields() {
            return new IFieldDescriptor[]{
                new OnuIDFieldDescriptor(),
            };
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            return new IFieldDescriptor[]{
                new OnuIDFieldDescriptor(),
            };
        }
        /// <summary>
        /// The order here, ONU first and Options last, matches the order in which the Set request
        /// packs the same values.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            return new IFieldDescriptor[]{
                new OnuIDFieldDescriptor(),
                new RobustnessCountResponseFieldDescriptor(),
                new LastMemberQueryCountResponseFieldDescriptor(),
                new FastLeaveEnabledResponseFieldDescriptor(),
                new IgmpMldModeResponseFieldDescriptor(),
                new OptionsResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// Reads and writes the ONU MAC address on any of the four message classes of the Get and
        /// Set pairs, since each of them exposes an Onu property.
        /// </summary>
        private class OnuIDFieldDescriptor : FieldDescriptor<MacAddress> {
            public override string ShortName { get { return "Onu"; } }

            public override string LongName { get { return "ONU"; } }

            public override string Description { get { return "Target ONU"; } }

            /// <summary>
            /// Tests the parent against each message class in turn and returns the Onu of the first
            /// match. A null parent throws ArgumentNullException, and a parent of any other type,
            /// for example a string, reaches the final ArgumentException.
            /// </summary>
            public override MacAddress GetValue(object parent) {
                if(parent == null){
                    throw new ArgumentNullException("parent");
                }
                // IsAssignableFrom also accepts subclasses, so if one parent type derived from
                // another, the order of these checks would decide which cast runs.
                if(parent != null && typeof(GetOnuIPMulticastControlGlobalSnoopingParametersRequest).IsAssignableFrom(parent.GetType())) {
                    return ((GetOnuIPMulticastControlGlobalSnoopingParametersRequest)parent).Onu;
                }
                if(parent != null && typeof(GetOnuIPMulticastControlGlobalSnoopingParametersResponse).IsAssignableFrom(parent.GetType())) {
                    return ((GetOnuIPMulticastControlGlobalSnoopingParametersResponse)parent).Onu;
                }
                if(parent != null && typeof(SetOnuIPMulticastControlGlobalSnoopingParametersRequest).IsAssignableFrom(parent.GetType())) {
                    return ((SetOnuIPMulticastControlGlobalSnoopingParametersRequest)parent).Onu;
                }
                if(parent != null && typeof(SetOnuIPMulticastControlGlobalSnoopingParametersResponse).IsAssignableFrom(parent.GetType())) {
                    return ((SetOnuIPMulticastControlGlobalSnoopingParametersResponse)parent).Onu;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Mirrors GetValue with the same type order and the same exceptions. It returns right
            /// after the first matching assignment, so a parent is written at most once.
            /// </summary>
            public override void SetValue(object parent, MacAddress value) {
                if(parent == null){
                    throw new ArgumentNullException("parent");
                }
                if(parent != null && typeof(GetOnuIPMulticastControlGlobalSnoopingParametersRequest).IsAssignableFrom(parent.GetType())) {
                    ((GetOnuIPMulticastControlGlobalSnoopingParametersRequest)parent).Onu = value;
                    return;
                }
                if(parent != null && typeof(GetOnuIPMulticastControlGlobalSnoopingParametersResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetOnuIPMulticastControlGlobalSnoopingParametersResponse)parent).Onu = value;
                    return;
                }
                if(parent != null && typeof(SetOnuIPMulticastControlGlobalSnoopingParametersRequest).IsAssignableFrom(parent.GetType())) {
                    ((SetOnuIPMulticastControlGlobalSnoopingParametersRequest)parent).Onu = value;
                    return;
                }
                if(parent != null && typeof(SetOnuIPMulticastControlGlobalSnoopingParametersResponse).IsAssignableFrom(parent.GetType())) {
                    ((SetOnuIPMulticastControlGlobalSnoopingParametersResponse)parent).Onu = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }

        /// <summary>
        /// Serves the robustness count. Only the Get response and the Set request hold it, so a Set
        /// response, which carries just an Onu, ends in ArgumentException.
        /// </summary>
        private class RobustnessCountResponseFieldDescriptor : FieldDescriptor<byte> {
            public override string ShortName { get { return "RobustnessCount"; } }

            public override string LongName { get { return "Robustness Count"; } }

            public override string Description { get { return "Robustness count"; } }

            /// <summary>
            /// The two checks cover the only classes with a RobustnessCount property. Any other
            /// parent, even one from this same message family, throws.
            /// </summary>
            public override byte GetValue(object parent) {
                if(parent == null){
                    throw new ArgumentNullException("parent");
                }
                if(parent != null && typeof(GetOnuIPMulticastControlGlobalSnoopingParametersResponse).IsAssignableFrom(parent.GetType())) {
                    return ((GetOnuIPMulticastControlGlobalSnoopingParametersResponse)parent).RobustnessCount;
                }
                if(parent != null && typeof(SetOnuIPMulticastControlGlobalSnoopingParametersRequest).IsAssignableFrom(parent.GetType())) {
                    return ((SetOnuIPMulticastControlGlobalSnoopingParametersRequest)parent).RobustnessCount;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes through the typed property of whichever of the two classes matches first, and
            /// throws ArgumentException for any other parent instead of ignoring it.
            /// </summary>
            public override void SetValue(object parent, byte value) {
                if(parent == null){
                    throw new ArgumentNullException("parent");
                }
                if(parent != null && typeof(GetOnuIPMulticastControlGlobalSnoopingParametersResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetOnuIPMulticastControlGlobalSnoopingParametersResponse)parent).RobustnessCount = value;
                    return;
                }
                if(parent != null && typeof(SetOnuIPMulticastControlGlobalSnoopingParametersRequest).IsAssignableFrom(parent.GetType())) {
                    ((SetOnuIPMulticastControlGlobalSnoopingParametersRequest)parent).RobustnessCount = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }

        /// <summary>
        /// Same two supported parents as the robustness count. The byte is copied as is, so 0
        /// through 255 are all accepted here.
        /// </summary>
        private class LastMemberQueryCountResponseFieldDescriptor : FieldDescriptor<byte> {
            public override string ShortName { get { return "LastMemberQueryCount"; } }

            public override string LongName { get { return "Last Member Query Count"; } }

            public override string Description { get { return "Last member query count"; } }

            /// <summary>
            /// Any parent other than a Get response or a Set request throws ArgumentException after
            /// the null check.
            /// </summary>
            public override byte GetValue(object parent) {
                if(parent == null){
                    throw new ArgumentNullException("parent");
                }
                if(parent != null && typeof(GetOnuIPMulticastControlGlobalSnoopingParametersResponse).IsAssignableFrom(parent.GetType())) {
                    return ((GetOnuIPMulticastControlGlobalSnoopingParametersResponse)parent).LastMemberQueryCount;
                }
                if(parent != null && typeof(SetOnuIPMulticastControlGlobalSnoopingParametersRequest).IsAssignableFrom(parent.GetType())) {
                    return ((SetOnuIPMulticastControlGlobalSnoopingParametersRequest)parent).LastMemberQueryCount;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, byte value) {
                if(parent == null){
                    throw new ArgumentNullException("parent");
                }
                if(parent != null && typeof(GetOnuIPMulticastControlGlobalSnoopingParametersResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetOnuIPMulticastControlGlobalSnoopingParametersResponse)parent).LastMemberQueryCount = value;
                    return;
                }
                if(parent != null && typeof(SetOnuIPMulticastControlGlobalSnoopingParametersRequest).IsAssignableFrom(parent.GetType())) {
                    ((SetOnuIPMulticastControlGlobalSnoopingParametersRequest)parent).LastMemberQueryCount = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }

        /// <summary>
        /// Fast leave is a bool that the Set request's Pack writes as a single byte through
        /// BinaryWriter.
        /// </summary>
        private class FastLeaveEnabledResponseFieldDescriptor : FieldDescriptor<bool> {
            public override string ShortName { get { return "FastLeaveEnabled"; } }

            public override string LongName { get { return "Fast Leave Enabled"; } }

            public override string Description { get { return "Fast leave enabled"; } }

            /// <summary>
            /// Reads from the Get response first, then from the Set request, and throws for any
            /// other parent.
            /// </summary>
            public override bool GetValue(object parent) {
                if(parent == null){
                    throw new ArgumentNullException("parent");
                }
                if(parent != null && typeof(GetOnuIPMulticastControlGlobalSnoopingParametersResponse).IsAssignableFrom(parent.GetType())) {
                    return ((GetOnuIPMulticastControlGlobalSnoopingParametersResponse)parent).FastLeaveEnabled;
                }
                if(parent != null && typeof(SetOnuIPMulticastControlGlobalSnoopingParametersRequest).IsAssignableFrom(parent.GetType())) {
                    return ((SetOnuIPMulticastControlGlobalSnoopingParametersRequest)parent).FastLeaveEnabled;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, bool value) {
                if(parent == null){
                    throw new ArgumentNullException("parent");
                }
                if(parent != null && typeof(GetOnuIPMulticastControlGlobalSnoopingParametersResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetOnuIPMulticastControlGlobalSnoopingParametersResponse)parent).FastLeaveEnabled = value;
                    return;
                }
                if(parent != null && typeof(SetOnuIPMulticastControlGlobalSnoopingParametersRequest).IsAssignableFrom(parent.GetType())) {
                    ((SetOnuIPMulticastControlGlobalSnoopingParametersRequest)parent).FastLeaveEnabled = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }

        /// <summary>
        /// The Set request defaults this value to IgmpV12 and packs it as one byte. Values of this
        /// enum outside 0 to 255 would therefore not survive a round trip.
        /// </summary>
        private class IgmpMldModeResponseFieldDescriptor : FieldDescriptor<OnuIgmpMldMode> {
            public override string ShortName { get { return "IgmpMldMode"; } }

            public override string LongName { get { return "IGMP Mld Mode"; } }

            public override string Description { get { return "IGMP/MLD mode"; } }

            /// <summary>
            /// The same type dispatch as the other response fields; no conversion is done on the
            /// enum value.
            /// </summary>
            public override OnuIgmpMldMode GetValue(object parent) {
                if(parent == null){
                    throw new ArgumentNullException("parent");
                }
                if(parent != null && typeof(GetOnuIPMulticastControlGlobalSnoopingParametersResponse).IsAssignableFrom(parent.GetType())) {
                    return ((GetOnuIPMulticastControlGlobalSnoopingParametersResponse)parent).IgmpMldMode;
                }
                if(parent != null && typeof(SetOnuIPMulticastControlGlobalSnoopingParametersRequest).IsAssignableFrom(parent.GetType())) {
                    return ((SetOnuIPMulticastControlGlobalSnoopingParametersRequest)parent).IgmpMldMode;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, OnuIgmpMldMode value) {
                if(parent == null){
                    throw new ArgumentNullException("parent");
                }
                if(parent != null && typeof(GetOnuIPMulticastControlGlobalSnoopingParametersResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetOnuIPMulticastControlGlobalSnoopingParametersResponse)parent).IgmpMldMode = value;
                    return;
                }
                if(parent != null && typeof(SetOnuIPMulticastControlGlobalSnoopingParametersRequest).IsAssignableFrom(parent.GetType())) {
                    ((SetOnuIPMulticastControlGlobalSnoopingParametersRequest)parent).IgmpMldMode = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }

        /// <summary>
        /// Options is an OnuIpmcSnoopingOptions value that the Set request writes on the wire as a
        /// two-byte ushort.
        /// </summary>
        private class OptionsResponseFieldDescriptor : FieldDescriptor<OnuIpmcSnoopingOptions> {
            public override string ShortName { get { return "Options"; } }

            public override string LongName { get { return "Options"; } }

            public override string Description { get { return "Multicast snooping options"; } }

            public override OnuIpmcSnoopingOptions GetValue(object parent) {
                if(parent == null){
                    throw new ArgumentNullException("parent");
                }
                if(parent != null && typeof(GetOnuIPMulticastControlGlobalSnoopingParametersResponse).IsAssignableFrom(parent.GetType())) {
                    return ((GetOnuIPMulticastControlGlobalSnoopingParametersResponse)parent).Options;
                }
                if(parent != null && typeof(SetOnuIPMulticastControlGlobalSnoopingParametersRequest).IsAssignableFrom(parent.GetType())) {
                    return ((SetOnuIPMulticastControlGlobalSnoopingParametersRequest)parent).Options;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Stores the value unchanged. Any combination the enum type allows is accepted, and no
            /// flag check is done here.
            /// </summary>
            public override void SetValue(object parent, OnuIpmcSnoopingOptions value) {
                if(parent == null){
                    throw new ArgumentNullException("parent");
                }
                if(parent != null && typeof(GetOnuIPMulticastControlGlobalSnoopingParametersResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetOnuIPMulticastControlGlobalSnoopingParametersResponse)parent).Options = value;
                    return;
                }
                if(parent != null && typeof(SetOnuIPMulticastControlGlobalSnoopingParametersRequest).IsAssignableFrom(parent.GetType())) {
                    ((SetOnuIPMulticastControlGlobalSnoopingParametersRequest)parent).Options = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }

    }
}
