/*
 * Describes message 356, the read of a port's VLAN stuffing option, to the message framework. It
 * names the request and response classes, the names and category, how each field is read and
 * written on a message object, and how a read can be turned into the matching write. The framework
 * gets field descriptors from the four Get...Fields methods. Each descriptor reads or writes one
 * property by testing the runtime type of the object it is handed. The two converter lists pair
 * this message with 357, the set operation, so a request or a captured response can become the
 * corresponding set message.
 */
using Ixnedex.Host.MessageFramework;
using System;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.Messages.Tip.Communication;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Holds no state: every property returns a constant, and every list method builds a fresh
    /// array with fresh descriptor instances on each call, so changing a returned array has no
    /// effect on later calls.
    /// </summary>
    internal sealed class GetVlanStuffingOptionDescriptor : MessageDescriptor
    {
        #region MessageDescriptor
        
        public override Type RequestType
        {
            get
            {
                return typeof(GetVlanStuffingOptionRequest);
            }
        }
        
        public override Type ResponseType
        {
            get
            {
                return typeof(GetVlanStuffingOptionResponse);
            }
        }
        
        public override ushort MessageID
        {
            get
            {
                // Matches the 356 that GetVlanStuffingOptionRequest and
                // GetVlanStuffingOptionResponse return from IMessagePart.MessageID; changing one
                // without the others puts them out of step.
                return 356;
            }
        }
        
        public override string ShortName
        {
            get
            {
                return "GetVlanStuffingOption";
            }
        }
        
        public override string LongName
        {
            get
            {
                return "Get VLAN Stuffing Option";
            }
        }
        
        public override string Description
        {
            get
            {
                return "Manage OLT VLAN stuffing";
            }
        }
        
        public override ICategory Category
        {
            get
            {
                return Categories.Classification;
            }
        }
        
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // The one request converter turns a Get request into a
                // SetVlanStuffingOptionResponse through ToSetResponse. 357 is the MessageID that
                // SetVlanStuffingOptionRequest reports. Only Port carries over, because the Get
                // request holds nothing else.
                return new IMessageConverter[] {
                        new MessageConverter<GetVlanStuffingOptionRequest, SetVlanStuffingOptionResponse>("To Set VLAN Stuffing Option Response", 357, new MessagePartConverter<GetVlanStuffingOptionRequest, SetVlanStuffingOptionResponse>(ToSetResponse))};
            }
        }
        
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // A read result becomes a set request that writes the same values back.
                // ToSetRequest copies Port through Clone, plus StuffTags and Reserved. So a
                // response reporting StuffTags true for a port yields a request setting StuffTags
                // true on that same port.
                return new IMessageConverter[] {
                        new MessageConverter<GetVlanStuffingOptionResponse, SetVlanStuffingOptionRequest>("To Set VLAN Stuffing Option Request", 357, new MessagePartConverter<GetVlanStuffingOptionResponse, SetVlanStuffingOptionRequest>(ToSetRequest))};
            }
        }
        
        #endregion
        
        /// <summary>
        /// Wraps the instance method so it can be handed to MessagePartConverter; the copying
        /// itself lives on the message classes.
        /// </summary>
        private static SetVlanStuffingOptionResponse ToSetResponse(GetVlanStuffingOptionRequest source)
        {
            return source.ToSetResponse();
        }
        
        private static SetVlanStuffingOptionRequest ToSetRequest(GetVlanStuffingOptionResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Port is the one field present on all four message types of this get/set pair, so this
        /// descriptor accepts any of them. It is also the ID field that each SendResult compares
        /// between request and reply.
        /// </summary>
        private class PortIDFieldDescriptor : FieldDescriptor<PortLabel>
        {
            public override string ShortName
            {
                get
                {
                    return "Port";
                }
            }
            
            public override string LongName
            {
                get
                {
                    return "Port";
                }
            }
            
            public override string Description
            {
                get
                {
                    return "OLT EPON port to control";
                }
            }
            
            /// <summary>
            /// Dispatches on the parent's runtime type. A null parent throws ArgumentNullException.
            /// One of the four message types returns its Port. Anything else, such as a message
            /// belonging to another descriptor, falls through to ArgumentException.
            /// </summary>
            public override PortLabel GetValue(object parent)
            {
                if ((parent == null))
                {
                    throw new ArgumentNullException("parent");
                }
                if (((parent != null) 
                            && typeof(GetVlanStuffingOptionRequest).IsAssignableFrom(parent.GetType())))
                {
                    return ((GetVlanStuffingOptionRequest)(parent)).Port;
                }
                if (((parent != null) 
                            && typeof(GetVlanStuffingOptionResponse).IsAssignableFrom(parent.GetType())))
                {
                    return ((GetVlanStuffingOptionResponse)(parent)).Port;
                }
                if (((parent != null) 
                            && typeof(SetVlanStuffingOptionRequest).IsAssignableFrom(parent.GetType())))
                {
                    return ((SetVlanStuffingOptionRequest)(parent)).Port;
                }
                if (((parent != null) 
                            && typeof(SetVlanStuffingOptionResponse).IsAssignableFrom(parent.GetType())))
                {
                    return ((SetVlanStuffingOptionResponse)(parent)).Port;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            
            /// <summary>
            /// Uses the same type dispatch as GetValue, returning after the first match. On
            /// GetVlanStuffingOptionRequest, GetVlanStuffingOptionResponse and
            /// SetVlanStuffingOptionRequest, a null value is rejected by the Port setter itself.
            /// </summary>
            public override void SetValue(object parent, PortLabel value)
            {
                if ((parent == null))
                {
                    throw new ArgumentNullException("parent");
                }
                if (((parent != null) 
                            && typeof(GetVlanStuffingOptionRequest).IsAssignableFrom(parent.GetType())))
                {
                    ((GetVlanStuffingOptionRequest)(parent)).Port = value;
                    return;
                }
                if (((parent != null) 
                            && typeof(GetVlanStuffingOptionResponse).IsAssignableFrom(parent.GetType())))
                {
                    ((GetVlanStuffingOptionResponse)(parent)).Port = value;
                    return;
                }
                if (((parent != null) 
                            && typeof(SetVlanStuffingOptionRequest).IsAssignableFrom(parent.GetType())))
                {
                    ((SetVlanStuffingOptionRequest)(parent)).Port = value;
                    return;
                }
                if (((parent != null) 
                            && typeof(SetVlanStuffingOptionResponse).IsAssignableFrom(parent.GetType())))
                {
                    ((SetVlanStuffingOptionResponse)(parent)).Port = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// StuffTags exists only on the messages that carry the setting, the Get response and the
        /// Set request, so only those two are accepted. Passing a Get request or a Set response
        /// throws ArgumentException.
        /// </summary>
        private class StuffTagsResponseFieldDescriptor : FieldDescriptor<bool>
        {
            public override string ShortName
            {
                get
                {
                    return "StuffTags";
                }
            }
            
            public override string LongName
            {
                get
                {
                    return "Stuff Tags";
                }
            }
            
            public override string Description
            {
                get
                {
                    return "Stuff tags";
                }
            }
            
            public override bool GetValue(object parent)
            {
                if ((parent == null))
                {
                    throw new ArgumentNullException("parent");
                }
                if (((parent != null) 
                            && typeof(GetVlanStuffingOptionResponse).IsAssignableFrom(parent.GetType())))
                {
                    return ((GetVlanStuffingOptionResponse)(parent)).StuffTags;
                }
                if (((parent != null) 
                            && typeof(SetVlanStuffingOptionRequest).IsAssignableFrom(parent.GetType())))
                {
                    return ((SetVlanStuffingOptionRequest)(parent)).StuffTags;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            
            public override void SetValue(object parent, bool value)
            {
                if ((parent == null))
                {
                    throw new ArgumentNullException("parent");
                }
                if (((parent != null) 
                            && typeof(GetVlanStuffingOptionResponse).IsAssignableFrom(parent.GetType())))
                {
                    ((GetVlanStuffingOptionResponse)(parent)).StuffTags = value;
                    return;
                }
                if (((parent != null) 
                            && typeof(SetVlanStuffingOptionRequest).IsAssignableFrom(parent.GetType())))
                {
                    ((SetVlanStuffingOptionRequest)(parent)).StuffTags = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Reserved sits beside StuffTags on the same two message types. Its description asks for
        /// 0, which both of those message constructors assign. ToSetRequest and ToGetResponse copy
        /// it unchanged.
        /// </summary>
        private class ReservedResponseFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get
                {
                    return "Reserved";
                }
            }
            
            public override string LongName
            {
                get
                {
                    return "Reserved";
                }
            }
            
            public override string Description
            {
                get
                {
                    return "Set to 0";
                }
            }
            
            public override ushort GetValue(object parent)
            {
                if ((parent == null))
                {
                    throw new ArgumentNullException("parent");
                }
                if (((parent != null) 
                            && typeof(GetVlanStuffingOptionResponse).IsAssignableFrom(parent.GetType())))
                {
                    return ((GetVlanStuffingOptionResponse)(parent)).Reserved;
                }
                if (((parent != null) 
                            && typeof(SetVlanStuffingOptionRequest).IsAssignableFrom(parent.GetType())))
                {
                    return ((SetVlanStuffingOptionRequest)(parent)).Reserved;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            
            public override void SetValue(object parent, ushort value)
            {
                if ((parent == null))
                {
                    throw new ArgumentNullException("parent");
                }
                if (((parent != null) 
                            && typeof(GetVlanStuffingOptionResponse).IsAssignableFrom(parent.GetType())))
                {
                    ((GetVlanStuffingOptionResponse)(parent)).Reserved = value;
                    return;
                }
                if (((parent != null) 
                            && typeof(SetVlanStuffingOptionRequest).IsAssignableFrom(parent.GetType())))
                {
                    ((SetVlanStuffingOptionRequest)(parent)).Reserved = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        
        #region Not data specific properties
        
        /// <summary>
        /// Lists the three fields in the order the response packs them: Port, StuffTags, Reserved.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                    new PortIDFieldDescriptor(),
                    new StuffTagsResponseFieldDescriptor(),
                    new ReservedResponseFieldDescriptor()};
        }
        
        /// <summary>
        /// Port alone identifies the target of a message; SendResult throws when a reply's Port
        /// differs from its request's.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                    new PortIDFieldDescriptor()};
        }
        
        /// <summary>
        /// The Get request carries only Port, matching GetVlanStuffingOptionRequest.Pack, which
        /// writes nothing else.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                    new PortIDFieldDescriptor()};
        }
        
        /// <summary>
        /// Same list as GetAllFields, since the response carries every field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                    new PortIDFieldDescriptor(),
                    new StuffTagsResponseFieldDescriptor(),
                    new ReservedResponseFieldDescriptor()};
        }
        
        #endregion
    }
}
