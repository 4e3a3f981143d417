/*
 * Describes the GetIpv6DynamicBindings message to the message framework, giving its request and
 * response types, its ID, its names and the field descriptors for each side. The framework reaches
 * message data only through these descriptors. DestID is read and written on both the request and
 * the response. EntriesCount is read-only and comes from the response's Entries list. Entries
 * points back to EntriesCount as its count field.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
    class GetIpv6DynamicBindingsDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The base arguments are the request and response types, the message ID, an internal name,
        /// a display name, a description and a category. 483 is the same value as the 0x1E3 that
        /// the request and the response return from IMessagePart.MessageID.
        /// </summary>
        public GetIpv6DynamicBindingsDescriptor()
            : base(typeof(GetIpv6DynamicBindingsRequest),
            typeof(GetIpv6DynamicBindingsResponse),
            483,
           "GetIpv6DynamicBindings",
            "Get IPv6 Dynamic Bindings","Retrieve OLT IPv6 dynamic bindings", Categories.Layer3)
        {
        }

        /// <summary>
        /// An empty array, not null, so callers can enumerate it safely; no request converters are
        /// registered.
        /// </summary>
        public override IEnumerable<MessageFramework.IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]{
#pragma warning disable 1591            
#pragma warning restore 1591
            };
            }
        }

        public override IEnumerable<MessageFramework.IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]{
#pragma warning disable 1591            
#pragma warning restore 1591
            };
            }
        }

        /// <summary>
        /// Combines the request and response fields. DestID belongs to both but is listed once.
        /// Each call builds new descriptor instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]{
                new GetIpv6DynamicBindings_IDField_DestIDFieldDescriptor(),
                new GetIpv6DynamicBindings_Response_EntriesCountFieldDescriptor(),
                new GetIpv6DynamicBindings_Response_EntriesFieldDescriptor(),
            };
        }

        /// <summary>
        /// DestID is the only ID field. The request's SendResult throws IDFieldMismatchException
        /// when a successful response carries a different DestID.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]{
                new GetIpv6DynamicBindings_IDField_DestIDFieldDescriptor(),
            };
        }
        
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]{
                new GetIpv6DynamicBindings_IDField_DestIDFieldDescriptor(),
            };
        }
        
        /// <summary>
        /// These follow the order in which the response packs its data: DestID, then the count,
        /// then the entries.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]{
                new GetIpv6DynamicBindings_IDField_DestIDFieldDescriptor(),
                new GetIpv6DynamicBindings_Response_EntriesCountFieldDescriptor(),
                new GetIpv6DynamicBindings_Response_EntriesFieldDescriptor(),
            };
        }
        
    }
    /// <summary>
    /// One descriptor serves both parent types, so the same DestID property is read and set on the
    /// request and the response.
    /// </summary>
    class GetIpv6DynamicBindings_IDField_DestIDFieldDescriptor : FieldDescriptor<UInt16, GetIpv6DynamicBindingsRequest, GetIpv6DynamicBindingsResponse>
    {
        public GetIpv6DynamicBindings_IDField_DestIDFieldDescriptor()
            : base("DestID", 
                    "Dest I D", 
                    "Destination ID")
        {

        }

        public override UInt16 GetValue(GetIpv6DynamicBindingsRequest parent)
        {
            return parent.DestID;
        }

        public override void SetValue(GetIpv6DynamicBindingsRequest parent, UInt16 value)
        {
            parent.DestID = value;
        }

        public override UInt16 GetValue(GetIpv6DynamicBindingsResponse parent)
        {
            return parent.DestID;
        }

        public override void SetValue(GetIpv6DynamicBindingsResponse parent, UInt16 value)
        {
            parent.DestID = value;
        }
    }
    class GetIpv6DynamicBindings_Response_EntriesCountFieldDescriptor : FieldDescriptor<UInt16, GetIpv6DynamicBindingsResponse>
    {
        public GetIpv6DynamicBindings_Response_EntriesCountFieldDescriptor()
            : base("EntriesCount", 
                    "Entries Count", 
                    "Number of elements in Entries")
        {

        }

        /// <summary>
        /// Read-only because the response computes the count from Entries.Count and has no setter.
        /// For the same reason no SetValue override exists.
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }

        public override UInt16 GetValue(GetIpv6DynamicBindingsResponse parent)
        {
            return parent.EntriesCount;
        }
    }
    class GetIpv6DynamicBindings_Response_EntriesFieldDescriptor : FieldDescriptor<BoundedList<Structures.IPv6DynamicBindingEntry>, GetIpv6DynamicBindingsResponse>
    {
        public GetIpv6DynamicBindings_Response_EntriesFieldDescriptor()
            : base("Entries", 
                    "Entries", 
                    "IPv6 dynamic binding entries")
        {

        }

        public override IListFieldInfo GetListInfo()
        {
            // Passes the EntriesCount descriptor as the list's count field. The remaining list
            // options are left null.
            return new ListFieldInfo<Structures.IPv6DynamicBindingEntry>(null, null, new GetIpv6DynamicBindings_Response_EntriesCountFieldDescriptor(), null);
        }

        public override BoundedList<Structures.IPv6DynamicBindingEntry> GetValue(GetIpv6DynamicBindingsResponse parent)
        {
            return parent.Entries;
        }

        public override void SetValue(GetIpv6DynamicBindingsResponse parent, BoundedList<Structures.IPv6DynamicBindingEntry> value)
        {
            parent.Entries = value;
        }
    }
}
