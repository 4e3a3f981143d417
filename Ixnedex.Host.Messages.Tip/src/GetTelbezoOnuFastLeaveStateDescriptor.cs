/*
 * Describes message 425 to the message framework. It pairs the GetTelbezoOnuFastLeaveStateRequest
 * and GetTelbezoOnuFastLeaveStateResponse types, supplies display names and the Telbezo category,
 * and declares which fields belong to the request, the response and the ID set. Field access goes
 * through two nested FieldDescriptor subclasses, which check and cast an untyped parent object
 * before reading or writing a property. The target ONU address is reachable on both message types,
 * while the fast leave state exists only on the response, and the field lists mirror that split.
 * No converters are declared in either direction.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip {
    internal sealed class GetTelbezoOnuFastLeaveStateDescriptor :
        MessageDescriptor {
        public override Type RequestType {
            get {
                return typeof (GetTelbezoOnuFastLeaveStateRequest);
            }
        }

        public override Type ResponseType {
            get {
                return typeof (GetTelbezoOnuFastLeaveStateResponse);
            }
        }

        public override ushort MessageID {
            get {
                return 425;
            }
        }

        public override string ShortName {
            get {
                return "GetTelbezoOnuFastLeaveState";
            }
        }

        public override string LongName {
            get {
                return "TELBEZO Get ONU Fast Leave State";
            }
        }

        public override string Description {
            get {
                return "Get TELBEZO ONU current fast leave state";
            }
        }

        public override ICategory Category {
            get {
                return Categories.Telbezo;
            }
        }

        public override IEnumerable<IMessageConverter> RequestConverters {
            get {
                // Returns an empty array rather than null, so callers that enumerate converters
                // simply see no entries.
                return new IMessageConverter[]{ };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters {
            get {
                return new IMessageConverter[]{ };
            }
        }

        /// <summary>
        /// The union of both sides: TargetOnu once, then FastLeaveEnabled, in the same order
        /// GetResponseFields uses. A new array of new descriptor instances is built on every call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            return new IFieldDescriptor[] {
                new TargetOnuIDFieldDescriptor(),
                new FastLeaveEnabledResponseFieldDescriptor()
            };
        }

        /// <summary>
        /// TargetOnu is the only field present on both the request and the response, and it is the
        /// only ID field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields() {
            return new IFieldDescriptor[] { new TargetOnuIDFieldDescriptor() };
        }

        /// <summary>
        /// The request carries only the target address, because FastLeaveEnabled's accessors reject
        /// request objects with ArgumentException.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            return new IFieldDescriptor[] { new TargetOnuIDFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            return new IFieldDescriptor[] {
                new TargetOnuIDFieldDescriptor(),
                new FastLeaveEnabledResponseFieldDescriptor()
            };
        }

        /// <summary>
        /// Accessor for the target ONU address that accepts either message type, so one descriptor
        /// class serves both the request and the response field lists.
        /// </summary>
        private class TargetOnuIDFieldDescriptor :
            FieldDescriptor<MacAddress> {
            public override string ShortName {
                get {
                    return "TargetOnu";
                }
            }

            public override string LongName {
                get {
                    return "Target ONU";
                }
            }

            public override string Description {
                get {
                    return "Target ONU MAC address";
                }
            }

            /// <summary>
            /// Null is rejected before any type test. After that the request type is tried first,
            /// then the response type, and IsAssignableFrom also admits subtypes. For example, a
            /// response yields its TargetOnu, while a string throws ArgumentException.
            /// </summary>
            public override MacAddress GetValue(object parent) {
                if (parent == null) {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null
                    && typeof(GetTelbezoOnuFastLeaveStateRequest).
                          IsAssignableFrom(parent.GetType())) {
                    return (
                        (GetTelbezoOnuFastLeaveStateRequest) parent).TargetOnu;
                }
                if (parent != null
                    && typeof(GetTelbezoOnuFastLeaveStateResponse).
                          IsAssignableFrom(parent.GetType())) {
                    return (
                        (GetTelbezoOnuFastLeaveStateResponse) parent).TargetOnu;
                }
                throw new ArgumentException(
                    "parent was not of correct type for this field");
            }

            /// <summary>
            /// Mirrors GetValue and returns right after the first matching assignment, so at most
            /// one branch runs. The value is handed to the message's TargetOnu setter unchanged,
            /// including null.
            /// </summary>
            public override void SetValue(object parent, MacAddress value) {
                if (parent == null) {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null
                    && typeof(GetTelbezoOnuFastLeaveStateRequest).
                          IsAssignableFrom(parent.GetType())) {
                    ((GetTelbezoOnuFastLeaveStateRequest) parent).TargetOnu =
                        value;
                    return;
                }
                if (parent != null
                    && typeof(GetTelbezoOnuFastLeaveStateResponse).
                          IsAssignableFrom(parent.GetType())) {
                    ((GetTelbezoOnuFastLeaveStateResponse) parent).TargetOnu =
                        value;
                    return;
                }
                throw new ArgumentException(
                    "parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for the fast leave state, which only the response carries. For that reason it
        /// appears in GetAllFields and GetResponseFields but not in GetRequestFields.
        /// </summary>
        private class FastLeaveEnabledResponseFieldDescriptor :
            FieldDescriptor<TelbezoOnuFastLeaveState> {
            public override string ShortName {
                get {
                    return "FastLeaveEnabled";
                }
            }

            public override string LongName {
                get {
                    return "Fast Leave Enabled";
                }
            }

            public override string Description {
                get {
                    return "Whether or not fast leave is enabled";
                }
            }

            /// <summary>
            /// Only a GetTelbezoOnuFastLeaveStateResponse or a subtype passes. A request object
            /// falls through to the ArgumentException, which matches its absence from the request
            /// field list.
            /// </summary>
            public override TelbezoOnuFastLeaveState GetValue(object parent) {
                if (parent == null) {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null
                    && typeof(GetTelbezoOnuFastLeaveStateResponse).
                          IsAssignableFrom(parent.GetType())) {
                    return (
                        (GetTelbezoOnuFastLeaveStateResponse) parent).
                        FastLeaveEnabled;
                }
                throw new ArgumentException(
                    "parent was not of correct type for this field");
            }

            /// <summary>
            /// Applies the same null and type rules as GetValue and stores the enum value without
            /// any range check.
            /// </summary>
            public override void SetValue(object parent,
                TelbezoOnuFastLeaveState value) {
                if (parent == null) {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null
                    && typeof(GetTelbezoOnuFastLeaveStateResponse).
                          IsAssignableFrom(parent.GetType())) {
                    ((GetTelbezoOnuFastLeaveStateResponse) parent).
                        FastLeaveEnabled = value;
                    return;
                }
                throw new ArgumentException(
                    "parent was not of correct type for this field");
            }
        }
    }
}
