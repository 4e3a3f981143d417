/*
 * Describes message 426 to the message framework. It pairs SetTelbezoOnuFastLeaveControlRequest
 * with SetTelbezoOnuFastLeaveControlResponse, supplies display names and the Telbezo category, and
 * declares the field sets. The request carries the target ONU address and the fast leave state to
 * apply, while the response carries only the address. The field lists and the nested accessors
 * follow that split. Each accessor checks and casts an untyped parent object before touching a
 * property, and no converters are declared.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip {
    internal sealed class SetTelbezoOnuFastLeaveControlDescriptor :
        MessageDescriptor {
        public override Type RequestType {
            get {
                return typeof (SetTelbezoOnuFastLeaveControlRequest);
            }
        }

        public override Type ResponseType {
            get {
                return typeof (SetTelbezoOnuFastLeaveControlResponse);
            }
        }

        /// <summary>
        /// This must match the ID of 426 returned by SetTelbezoOnuFastLeaveControlRequest and
        /// SetTelbezoOnuFastLeaveControlResponse.
        /// </summary>
        public override ushort MessageID {
            get {
                return 426;
            }
        }

        public override string ShortName {
            get {
                return "SetTelbezoOnuFastLeaveControl";
            }
        }

        public override string LongName {
            get {
                return "TELBEZO Set ONU Fast Leave Control";
            }
        }

        public override string Description {
            get {
                return "Set TELBEZO ONU fast leave control";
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
        /// Lists TargetOnu, then FastLeaveActivated, the same order GetRequestFields uses. New
        /// descriptor instances are created on every call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            return new IFieldDescriptor[] {
                new TargetOnuIDFieldDescriptor(),
                new FastLeaveActivatedRequestFieldDescriptor()
            };
        }

        /// <summary>
        /// TargetOnu is the only field shared by request and response, and it is the only ID field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields() {
            return new IFieldDescriptor[] { new TargetOnuIDFieldDescriptor() };
        }

        /// <summary>
        /// Here the request side holds both fields, the reverse of the get message, where the state
        /// lives on the response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            return new IFieldDescriptor[] {
                new TargetOnuIDFieldDescriptor(),
                new FastLeaveActivatedRequestFieldDescriptor()
            };
        }

        /// <summary>
        /// The response lists only the address, because FastLeaveActivated's accessors reject
        /// response objects with ArgumentException.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            return new IFieldDescriptor[] { new TargetOnuIDFieldDescriptor() };
        }

        /// <summary>
        /// Accessor for the target address that accepts either message type, so one descriptor
        /// class serves the request, response and ID field lists.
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
            /// Null throws ArgumentNullException before any type test. After that the request type
            /// is tried, then the response type, and IsAssignableFrom also admits subtypes. For
            /// example, passing a response returns its TargetOnu, while any other object throws
            /// ArgumentException.
            /// </summary>
            public override MacAddress GetValue(object parent) {
                if (parent == null) {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null
                    && typeof(SetTelbezoOnuFastLeaveControlRequest).
                          IsAssignableFrom(parent.GetType())) {
                    return (
                        (SetTelbezoOnuFastLeaveControlRequest) parent).TargetOnu;
                }
                if (parent != null
                    && typeof(SetTelbezoOnuFastLeaveControlResponse).
                          IsAssignableFrom(parent.GetType())) {
                    return (
                        (SetTelbezoOnuFastLeaveControlResponse) parent).TargetOnu;
                }
                throw new ArgumentException(
                    "parent was not of correct type for this field");
            }

            /// <summary>
            /// Returns right after the first matching assignment. The value goes to the message's
            /// TargetOnu setter unchanged, and that setter throws ArgumentNullException on null.
            /// </summary>
            public override void SetValue(object parent, MacAddress value) {
                if (parent == null) {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null
                    && typeof(SetTelbezoOnuFastLeaveControlRequest).
                          IsAssignableFrom(parent.GetType())) {
                    ((SetTelbezoOnuFastLeaveControlRequest) parent).TargetOnu =
                        value;
                    return;
                }
                if (parent != null
                    && typeof(SetTelbezoOnuFastLeaveControlResponse).
                          IsAssignableFrom(parent.GetType())) {
                    ((SetTelbezoOnuFastLeaveControlResponse) parent).TargetOnu =
                        value;
                    return;
                }
                throw new ArgumentException(
                    "parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for the fast leave state to apply, which only the request carries.
        /// </summary>
        private class FastLeaveActivatedRequestFieldDescriptor :
            FieldDescriptor<TelbezoOnuFastLeaveState> {
            public override string ShortName {
                get {
                    return "FastLeaveActivated";
                }
            }

            public override string LongName {
                get {
                    return "Fast Leave Activated";
                }
            }

            public override string Description {
                get {
                    return "Whether or not fast leave is allowed";
                }
            }

            /// <summary>
            /// Only a SetTelbezoOnuFastLeaveControlRequest or a subtype passes. A response object
            /// falls through to the ArgumentException, which matches its absence from
            /// GetResponseFields.
            /// </summary>
            public override TelbezoOnuFastLeaveState GetValue(object parent) {
                if (parent == null) {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null
                    && typeof(SetTelbezoOnuFastLeaveControlRequest).
                          IsAssignableFrom(parent.GetType())) {
                    return (
                        (SetTelbezoOnuFastLeaveControlRequest) parent).
                        FastLeaveActivated;
                }
                throw new ArgumentException(
                    "parent was not of correct type for this field");
            }

            /// <summary>
            /// Applies the same null and type rules as GetValue. The enum value is stored as given,
            /// with no range check.
            /// </summary>
            public override void SetValue(object parent,
                TelbezoOnuFastLeaveState value) {
                if (parent == null) {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null
                    && typeof(SetTelbezoOnuFastLeaveControlRequest).
                          IsAssignableFrom(parent.GetType())) {
                    ((SetTelbezoOnuFastLeaveControlRequest) parent).
                        FastLeaveActivated = value;
                    return;
                }
                throw new ArgumentException(
                    "parent was not of correct type for this field");
            }
        }
    }
}
