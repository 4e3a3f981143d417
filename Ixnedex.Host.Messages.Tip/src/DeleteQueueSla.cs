using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using System.IO;

namespace Ixnedex.Host.Messages.Tip {
    /// <summary>
    /// Response half of the DeleteQueueSla exchange; its only content is the queue label it refers
    /// to, so equality, packing and byte length all delegate to that label.
    /// </summary>
    public sealed class DeleteQueueSlaResponse : PackableBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<DeleteQueueSlaResponse> {
        private OltQueueLabel target;

        /// <summary>
        /// Target starts as a fresh label rather than null, so Pack, Unpack and GetByteLength can
        /// run on a newly built response before any field is set.
        /// </summary>
        public DeleteQueueSlaResponse() {
            target = new OltQueueLabel();
        }
        
        public OltQueueLabel Target {
            get {
                return target;
            }
            set {
                // Null is rejected so Target is never null; Equals, Pack, Unpack and GetByteLength
                // all dereference it without checks.
                if (value == null) {
                    throw new System.ArgumentNullException();
                }
                target = value;
            }
        }                                                   
        
        ushort IMessagePart.MessageID {
            get {
                // Must match DeleteQueueSlaDescriptor.MessageID, which returns the same 0x183 for
                // this exchange.
                return ((ushort)0x183);
            }
        }

        public bool Equals(DeleteQueueSlaResponse other) {
            if ((other == null)) {
                return false;
            }
            // Equality rests on the label alone, as it is the only field carried.
            return (Target.Equals(other.Target));
        }

        public override void Pack(BinaryWriter writer) {
            Target.Pack(writer);
        }

        public override void Unpack(BinaryReader reader) {
            // Unpack fills the existing label in place rather than replacing it, so a reference
            // taken to Target before the call sees the unpacked values.
            Target.Unpack(reader);
        }
        
        public int GetByteLength() {
            int length = 0;
            // Length is asked of the label rather than fixed, so it follows whatever size the
            // label reports.
            length += Target.GetByteLength();
            return length;
        }

        public DeleteQueueSlaResponse Clone() {
            var result = new DeleteQueueSlaResponse();
            // The label is cloned so the copy and the original never share one mutable label.
            result.Target = Target.Clone();
            return result;
        }
        
        object ICloneable.Clone() {
            return this.Clone();
        }
        
    }
}
namespace Ixnedex.Host.Messages.Tip {
    using Ixnedex.Host.MessageFramework;
    using System.Collections.Generic;
        
    /// <summary>
    /// Descriptor class for the DeleteQueueSla Message Type. MachGen only
    /// </summary>
    internal sealed class DeleteQueueSlaDescriptor : MessageDescriptor {
    
        /// <summary>
        /// Type of the request message associated with this descriptor..
        /// </summary>
        public override Type RequestType {
            get {
                return typeof(DeleteQueueSlaRequest);
            }
        }
        
        /// <summary>
        /// Type of the response message associated with this descriptor..
        /// </summary>
        public override Type ResponseType {
            get {
                return typeof(DeleteQueueSlaResponse);
            }
        }
        
        /// <summary>
        /// Message ID for the message..
        /// </summary>
        public override ushort MessageID {
            get {
                return 0x183;
            }
        }
        
        /// <summary>
        /// A short one word name.
        /// </summary>
        public override string ShortName {
            get {
                return "DeleteQueueSla";
            }
        }
        
        /// <summary>
        /// A shorthand name for humans.
        /// </summary>
        public override string LongName {
            get {
                return "Delete Queue SLA";
            }
        }
        
        /// <summary>
        /// A longer description of the message.
        /// </summary>
        public override string Description {
            get {
                return "Delete queue SLA";
            }
        }
        
        /// <summary>
        /// Category this messages belongs to.
        /// </summary>
        public override ICategory Category {
            get {
                return Categories.SlaControl;
            }
        }

        /// <summary>
        /// Converters from the current message to other message formats.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters {
            get {
                // No converters are offered in either direction for this message.
                return new IMessageConverter[] {};
            }
        }
        
        /// <summary>
        /// Converters from the current message to other message formats.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters {
            get {
                return new IMessageConverter[] {};
            }
        }                        

        /// <summary>
        /// Returns a list of all the fields in a message..
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            // Target is the only field, and it is at once an ID field, a request field and a
            // response field.
            return new IFieldDescriptor[] {new TargetIDFieldDescriptor()};
        }

        /// <summary>
        /// Returns a list of all the fields in a message that make up part of the message ID.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields() {
            return new IFieldDescriptor[] {new TargetIDFieldDescriptor()};
        }
        
        /// <summary>
        /// Gets all the fields for the request part of the message.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            return new IFieldDescriptor[] {new TargetIDFieldDescriptor()};
        }
        
        /// <summary>
        /// Gets all the fields for the response part of the message.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            return new IFieldDescriptor[] {new TargetIDFieldDescriptor()};
        }
        
        /// <summary>
        /// For Target request field.
        /// </summary>        
        private class TargetIDFieldDescriptor : FieldDescriptor<OltQueueLabel> {
            /// <summary>
            /// A short one word name.
            /// </summary>
            public override string ShortName {
                get {
                    return "Target";
                }
            }
            
            /// <summary>
            /// A single line with describing the field.
            /// </summary>
            public override string LongName {
                get {
                    return "Target";
                }
            }
            
            /// <summary>
            /// A longer description of the message.
            /// </summary>
            public override string Description {
                get {
                    return "Target OLT queue";
                }
            }
            
            /// <summary>
            /// Gets the value for the field given a parent object.
            /// </summary>
            public override OltQueueLabel GetValue(object parent) {
                // The later null tests in the conditions below are therefore always true; only the
                // type tests decide the branch.
                if (parent == null) {
                    throw new System.ArgumentNullException("parent");
                }
                if ((parent != null) 
                            && typeof(DeleteQueueSlaRequest).IsAssignableFrom(parent.GetType())) {
                    // Request and response both expose Target, so this one descriptor serves
                    // either part.
                    return ((DeleteQueueSlaRequest)(parent)).Target;
                }
                if ((parent != null) 
                            && typeof(DeleteQueueSlaResponse).IsAssignableFrom(parent.GetType())) {
                    return ((DeleteQueueSlaResponse)(parent)).Target;
                }
                // Any parent other than the two DeleteQueueSla parts is rejected here.
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
            
            /// <summary>
            /// Sets the value for the field given a parent object.
            /// </summary>
            public override void SetValue(object parent, OltQueueLabel value) {
                if (parent == null) {
                    throw new System.ArgumentNullException("parent");
                }
                if ((parent != null) 
                            && typeof(DeleteQueueSlaRequest).IsAssignableFrom(parent.GetType())) {
                    ((DeleteQueueSlaRequest)(parent)).Target = value;
                    return;
                }
                if ((parent != null) 
                            && typeof(DeleteQueueSlaResponse).IsAssignableFrom(parent.GetType())) {
                    ((DeleteQueueSlaResponse)(parent)).Target = value;
                    return;
                }
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }

    }
}
