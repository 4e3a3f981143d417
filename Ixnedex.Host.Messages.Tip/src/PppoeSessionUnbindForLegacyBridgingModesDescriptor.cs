namespace Ixnedex.Host.Messages.Tip {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Utilities;
    
    /// <summary>
    /// Pppoe Session Unbind (for Legacy Bridging Modes) Descriptor.
    /// </summary>
    internal sealed class PppoeSessionUnbindForLegacyBridgingModesDescriptor : Ixnedex.Host.MessageFramework.MessageDescriptor
    {
        /// <summary>
        /// Gets request message type.
        /// </summary>
        public override Type RequestType
        {
            get
            {
                // No request type is given, so this message is only ever received from the OLT.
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
                return typeof(global::Ixnedex.Host.Messages.Tip.PppoeSessionUnbindForLegacyBridgingModesMessage);
            }
        }
        
        /// <summary>
        /// Gets message ID.
        /// </summary>
        public override ushort MessageID
        {
            get
            {
                // This ID must match the message class's IMessagePart.MessageID, 32786.
                return 32786;
            }
        }
        
        /// <summary>
        /// Gets short name of message.
        /// </summary>
        public override string ShortName
        {
            get
            {
                return "PppoeSessionUnbindForLegacyBridgingModes";
            }
        }
        
        /// <summary>
        /// Gets full name of message.
        /// </summary>
        public override string LongName
        {
            get
            {
                return "PPPoE Session Unbind (for Legacy Bridging Modes)";
            }
        }
        
        /// <summary>
        /// Gets full description of message.
        /// </summary>
        public override string Description
        {
            get
            {
                return "Sent by the OLT when a PPPoE session binding has been removed";
            }
        }
        
        /// <summary>
        /// Gets category.
        /// </summary>
        public override global::Ixnedex.Host.MessageFramework.ICategory Category
        {
            get
            {
                return global::Ixnedex.Host.Messages.Tip.Categories.Pppoe;
            }
        }
        
        /// <summary>
        /// Gets request converters.
        /// </summary>
        public override IEnumerable<global::Ixnedex.Host.MessageFramework.IMessageConverter> RequestConverters
        {
            get
            {
                // The converter list is empty, so no request conversion is registered for this
                // message.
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
                // The converter list is empty, so the unpacked payload is used as it is.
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
            // The order follows the wire order: Link, ClientMac, SessionId, Vid.
            return new global::Ixnedex.Host.MessageFramework.IFieldDescriptor[]
            {
                new LinkResponseFieldDescriptor(),
                new ClientMacResponseFieldDescriptor(),
                new SessionIdResponseFieldDescriptor(),
                new VidResponseFieldDescriptor(),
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
                new LinkResponseFieldDescriptor(),
                new ClientMacResponseFieldDescriptor(),
                new SessionIdResponseFieldDescriptor(),
                new VidResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// This nested class has the same name as the one in the bind descriptor but is a separate
        /// class, and it only accepts unbind messages.
        /// </summary>
        class LinkResponseFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Utilities.MacAddress>
        {
            
            /// <summary>
            /// Gets short name of field.
            /// </summary>
            public override string ShortName
            {
                get
                {
                    return "Link";
                }
            }
            
            /// <summary>
            /// Gets long name of field.
            /// </summary>
            public override string LongName
            {
                get
                {
                    return "Link";
                }
            }
            
            /// <summary>
            /// Gets description of field
            /// </summary>
            public override string Description
            {
                get
                {
                    return "OLT logical link associated with client";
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
                
                // A bind message has the same fields but is rejected here, because the type test
                // names only the unbind class.
                if (parent != null && typeof(PppoeSessionUnbindForLegacyBridgingModesMessage).IsAssignableFrom(parent.GetType()))
                {
                    return ((PppoeSessionUnbindForLegacyBridgingModesMessage)parent).Link;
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
                
                // A null value gets through here and is rejected by the Link setter.
                if (parent != null && typeof(PppoeSessionUnbindForLegacyBridgingModesMessage).IsAssignableFrom(parent.GetType()))
                {
                    ((PppoeSessionUnbindForLegacyBridgingModesMessage)parent).Link = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
        
        /// <summary>
        /// ClientMac is a six-byte MacAddress on the wire.
        /// </summary>
        class ClientMacResponseFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Utilities.MacAddress>
        {
            
            /// <summary>
            /// Gets short name of field.
            /// </summary>
            public override string ShortName
            {
                get
                {
                    return "ClientMac";
                }
            }
            
            /// <summary>
            /// Gets long name of field.
            /// </summary>
            public override string LongName
            {
                get
                {
                    return "Client MAC";
                }
            }
            
            /// <summary>
            /// Gets description of field
            /// </summary>
            public override string Description
            {
                get
                {
                    return "Client MAC address";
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
                
                // Only unbind messages can supply ClientMac to this descriptor.
                if (parent != null && typeof(PppoeSessionUnbindForLegacyBridgingModesMessage).IsAssignableFrom(parent.GetType()))
                {
                    return ((PppoeSessionUnbindForLegacyBridgingModesMessage)parent).ClientMac;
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
                
                // A null value is rejected by the ClientMac setter rather than here.
                if (parent != null && typeof(PppoeSessionUnbindForLegacyBridgingModesMessage).IsAssignableFrom(parent.GetType()))
                {
                    ((PppoeSessionUnbindForLegacyBridgingModesMessage)parent).ClientMac = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
        
        /// <summary>
        /// The session ID is a ushort, from 0 to 65535, taking two bytes.
        /// </summary>
        class SessionIdResponseFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<ushort>
        {
            
            /// <summary>
            /// Gets short name of field.
            /// </summary>
            public override string ShortName
            {
                get
                {
                    return "SessionId";
                }
            }
            
            /// <summary>
            /// Gets long name of field.
            /// </summary>
            public override string LongName
            {
                get
                {
                    return "Session ID";
                }
            }
            
            /// <summary>
            /// Gets description of field
            /// </summary>
            public override string Description
            {
                get
                {
                    return "Client PPPoE session ID";
                }
            }
            
            /// <summary>
            /// Gets the value of a field from a message.
            /// </summary>
            /// <param name="parent">Message containing field.</param>
            /// <returns>Field value</returns>
            public override ushort GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                
                // Only unbind messages can supply SessionId to this descriptor.
                if (parent != null && typeof(PppoeSessionUnbindForLegacyBridgingModesMessage).IsAssignableFrom(parent.GetType()))
                {
                    return ((PppoeSessionUnbindForLegacyBridgingModesMessage)parent).SessionId;
                }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets the value of a field in a message.
            /// </summary>
            /// <param name="parent">Message containing field.</param>
            /// <param name="value">Field value.</param>
            public override void SetValue(object parent, ushort value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                
                if (parent != null && typeof(PppoeSessionUnbindForLegacyBridgingModesMessage).IsAssignableFrom(parent.GetType()))
                {
                    ((PppoeSessionUnbindForLegacyBridgingModesMessage)parent).SessionId = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
        
        /// <summary>
        /// Vid is a ushort and its range is not restricted here.
        /// </summary>
        class VidResponseFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<ushort>
        {
            
            /// <summary>
            /// Gets short name of field.
            /// </summary>
            public override string ShortName
            {
                get
                {
                    return "Vid";
                }
            }
            
            /// <summary>
            /// Gets long name of field.
            /// </summary>
            public override string LongName
            {
                get
                {
                    return "Vid";
                }
            }
            
            /// <summary>
            /// Gets description of field
            /// </summary>
            public override string Description
            {
                get
                {
                    return "Network VLAN ID";
                }
            }
            
            /// <summary>
            /// Gets the value of a field from a message.
            /// </summary>
            /// <param name="parent">Message containing field.</param>
            /// <returns>Field value</returns>
            public override ushort GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                
                // Only unbind messages can supply Vid to this descriptor.
                if (parent != null && typeof(PppoeSessionUnbindForLegacyBridgingModesMessage).IsAssignableFrom(parent.GetType()))
                {
                    return ((PppoeSessionUnbindForLegacyBridgingModesMessage)parent).Vid;
                }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets the value of a field in a message.
            /// </summary>
            /// <param name="parent">Message containing field.</param>
            /// <param name="value">Field value.</param>
            public override void SetValue(object parent, ushort value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                
                if (parent != null && typeof(PppoeSessionUnbindForLegacyBridgingModesMessage).IsAssignableFrom(parent.GetType()))
                {
                    ((PppoeSessionUnbindForLegacyBridgingModesMessage)parent).Vid = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
    }
}
