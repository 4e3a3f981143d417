/*
 * Describes message 32798 to the message framework: Ipv4DynamicBindMessage is the response type,
 * there is no request type, and the only field is Param. The nested field descriptor lets the
 * framework read and write Param on a plain object. It checks the object's type and casts it
 * before touching the property. No converters are supplied in either direction.
 */
using System;
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip {
    internal sealed class Ipv4DynamicBindDescriptor : MessageDescriptor {
        /// <summary>
        /// Null means the message has no request counterpart and is only ever handled as a
        /// response.
        /// </summary>
        public override Type RequestType {
            get { return null; }
        }

        public override Type ResponseType {
            get { return typeof(Ipv4DynamicBindMessage); }
        }

        /// <summary>
        /// Must equal the MessageID that Ipv4DynamicBindMessage reports through IMessagePart, or
        /// the descriptor and the message would disagree on the ID.
        /// </summary>
        public override ushort MessageID {
            get { return 32798; }
        }

        public override string ShortName {
            get { return "Ipv4DynamicBind"; }
        }

        public override string LongName {
            get { return "Ipv4 Dynamic Bind"; }
        }

        public override string Description {
            get { return "Sent whenever a dynamic IP/MAC binding has completed"; }
        }

        public override ICategory Category {
            get { return Categories.Layer3; }
        }

        /// <summary>
        /// Each get builds a new empty array, so there are no request conversion steps;
        /// ResponseConverters below works the same way.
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
        /// Param is the message's only field and it belongs to the response, so both lists hold
        /// just one Param descriptor, created fresh on each call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            return new IFieldDescriptor[] { new ParamResponseFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            return new IFieldDescriptor[] { new ParamResponseFieldDescriptor() };
        }

        private class ParamResponseFieldDescriptor : FieldDescriptor<AutoIPv4BindParams> {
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
            /// A null parent raises ArgumentNullException, and any other object that is not an
            /// Ipv4DynamicBindMessage raises ArgumentException. Because that class is sealed, the
            /// IsAssignableFrom check passes only for that exact type.
            /// </summary>
            public override AutoIPv4BindParams GetValue(object parent) {
                if(parent == null) { throw new ArgumentNullException("parent"); }
			
                if(parent != null && typeof(Ipv4DynamicBindMessage).IsAssignableFrom(parent.GetType())) {
                    return ((Ipv4DynamicBindMessage)parent).Param;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns through the Param property setter, so after the type check a null value is
            /// rejected there with ArgumentNullException and the old Param stays in place.
            /// </summary>
            public override void SetValue(object parent, AutoIPv4BindParams value) {
                if(parent == null) { throw new ArgumentNullException("parent"); }
			
                if(parent != null && typeof(Ipv4DynamicBindMessage).IsAssignableFrom(parent.GetType())) {
                    ((Ipv4DynamicBindMessage)parent).Param = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
