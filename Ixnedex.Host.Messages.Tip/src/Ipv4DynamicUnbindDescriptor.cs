/*
 * Describes message 32799 to the message framework, with Ipv4DynamicUnbindMessage as its response
 * type and no request type. The message exposes one field, Param, of type AutoIPv4BindParams. A
 * nested field descriptor gets and sets Param on an object handed in as a plain object, after
 * checking that it is the right message type. Both converter lists are empty.
 */
using System;
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip {
    internal sealed class Ipv4DynamicUnbindDescriptor : MessageDescriptor {
        /// <summary>
        /// No request type: the framework only ever treats this message as a response.
        /// </summary>
        public override Type RequestType {
            get { return null; }
        }

        public override Type ResponseType {
            get { return typeof(Ipv4DynamicUnbindMessage); }
        }

        /// <summary>
        /// Kept equal to the IMessagePart.MessageID of Ipv4DynamicUnbindMessage so both sides agree
        /// on the ID.
        /// </summary>
        public override ushort MessageID {
            get { return 32799; }
        }

        public override string ShortName {
            get { return "Ipv4DynamicUnbind"; }
        }

        public override string LongName {
            get { return "IPv4 Dynamic Unbind"; }
        }

        public override string Description {
            get { return "Sent whenever a dynamic IP/MAC binding has removed from the OLT"; }
        }

        public override ICategory Category {
            get { return Categories.Layer3; }
        }

        /// <summary>
        /// A new empty array on every get for both directions, so no converter runs for this
        /// message.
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
        /// Both methods return the same single field, a new Param descriptor on each call, because
        /// Param is the whole response payload.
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
            /// Throws ArgumentNullException for null and ArgumentException for any other type.
            /// Ipv4DynamicUnbindMessage is sealed, so only that exact class passes the
            /// IsAssignableFrom test.
            /// </summary>
            public override AutoIPv4BindParams GetValue(object parent) {
                if(parent == null) { throw new ArgumentNullException("parent"); }
			
                if(parent != null && typeof(Ipv4DynamicUnbindMessage).IsAssignableFrom(parent.GetType())) {
                    return ((Ipv4DynamicUnbindMessage)parent).Param;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Uses the same checks as GetValue, then goes through the Param setter, which throws
            /// ArgumentNullException for a null value and leaves the message unchanged.
            /// </summary>
            public override void SetValue(object parent, AutoIPv4BindParams value) {
                if(parent == null) { throw new ArgumentNullException("parent"); }
			
                if(parent != null && typeof(Ipv4DynamicUnbindMessage).IsAssignableFrom(parent.GetType())) {
                    ((Ipv4DynamicUnbindMessage)parent).Param = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
