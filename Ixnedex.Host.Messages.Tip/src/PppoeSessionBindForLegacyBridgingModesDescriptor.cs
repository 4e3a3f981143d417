namespace Ixnedex.Host.Messages.Tip {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Utilities;
    
    /// <summary>
    /// Pppoe Session Bind (for Legacy Bridging Modes) Descriptor.
    /// </summary>
    internal sealed class PppoeSessionBindForLegacyBridgingModesDescriptor : Ixnedex.Host.MessageFramework.MessageDescriptor
    {
        /// <summary>
        /// Gets request message type.
        /// </summary>
        public override Type RequestType
        {
            get
            {
                // No request type is given, so this message is only ever received from the OLT and
                // never sent by the host.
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
                return typeof(global::Ixnedex.Host.Messages.Tip.PppoeSessionBindForLegacyBridgingModesMessage);
            }
        }
        
        /// <summary>
        /// Gets message ID.
        /// </summary>
        public override ushort MessageID
        {
            get
            {
                // This ID must match the value returned by the message class's
                // IMessagePart.MessageID, or a decoded message and its descriptor will not pair
                // up.
                return 32785;
            }
        }
        
        /// <summary>
        /// Gets short name of message.
        /// </summary>
        public override string ShortName
        {
            get
            {
                return "PppoeSessionBindForLegacyBridgingModes";
            }
        }
        
        /// <summary>
        /// Gets full name of message.
        /// </summary>
        public override string LongName
        {
            get
            {
                return "PPPoE Session Bind (for Legacy Bridging Modes)";
            }
        }
        
        /// <summary>
        /// Gets full description of message.
        /// </summary>
        public override string Description
        {
            get
            {
                return "Sent by the OLT when a PPPoE session binding has completed";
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
                // The converter list is empty, so the received payload is used exactly as
                // unpacked.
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
            // The order here follows the wire order in Pack and Unpack: Link, ClientMac,
            // SessionId, Vid.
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
            // Every field is a response field, so this list matches GetAllFields; a field added to
            // one list must also be added to the other.
            return new global::Ixnedex.Host.MessageFramework.IFieldDescriptor[]
            {
                new LinkResponseFieldDescriptor(),
                new ClientMacResponseFieldDescriptor(),
                new SessionIdResponseFieldDescriptor(),
                new VidResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// Link is declared as a MacAddress, so the logical link is identified by a six-byte
        /// address.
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
                // A null parent raises ArgumentNullException, which is kept apart from the
                // wrong-type case below.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                
                // The null check here is repeated but harmless; IsAssignableFrom lets this branch
                // accept only this message type.
                if (parent != null && typeof(PppoeSessionBindForLegacyBridgingModesMessage).IsAssignableFrom(parent.GetType()))
                {
                    return ((PppoeSessionBindForLegacyBridgingModesMessage)parent).Link;
                }
                
                // Any other message type is rejected rather than read as a default value.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets the value of a field in a message.
            /// </summary>
            /// <param name="parent">Message containing field.</param>
            /// <param name="value">Field value.</param>
            public override void SetValue(object parent, Utilities.MacAddress value)
            {
                // A null parent raises ArgumentNullException before the type test is made.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                
                // The message's property setter still rejects a null value, so this descriptor
                // passes the null check on to it.
                if (parent != null && typeof(PppoeSessionBindForLegacyBridgingModesMessage).IsAssignableFrom(parent.GetType()))
                {
                    ((PppoeSessionBindForLegacyBridgingModesMessage)parent).Link = value;
                }
                else
                {
                    // A parent of the wrong type raises ArgumentException and nothing is written.
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
        
        /// <summary>
        /// ClientMac, like Link, is a six-byte MacAddress on the wire.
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
                
                // Only this message type can supply ClientMac; a similar unbind message is
                // rejected here.
                if (parent != null && typeof(PppoeSessionBindForLegacyBridgingModesMessage).IsAssignableFrom(parent.GetType()))
                {
                    return ((PppoeSessionBindForLegacyBridgingModesMessage)parent).ClientMac;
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
                
                // A null value gets through this check and is rejected by the ClientMac setter.
                if (parent != null && typeof(PppoeSessionBindForLegacyBridgingModesMessage).IsAssignableFrom(parent.GetType()))
                {
                    ((PppoeSessionBindForLegacyBridgingModesMessage)parent).ClientMac = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
        
        /// <summary>
        /// The session ID is a ushort, so its range is 0 to 65535 and it takes two bytes on the
        /// wire.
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
                
                // Only this message type can supply SessionId.
                if (parent != null && typeof(PppoeSessionBindForLegacyBridgingModesMessage).IsAssignableFrom(parent.GetType()))
                {
                    return ((PppoeSessionBindForLegacyBridgingModesMessage)parent).SessionId;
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
                
                if (parent != null && typeof(PppoeSessionBindForLegacyBridgingModesMessage).IsAssignableFrom(parent.GetType()))
                {
                    ((PppoeSessionBindForLegacyBridgingModesMessage)parent).SessionId = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
        
        /// <summary>
        /// Vid is a ushort, and the setter does not restrict its range, so values above the 12-bit
        /// VLAN range are accepted as given.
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
                
                // Only this message type can supply Vid.
                if (parent != null && typeof(PppoeSessionBindForLegacyBridgingModesMessage).IsAssignableFrom(parent.GetType()))
                {
                    return ((PppoeSessionBindForLegacyBridgingModesMessage)parent).Vid;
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
                
                // Vid is a value type, so no null check is needed for the value itself.
                if (parent != null && typeof(PppoeSessionBindForLegacyBridgingModesMessage).IsAssignableFrom(parent.GetType()))
                {
                    ((PppoeSessionBindForLegacyBridgingModesMessage)parent).Vid = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
    }
}
