/*
 * Describes the Get ONU port frame enqueuing map message to the message framework. It supplies the
 * request and response types, the message ID 197, names, category, the converters that turn a Get
 * message into its Set counterpart, and one field descriptor per message field. Each nested field
 * descriptor reads or writes one property on whatever message object it is handed, testing that
 * object's runtime type against the Get and Set request and response classes in turn. The field
 * lists reach the framework in the same order the response packs its fields, and the converters
 * forward to ToSetResponse and ToSetRequest on the message classes.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    #region Descriptor
    
    /// <summary>
    /// Holds no state: each property returns a constant, and each enumeration builds fresh
    /// converter or descriptor objects.
    /// </summary>
    internal sealed class GetOnuPortFrameEnqueuingMapDescriptor : MessageDescriptor
    {
        public override System.Type RequestType
        {
            get
            {
                return typeof(GetOnuPortFrameEnqueuingMapRequest);
            }
        }

        public override System.Type ResponseType
        {
            get
            {
                return typeof(GetOnuPortFrameEnqueuingMapResponse);
            }
        }

        public override ushort MessageID
        {
            get
            {
                // Matches the IMessagePart.MessageID that both GetOnuPortFrameEnqueuingMapRequest
                // and GetOnuPortFrameEnqueuingMapResponse return.
                return 197;
            }
        }

        public override string ShortName
        {
            get
            {
                return "GetOnuPortFrameEnqueuingMap";
            }
        }

        public override string LongName
        {
            get
            {
                return "Get ONU Port Frame Enqueuing Map";
            }
        }

        public override string Description
        {
            get
            {
                return "Manage ONU port auto-negotiation capabilities";
            }
        }

        public override ICategory Category
        {
            get
            {
                return Categories.PortManagement;
            }
        }
        
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Maps a Get request to a Set response through ToSetResponse, which copies only
                // the OnuPort because that is the only field the request carries.
                yield return new MessageConverter<GetOnuPortFrameEnqueuingMapRequest, SetOnuPortFrameEnqueuingMapResponse>("To Set ONU Port Frame Enqueuing Map Response", 198, ToSetResponse);
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Maps a Get response to a Set request through ToSetRequest, which copies the
                // port, default priority, reserved byte and mapping list, so a configuration that
                // was read can be sent back as a write.
                yield return new MessageConverter<GetOnuPortFrameEnqueuingMapResponse, SetOnuPortFrameEnqueuingMapRequest>("To Set ONU Port Frame Enqueuing Map Request", 198, ToSetRequest);
            }
        }

        /// <summary>
        /// These static adapters give the converters a method of the right shape, and each one
        /// forwards to the instance method on the source message. A null source fails with
        /// NullReferenceException.
        /// </summary>
        private static SetOnuPortFrameEnqueuingMapResponse ToSetResponse(GetOnuPortFrameEnqueuingMapRequest source)
        {
            return source.ToSetResponse();
        }
        
        private static SetOnuPortFrameEnqueuingMapRequest ToSetRequest(GetOnuPortFrameEnqueuingMapResponse source)
        {
            return source.ToSetRequest();
        }

        
        /// <summary>
        /// Yields the fields in the order the response packs them: port, default priority, reserved
        /// byte, count byte, then the mapping entries. A new descriptor instance is created on
        /// every enumeration.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return new OnuPortIDFieldDescriptor();
            yield return new DefaultPriResponseFieldDescriptor();
            yield return new ReservedResponseFieldDescriptor();
            yield return new TablesCountResponseFieldDescriptor();
            yield return new TablesResponseFieldDescriptor();
        }

        /// <summary>
        /// OnuPort is the only ID field, and SendResult in the request class checks that the
        /// response echoes it back.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            yield return new OnuPortIDFieldDescriptor();
        }

        /// <summary>
        /// The request carries only the port, which matches
        /// GetOnuPortFrameEnqueuingMapRequest.Pack.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return new OnuPortIDFieldDescriptor();
        }

        /// <summary>
        /// Same sequence as GetAllFields, because every field other than the port appears only in
        /// the response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return new OnuPortIDFieldDescriptor();
            yield return new DefaultPriResponseFieldDescriptor();
            yield return new ReservedResponseFieldDescriptor();
            yield return new TablesCountResponseFieldDescriptor();
            yield return new TablesResponseFieldDescriptor();
        }

        #region IndividualFields

        /// <summary>
        /// OnuPort is present on all four message shapes (Get and Set, request and response), so
        /// both accessors test each of them.
        /// </summary>
        private class OnuPortIDFieldDescriptor : FieldDescriptor<Structures.PortLabel>
        {
            public override string ShortName
            {
                get
                {
                    return "OnuPort";
                }
            }
            
            public override string LongName
            {
                get
                {
                    return "ONU Port";
                }
            }

            public override string Description
            {
                get
                {
                    return "ONU port to manage";
                }
            }
            
            /// <summary>
            /// For the Get classes this returns the message's own PortLabel instance, so changing
            /// that object changes the message.
            /// </summary>
            public override Structures.PortLabel GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // The tests run in this order, and the first type that the parent's runtime type
                // can be assigned to wins. A parent of any other type falls through to the
                // ArgumentException at the end.
                if (typeof(GetOnuPortFrameEnqueuingMapRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuPortFrameEnqueuingMapRequest)parent).OnuPort;
                }
                else if (typeof(GetOnuPortFrameEnqueuingMapResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuPortFrameEnqueuingMapResponse)parent).OnuPort;
                }
                else if (typeof(SetOnuPortFrameEnqueuingMapRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuPortFrameEnqueuingMapRequest)parent).OnuPort;
                }
                else if (typeof(SetOnuPortFrameEnqueuingMapResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuPortFrameEnqueuingMapResponse)parent).OnuPort;
                }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, Structures.PortLabel value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // Uses the same dispatch as GetValue. A null value is not checked here; it reaches
                // the property setter, which for the Get classes throws ArgumentNullException.
                if (typeof(GetOnuPortFrameEnqueuingMapRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuPortFrameEnqueuingMapRequest)parent).OnuPort = value;
                    return;
                }
                else if (typeof(GetOnuPortFrameEnqueuingMapResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuPortFrameEnqueuingMapResponse)parent).OnuPort = value;
                    return;
                }
                else if (typeof(SetOnuPortFrameEnqueuingMapRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuPortFrameEnqueuingMapRequest)parent).OnuPort = value;
                    return;
                }
                else if (typeof(SetOnuPortFrameEnqueuingMapResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuPortFrameEnqueuingMapResponse)parent).OnuPort = value;
                    return;
                }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        
        /// <summary>
        /// DefaultPri exists only on the Get response and the Set request, the two shapes that
        /// carry the full mapping. A Get request or Set response parent therefore ends in
        /// ArgumentException.
        /// </summary>
        private class DefaultPriResponseFieldDescriptor : FieldDescriptor<System.Byte>
        {
            public override string ShortName
            {
                get
                {
                    return "DefaultPri";
                }
            }
            
            public override string LongName
            {
                get
                {
                    return "Default Pri";
                }
            }

            public override string Description
            {
                get
                {
                    return "Default priority for port";
                }
            }
            
            public override System.Byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (typeof(GetOnuPortFrameEnqueuingMapResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuPortFrameEnqueuingMapResponse)parent).DefaultPri;
                }
                else if (typeof(SetOnuPortFrameEnqueuingMapRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuPortFrameEnqueuingMapRequest)parent).DefaultPri;
                }
                
                // Reached for a Get request or Set response parent, neither of which has a
                // DefaultPri.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, System.Byte value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (typeof(GetOnuPortFrameEnqueuingMapResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuPortFrameEnqueuingMapResponse)parent).DefaultPri = value;
                    return;
                }
                else if (typeof(SetOnuPortFrameEnqueuingMapRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuPortFrameEnqueuingMapRequest)parent).DefaultPri = value;
                    return;
                }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        
        /// <summary>
        /// Reserved has the same two parent types as DefaultPri. Both accessors pass any byte
        /// through unchanged, and nothing here forces it to zero.
        /// </summary>
        private class ReservedResponseFieldDescriptor : FieldDescriptor<System.Byte>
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
                    return "Reserved field -- set to zero";
                }
            }

            public override System.Byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (typeof(GetOnuPortFrameEnqueuingMapResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuPortFrameEnqueuingMapResponse)parent).Reserved;
                }
                else if (typeof(SetOnuPortFrameEnqueuingMapRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuPortFrameEnqueuingMapRequest)parent).Reserved;
                }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, System.Byte value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (typeof(GetOnuPortFrameEnqueuingMapResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuPortFrameEnqueuingMapResponse)parent).Reserved = value;
                    return;
                }
                else if (typeof(SetOnuPortFrameEnqueuingMapRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuPortFrameEnqueuingMapRequest)parent).Reserved = value;
                    return;
                }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        
        /// <summary>
        /// TablesCount is derived from the size of the parent's list, so this descriptor is
        /// read-only: CanSetValue returns false and the class overrides only GetValue.
        /// </summary>
        private class TablesCountResponseFieldDescriptor : FieldDescriptor<System.Byte>
        {
            public override string ShortName
            {
                get
                {
                    return "TablesCount";
                }
            }
            
            public override string LongName
            {
                get
                {
                    return "Tables Count";
                }
            }

            public override string Description
            {
                get
                {
                    return "Number of elements in Tables";
                }
            }
            
            public override bool CanSetValue
            {
                get
                {
                    return false;
                }
            }

            public override System.Byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (typeof(GetOnuPortFrameEnqueuingMapResponse).IsAssignableFrom(parent.GetType()))
                {
                    // On the Get response this is (byte)Tables.Count; for example, a list of 3
                    // mappings reads back as 3.
                    return ((GetOnuPortFrameEnqueuingMapResponse)parent).TablesCount;
                }
                else if (typeof(SetOnuPortFrameEnqueuingMapRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuPortFrameEnqueuingMapRequest)parent).TablesCount;
                }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Exposes the whole mapping list as one value. Replacing it goes through the parent's
        /// Tables setter, which on the Get response rejects null and any list whose MinimumEntries
        /// or MaximumEntries differ from the current list.
        /// </summary>
        private class TablesResponseFieldDescriptor : FieldDescriptor<BoundedList<Structures.OnuPortPriMapping>>
        {
            public override string ShortName
            {
                get
                {
                    return "Tables";
                }
            }
            
            public override string LongName
            {
                get
                {
                    return "Tables";
                }
            }

            public override string Description
            {
                get
                {
                    return "Priority mapping tables";
                }
            }

            public override IListFieldInfo GetListInfo()
            {
                // Builds list metadata for OnuPortPriMapping elements, passing a fresh descriptor
                // of this same class and null for the other three arguments.
                return new ListFieldInfo<Structures.OnuPortPriMapping>(null, null, new TablesResponseFieldDescriptor(), null);
            }

            public override BoundedList<Structures.OnuPortPriMapping> GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (typeof(GetOnuPortFrameEnqueuingMapResponse).IsAssignableFrom(parent.GetType()))
                {
                    // For the Get response this is the message's own list, not a copy, so edits
                    // made through it change the message.
                    return ((GetOnuPortFrameEnqueuingMapResponse)parent).Tables;
                }
                else if (typeof(SetOnuPortFrameEnqueuingMapRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuPortFrameEnqueuingMapRequest)parent).Tables;
                }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, BoundedList<Structures.OnuPortPriMapping> value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (typeof(GetOnuPortFrameEnqueuingMapResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuPortFrameEnqueuingMapResponse)parent).Tables = value;
                    return;
                }
                else if (typeof(SetOnuPortFrameEnqueuingMapRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuPortFrameEnqueuingMapRequest)parent).Tables = value;
                    return;
                }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
 
        #endregion
    }

    #endregion
}
