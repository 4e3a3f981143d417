/*
 * Describes message 32797 to the message framework: the response type is Ipv6DynamicUnbindMessage,
 * there is no request type, and the only field is Param, of type AutoIPv6BindParams. The nested
 * field descriptor reads and writes Param on an object passed in as a plain object, after checking
 * its type. No request or response converters are given.
 */
using System;
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip {
    internal sealed class Ipv6DynamicUnbindDescriptor : MessageDescriptor {
        /// <summary>
        /// Null marks this as a response-only message with no request type.
        /// </summary>
        public override Type RequestType {
            get { return null; }
        }

        public override Type ResponseType {
            get { return typeof(Ipv6DynamicUnbindMessage); }
        }

        /// <summary>
        /// The ID under which the framework knows this descriptor; it has to match the ID that the
        /// response type carries.
        /// </summary>
        public override ushort MessageID {
            get { return 32797; }
        }

        public override string ShortName {
            get { return "Ipv6DynamicUnbind"; }
        }

        public override string LongName {
            get { return "IPv6 Dynamic Unbind"; }
        }

        public override string Description {
            get { return "Sent whenever a dynamic IP/MAC binding has removed from the OLT"; }
        }

        public override ICategory Category {
            get { return Categories.Layer3; }
        }

        /// <summary>
        /// Each get returns a new empty array, so neither direction has a conversion step.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters {
            get { return new IMessageConverter[] {
                                                     
                                                 }; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters {
            get { return new IMessageConverter[] {
                                                     
                                                 }; }
        }

        /// <summary>
        /// Param is the one field and it is part of the response, so both lists contain a single
        /// new Param descriptor on each call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            return new IFieldDescriptor[] { new ParamResponseFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            return new IFieldDescriptor[] { new ParamResponseFieldDescriptor() };
        }

        private class ParamResponseFieldDescriptor : FieldDescriptor<AutoIPv6BindParams> {
            public override string ShortName {
                get { return "Param"; }
            }

            public override string LongName {
                get { return "Param"; }
            }

            public override string Description {
                get { return "Binding parameters"; }
            }

            /// <summary>
            /// A null parent gives ArgumentNullException. An object that cannot be assigned to
            /// Ipv6DynamicUnbindMessage gives ArgumentException. Otherwise Param is read after a
            /// cast.
            /// </summary>
            public override AutoIPv6BindParams GetValue(object parent) {
                if(parent == null) { throw new ArgumentNullException("parent"); }
			
                if(parent != null && typeof(Ipv6DynamicUnbindMessage).IsAssignableFrom(parent.GetType())) {
                    return ((Ipv6DynamicUnbindMessage)parent).Param;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Applies the same null and type checks as GetValue, then assigns value to the
            /// message's Param property.
            /// </summary>
            public override void SetValue(object parent, AutoIPv6BindParams value) {
                if(parent == null) { throw new ArgumentNullException("parent"); }
			
                if(parent != null && typeof(Ipv6DynamicUnbindMessage).IsAssignableFrom(parent.GetType())) {
                    ((Ipv6DynamicUnbindMessage)parent).Param = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
