namespace Ixnedex.Host.Messages.Tip {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Ixnedex.Host.MessageFramework;
    using Utilities;
    
    /// <summary>
    /// Oam Debug Packet Descriptor.
    /// </summary>
    internal sealed class OamDebugPacketDescriptor : Ixnedex.Host.MessageFramework.MessageDescriptor
    {
        /// <summary>
        /// Gets request message type.
        /// </summary>
        public override Type RequestType
        {
            get
            {
                // This is a response-only message with no request type.
                return null;
            }
        }
        
        /// <summary>
        /// Gets response message type.
        /// </summary>
        public override Type ResponseType
        {
            get
            {
                return typeof(global::Ixnedex.Host.Messages.Tip.OamDebugPacketMessage);
            }
        }
        
        /// <summary>
        /// Gets message ID.
        /// </summary>
        public override ushort MessageID
        {
            get
            {
                // This ID must match the message class's IMessagePart.MessageID, 32787.
                return 32787;
            }
        }
        
        /// <summary>
        /// Gets short name of message.
        /// </summary>
        public override string ShortName
        {
            get
            {
                return "OamDebugPacket";
            }
        }
        
        /// <summary>
        /// Gets full name of message.
        /// </summary>
        public override string LongName
        {
            get
            {
                return "OAM Debug Packet";
            }
        }
        
        /// <summary>
        /// Gets full description of message.
        /// </summary>
        public override string Description
        {
            get
            {
                return "Enabling debug with TkOltOamDebug causes this message to be generated upon OLT recipt of OAM for some links";
            }
        }
        
        /// <summary>
        /// Gets category.
        /// </summary>
        public override global::Ixnedex.Host.MessageFramework.ICategory Category
        {
            get
            {
                // The message is filed under Developer and is marked Hidden below, which sets it
                // apart from the PPPoE messages.
                return global::Ixnedex.Host.Messages.Tip.Categories.Developer;
            }
        }
        
        /// <summary>
        /// Gets message options.
        /// </summary>
        public override Ixnedex.Host.MessageFramework.MessageOptions Options
        {
            get
            {
                // Hidden is the one option set here; the two PPPoE descriptors do not override
                // Options.
                return Ixnedex.Host.MessageFramework.MessageOptions.Hidden;
            }
        }
        
        /// <summary>
        /// Gets request converters.
        /// </summary>
        public override IEnumerable<global::Ixnedex.Host.MessageFramework.IMessageConverter> RequestConverters
        {
            get
            {
                return new global::Ixnedex.Host.MessageFramework.IMessageConverter[]
                {
                };
            }
        }
        
        /// <summary>
        /// Gets response converters.
        /// </summary>
        public override IEnumerable<global::Ixnedex.Host.MessageFramework.IMessageConverter> ResponseConverters
        {
            get
            {
                return new global::Ixnedex.Host.MessageFramework.IMessageConverter[]
                {
                };
            }
        }
        
        /// <summary>
        /// Get all fields of the message.
        /// </summary>
        /// <returns>Collection of fields.</returns>
        public override IEnumerable<global::Ixnedex.Host.MessageFramework.IFieldDescriptor> GetAllFields()
        {
            // The order follows the wire order: Source, TimeStampNs, then Frame, which takes up
            // the rest of the payload.
            return new global::Ixnedex.Host.MessageFramework.IFieldDescriptor[]
            {
                new SourceResponseFieldDescriptor(),
                new TimeStampNsResponseFieldDescriptor(),
                new FrameResponseFieldDescriptor(),
            };
        }
        
        /// <summary>
        /// Get all response fields of the message.
        /// </summary>
        /// <returns>Collection of fields.</returns>
        public override IEnumerable<global::Ixnedex.Host.MessageFramework.IFieldDescriptor> GetResponseFields()
        {
            // Every field is a response field, so this list must stay the same as GetAllFields.
            return new global::Ixnedex.Host.MessageFramework.IFieldDescriptor[]
            {
                new SourceResponseFieldDescriptor(),
                new TimeStampNsResponseFieldDescriptor(),
                new FrameResponseFieldDescriptor(),
            };
        }

        class SourceResponseFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Utilities.MacAddress>
        {
            
            /// <summary>
            /// Gets short name of field.
            /// </summary>
            public override string ShortName
            {
                get
                {
                    return "Source";
                }
            }
            
            /// <summary>
            /// Gets long name of field.
            /// </summary>
            public override string LongName
            {
                get
                {
                    return "Source";
                }
            }
            
            /// <summary>
            /// Gets description of field
            /// </summary>
            public override string Description
            {
                get
                {
                    return "The source of the frame";
                }
            }
            
            /// <summary>
            /// Gets the value of a field from a message.
            /// </summary>
            /// <param name="parent">Message containing field.</param>
            /// <returns>Field value</returns>
            public override Utilities.MacAddress GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                
                if (parent != null && typeof(OamDebugPacketMessage).IsAssignableFrom(parent.GetType()))
                {
                    return ((OamDebugPacketMessage)parent).Source;
                }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets the value of a field in a message.
            /// </summary>
            /// <param name="parent">Message containing field.</param>
            /// <param name="value">Field value.</param>
            public override void SetValue(object parent, Utilities.MacAddress value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                
                if (parent != null && typeof(OamDebugPacketMessage).IsAssignableFrom(parent.GetType()))
                {
                    ((OamDebugPacketMessage)parent).Source = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
        
        /// <summary>
        /// The time stamp is a signed long, so the field editor takes it as a long.
        /// </summary>
        class TimeStampNsResponseFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<long>
        {
            
            /// <summary>
            /// Gets short name of field.
            /// </summary>
            public override string ShortName
            {
                get
                {
                    return "TimeStampNs";
                }
            }
            
            /// <summary>
            /// Gets long name of field.
            /// </summary>
            public override string LongName
            {
                get
                {
                    return "Time Stamp Ns";
                }
            }
            
            /// <summary>
            /// Gets description of field
            /// </summary>
            public override string Description
            {
                get
                {
                    return "Nanoseconds since OLT booted";
                }
            }
            
            /// <summary>
            /// Gets the value of a field from a message.
            /// </summary>
            /// <param name="parent">Message containing field.</param>
            /// <returns>Field value</returns>
            public override long GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                
                // Only OamDebugPacketMessage can supply TimeStampNs.
                if (parent != null && typeof(OamDebugPacketMessage).IsAssignableFrom(parent.GetType()))
                {
                    return ((OamDebugPacketMessage)parent).TimeStampNs;
                }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets the value of a field in a message.
            /// </summary>
            /// <param name="parent">Message containing field.</param>
            /// <param name="value">Field value.</param>
            public override void SetValue(object parent, long value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                
                if (parent != null && typeof(OamDebugPacketMessage).IsAssignableFrom(parent.GetType()))
                {
                    ((OamDebugPacketMessage)parent).TimeStampNs = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
        
        /// <summary>
        /// Frame is a list of bytes, and its length is not fixed.
        /// </summary>
        class FrameResponseFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Ixnedex.Host.MessageFramework.BoundedList<System.Byte>>
        {
            
            /// <summary>
            /// Gets short name of field.
            /// </summary>
            public override string ShortName
            {
                get
                {
                    return "Frame";
                }
            }
            
            /// <summary>
            /// Gets long name of field.
            /// </summary>
            public override string LongName
            {
                get
                {
                    return "Frame";
                }
            }
            
            /// <summary>
            /// Gets description of field
            /// </summary>
            public override string Description
            {
                get
                {
                    return "The frame that was captured";
                }
            }
            
            /// <summary>
            /// Get information about the if a field is a list, and if so how long it is.
            /// </summary>
            /// <returns>Value indicating if list is fixed or variable length and if variable the minimum and maximum counts.</returns>
            public override Ixnedex.Host.MessageFramework.IListFieldInfo GetListInfo()
            {
                // The list info is built with no bounds passed in, which matches the default
                // BoundedList the message creates.
                return new Ixnedex.Host.MessageFramework.ListFieldInfo<byte>();
            }
            
            /// <summary>
            /// Gets the value of a field from a message.
            /// </summary>
            /// <param name="parent">Message containing field.</param>
            /// <returns>Field value</returns>
            public override Ixnedex.Host.MessageFramework.BoundedList<byte> GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                
                if (parent != null && typeof(OamDebugPacketMessage).IsAssignableFrom(parent.GetType()))
                {
                    // The live list is returned, not a copy, so changes made by the caller alter
                    // the message.
                    return ((OamDebugPacketMessage)parent).Frame;
                }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets the value of a field in a message.
            /// </summary>
            /// <param name="parent">Message containing field.</param>
            /// <param name="value">Field value.</param>
            public override void SetValue(object parent, Ixnedex.Host.MessageFramework.BoundedList<byte> value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                
                // A null value, or a list whose bounds differ from the current ones, is rejected
                // by the Frame setter.
                if (parent != null && typeof(OamDebugPacketMessage).IsAssignableFrom(parent.GetType()))
                {
                    ((OamDebugPacketMessage)parent).Frame = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
    }
}
