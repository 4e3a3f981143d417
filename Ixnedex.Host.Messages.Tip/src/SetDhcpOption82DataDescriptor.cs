/*
 * Describes message 160, which sets OLT DHCP option 82 data, to the message framework. It supplies
 * the request and response types, names, the Layer3 category, field lists and one converter each
 * way to the Get message. Nested field descriptors read or write Target, DataCount and Data on a
 * parent object by testing its runtime type against the Get and Set DHCP option 82 classes and
 * casting. DataCount can only be read through this descriptor. It is also the count field that
 * Data's list info points to. Field lists are built anew on every call.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip {
    /// <summary>
    /// Internal and sealed like the other descriptors; the framework uses it only through its
    /// MessageDescriptor overrides.
    /// </summary>
    internal sealed class SetDhcpOption82DataDescriptor : MessageDescriptor {

        /// <inheritdoc />
        public override Type RequestType {
            get {
                return typeof(SetDhcpOption82DataRequest);
            }
        }

        /// <inheritdoc />
        public override Type ResponseType {
            get {
                return typeof(SetDhcpOption82DataResponse);
            }
        }

        /// <inheritdoc />
        public override ushort MessageID {
            get {
                // The counterpart Get message is passed as 159 in both converters below.
                return 160;
            }
        }

        /// <inheritdoc />
        public override string ShortName {
            get {
                return "SetDhcpOption82Data";
            }
        }

        /// <inheritdoc />
        public override string LongName {
            get {
                return "Set DHCP Option 82 Data";
            }
        }

        /// <inheritdoc />
        public override string Description {
            get {
                return "OLT DHCP Option 82 data";
            }
        }

        /// <inheritdoc />
        public override ICategory Category {
            get {
                return Categories.Layer3;
            }
        }

        /// <inheritdoc />
        public override IEnumerable<IMessageConverter> RequestConverters {
            get {
                // One converter, from a Set request to a Get response, done by the request's own
                // ToGetResponse method.
                return new IMessageConverter[] {
                           new MessageConverter<SetDhcpOption82DataRequest, GetDhcpOption82DataResponse>(
                               "To Get DHCP Option 82 Data Response",
                               159,
                               ToGetResponse),
                       };
            }
        }

        /// <inheritdoc />
        public override IEnumerable<IMessageConverter> ResponseConverters {
            get {
                // One converter, from a Set response to a Get request, done by the response's own
                // ToGetRequest method.
                return new IMessageConverter[] {
                           new MessageConverter<SetDhcpOption82DataResponse, GetDhcpOption82DataRequest>(
                               "To Get DHCP Option 82 Data Request",
                               159,
                               ToGetRequest),
                       };
            }
        }

        /// <summary>
        /// Static adapter for MessageConverter's delegate; a null source throws
        /// NullReferenceException on the call.
        /// </summary>
        private static GetDhcpOption82DataResponse ToGetResponse(SetDhcpOption82DataRequest source) {
            return source.ToGetResponse();
        }

        /// <summary>
        /// Same forwarding pattern for the response direction.
        /// </summary>
        private static GetDhcpOption82DataRequest ToGetRequest(SetDhcpOption82DataResponse source) {
            return source.ToGetRequest();
        }

        /// <inheritdoc />
        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            // Target, then DataCount, then Data: the same order as GetRequestFields.
            return new IFieldDescriptor[] { new TargetIDFieldDescriptor(), new DataCountResponseFieldDescriptor(), new DataResponseFieldDescriptor()
            };
        }

        /// <inheritdoc />
        public override IEnumerable<IFieldDescriptor> GetIDFields() {
            // Target is the only ID field and the only field this descriptor accepts on all four
            // Get and Set types.
            return new IFieldDescriptor[] {
                       new TargetIDFieldDescriptor(),
                   };
        }

        /// <inheritdoc />
        public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            // The request lists all three fields. DataCount appears here even though its
            // descriptor returns false from CanSetValue.
            return new IFieldDescriptor[] { new TargetIDFieldDescriptor(), new DataCountResponseFieldDescriptor(), new DataResponseFieldDescriptor()
            };
        }

        /// <inheritdoc />
        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            // Per this descriptor, the Set response carries only Target.
            return new IFieldDescriptor[] {
                       new TargetIDFieldDescriptor(),
                   };
        }

        /// <summary>
        /// Target is accepted on the Get and Set requests and responses alike, the same pattern Onu
        /// follows in the VLAN ethertype descriptor.
        /// </summary>
        private class TargetIDFieldDescriptor : FieldDescriptor<MacAddress> {
            /// <inheritdoc />
            public override string ShortName {
                get {
                    return "Target";
                }
            }

            /// <inheritdoc />
            public override string LongName {
                get {
                    return "Target";
                }
            }

            /// <inheritdoc />
            public override string Description {
                get {
                    return "Target OLT logical link";
                }
            }

            /// <inheritdoc />
            public override MacAddress GetValue(object parent) {
                // A null parent throws ArgumentNullException before any type test.
                if(parent == null) {
                    throw new ArgumentNullException("parent");
                }

                // Tests run in order and the first type that matches decides which property is
                // read.
                if(parent != null && typeof(GetDhcpOption82DataRequest).IsAssignableFrom(parent.GetType())) {
                    return ((GetDhcpOption82DataRequest)parent).Target;
                }

                if(parent != null && typeof(GetDhcpOption82DataResponse).IsAssignableFrom(parent.GetType())) {
                    return ((GetDhcpOption82DataResponse)parent).Target;
                }

                if(parent != null && typeof(SetDhcpOption82DataRequest).IsAssignableFrom(parent.GetType())) {
                    return ((SetDhcpOption82DataRequest)parent).Target;
                }

                if(parent != null && typeof(SetDhcpOption82DataResponse).IsAssignableFrom(parent.GetType())) {
                    return ((SetDhcpOption82DataResponse)parent).Target;
                }

                // Any other parent type throws ArgumentException.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <inheritdoc />
            public override void SetValue(object parent, MacAddress value) {
                if(parent == null) {
                    throw new ArgumentNullException("parent");
                }

                // Writes use the same type order as GetValue, so a parent is read and written
                // through the same cast.
                if(parent != null && typeof(GetDhcpOption82DataRequest).IsAssignableFrom(parent.GetType())) {
                    ((GetDhcpOption82DataRequest)parent).Target = value;
                    return;
                }

                if(parent != null && typeof(GetDhcpOption82DataResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetDhcpOption82DataResponse)parent).Target = value;
                    return;
                }

                if(parent != null && typeof(SetDhcpOption82DataRequest).IsAssignableFrom(parent.GetType())) {
                    ((SetDhcpOption82DataRequest)parent).Target = value;
                    return;
                }

                if(parent != null && typeof(SetDhcpOption82DataResponse).IsAssignableFrom(parent.GetType())) {
                    ((SetDhcpOption82DataResponse)parent).Target = value;
                    return;
                }

                // Nothing is written when the parent matches none of the four types.
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }
        /// <summary>
        /// A byte, so it reports 0 to 255. Only the Get response and the Set request are accepted
        /// as parent. There is no SetValue override, only GetValue.
        /// </summary>
        private class DataCountResponseFieldDescriptor : FieldDescriptor<byte> {
            /// <inheritdoc />
            public override string ShortName {
                get {
                    return "DataCount";
                }
            }

            /// <inheritdoc />
            public override string LongName {
                get {
                    return "Data Count";
                }
            }

            /// <inheritdoc />
            public override string Description {
                get {
                    return "Number of elements in Data";
                }
            }

            /// <inheritdoc />
            public override bool CanSetValue {
                get {
                    // Returning false marks this field as not writable through the descriptor; its
                    // value is read from the message's DataCount.
                    return false;
                }
            }

            /// <inheritdoc />
            public override byte GetValue(object parent) {
                if(parent == null) {
                    throw new ArgumentNullException("parent");
                }

                // Reads DataCount from the Get response; the Set request is tried next.
                if(parent != null && typeof(GetDhcpOption82DataResponse).IsAssignableFrom(parent.GetType())) {
                    return ((GetDhcpOption82DataResponse)parent).DataCount;
                }

                if(parent != null && typeof(SetDhcpOption82DataRequest).IsAssignableFrom(parent.GetType())) {
                    return ((SetDhcpOption82DataRequest)parent).DataCount;
                }

                // Thrown for the Get request and the Set response, which have no DataCount here.
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }
        /// <summary>
        /// Exposes Data as a BoundedList&lt;byte&gt; on the same two parents as DataCount.
        /// </summary>
        private class DataResponseFieldDescriptor : FieldDescriptor<BoundedList<byte>> {
            /// <inheritdoc />
            public override string ShortName {
                get {
                    return "Data";
                }
            }

            /// <inheritdoc />
            public override string LongName {
                get {
                    return "Data";
                }
            }

            /// <inheritdoc />
            public override string Description {
                get {
                    return "Arbitrary DHCP option 82 data";
                }
            }

            /// <inheritdoc />
            public override FieldDisplayMode DisplayMode {
                get {
                    // List display mode goes with GetListInfo below, which supplies the count
                    // field for the list.
                    return FieldDisplayMode.List;
                }
            }

            /// <inheritdoc />
            public override IListFieldInfo GetListInfo() {
                // Passes DataCount as the list's count field. The null arguments leave the other
                // list options unset.
                return new ListFieldInfo<byte>(null, null, new DataCountResponseFieldDescriptor(), null);
            }

            /// <inheritdoc />
            public override BoundedList<byte> GetValue(object parent) {
                if(parent == null) {
                    throw new ArgumentNullException("parent");
                }

                if(parent != null && typeof(GetDhcpOption82DataResponse).IsAssignableFrom(parent.GetType())) {
                    // Returns the list object held by the Get response's Data property.
                    return ((GetDhcpOption82DataResponse)parent).Data;
                }

                if(parent != null && typeof(SetDhcpOption82DataRequest).IsAssignableFrom(parent.GetType())) {
                    return ((SetDhcpOption82DataRequest)parent).Data;
                }

                // Any parent other than the Get response or Set request throws ArgumentException.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <inheritdoc />
            public override void SetValue(object parent, BoundedList<byte> value) {
                if(parent == null) {
                    throw new ArgumentNullException("parent");
                }

                // Assigns the given list object to the Get response's Data property as a whole.
                if(parent != null && typeof(GetDhcpOption82DataResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetDhcpOption82DataResponse)parent).Data = value;
                    return;
                }

                // The Set request's Data is replaced the same way when the first test fails.
                if(parent != null && typeof(SetDhcpOption82DataRequest).IsAssignableFrom(parent.GetType())) {
                    ((SetDhcpOption82DataRequest)parent).Data = value;
                    return;
                }

                // Nothing is assigned when neither type matches.
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }
    }
}
