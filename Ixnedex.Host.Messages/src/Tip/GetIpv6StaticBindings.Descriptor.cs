/*
 * Describes message 485 to the message framework: the descriptor class registers the request and
 * response types, names, description and Layer3 category, and lists which field descriptors belong
 * to the request, the response and the ID set. Each field descriptor reads or writes one property
 * on a message instance, so generic code can get and set DestID and Entries without knowing the
 * concrete types. EntriesCount is exposed read-only because it is derived from the Entries list.
 */
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
namespace Ixnedex.Host.Messages.Tip
{
    ///<summary>
    /// MessageDescriptor for GetIpv6StaticBindings messages.
    ///</summary>
    internal class GetIpv6StaticBindingsDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The 485 passed here matches the MessageID that both GetIpv6StaticBindingsRequest and
        /// GetIpv6StaticBindingsResponse report, and the two types given are the pair the framework
        /// works with for this message.
        /// </summary>
        public GetIpv6StaticBindingsDescriptor() :
            base (typeof(GetIpv6StaticBindingsRequest), typeof(GetIpv6StaticBindingsResponse), 485, "GetIpv6StaticBindings", 
            "Get IPv6 Static Bindings", "Retrieve OLT IPv6 static bindings", Categories.Layer3)
        {
        }

        /// <summary>
        /// Both converter lists come back as empty arrays, so this message declares no request or
        /// response conversions of its own.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                
                return new IMessageConverter[]
                {
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                
                return new IMessageConverter[]
                {
                };
            }
        }

        /// <summary>
        /// Lists every field in the response's wire order: DestID, then the entry count, then the
        /// entries; a new set of descriptor instances is built on each call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { new GetIpv6StaticBindings_IDField_DestIDFieldDescriptor(), new GetIpv6StaticBindings_Response_EntriesCountFieldDescriptor(), new GetIpv6StaticBindings_Response_EntriesFieldDescriptor() };
        }

        /// <summary>
        /// DestID is the only ID field, and GetIpv6StaticBindingsRequest.SendResult checks that the
        /// response echoes it unchanged.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { new GetIpv6StaticBindings_IDField_DestIDFieldDescriptor()};
        }

        /// <summary>
        /// The request carries only DestID, matching GetIpv6StaticBindingsRequest.Pack, which
        /// writes just that one ushort.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new GetIpv6StaticBindings_IDField_DestIDFieldDescriptor()};
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { new GetIpv6StaticBindings_IDField_DestIDFieldDescriptor(), new GetIpv6StaticBindings_Response_EntriesCountFieldDescriptor(), new GetIpv6StaticBindings_Response_EntriesFieldDescriptor() };
        }
    }

    /// <summary>
    /// Shared by request and response: each overload pair reads or writes the same DestID property
    /// on whichever message type it is given.
    /// </summary>
    internal class GetIpv6StaticBindings_IDField_DestIDFieldDescriptor : FieldDescriptor<ushort, GetIpv6StaticBindingsRequest, GetIpv6StaticBindingsResponse>
    {
        public GetIpv6StaticBindings_IDField_DestIDFieldDescriptor() : base ("DestID", "Dest I D", "Destination ID")
        {
        }

        public override ushort GetValue(GetIpv6StaticBindingsRequest parent)
        {
            return parent.DestID;
        }

        public override void SetValue(GetIpv6StaticBindingsRequest parent, ushort value)
        {
            parent.DestID = value;
        }

        public override ushort GetValue(GetIpv6StaticBindingsResponse parent)
        {
            return parent.DestID;
        }

        public override void SetValue(GetIpv6StaticBindingsResponse parent, ushort value)
        {
            parent.DestID = value;
        }
    }

    internal class GetIpv6StaticBindings_Response_EntriesCountFieldDescriptor : FieldDescriptor<ushort, GetIpv6StaticBindingsResponse>
    {
        public GetIpv6StaticBindings_Response_EntriesCountFieldDescriptor() : base ("EntriesCount", "Entries Count", "Number of elements in Entries")
        {
        }
        
        /// <summary>
        /// Read-only because the value is computed from Entries.Count; to change it, change the
        /// Entries list instead.
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }

        public override ushort GetValue(GetIpv6StaticBindingsResponse parent)
        {
            return parent.EntriesCount;
        }
    }

    internal class GetIpv6StaticBindings_Response_EntriesFieldDescriptor : FieldDescriptor<BoundedList<IPv6StaticBindingEntry>, GetIpv6StaticBindingsResponse>
    {
        public GetIpv6StaticBindings_Response_EntriesFieldDescriptor() : base ("Entries", "Entries", "IPv6 static binding entries")
        {
        }
        
        /// <summary>
        /// Ties the Entries list to the EntriesCount descriptor as the field that holds its element
        /// count.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<IPv6StaticBindingEntry>(null, null, new GetIpv6StaticBindings_Response_EntriesCountFieldDescriptor());
        }

        public override BoundedList<IPv6StaticBindingEntry> GetValue(GetIpv6StaticBindingsResponse parent)
        {
            return parent.Entries;
        }

        public override void SetValue(GetIpv6StaticBindingsResponse parent, BoundedList<IPv6StaticBindingEntry> value)
        {
            parent.Entries = value;
        }
    }
}
