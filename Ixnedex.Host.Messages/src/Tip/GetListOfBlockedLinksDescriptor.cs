/*
 * Describes the GetListOfBlockedLinks message to the message framework. Port is the ID field,
 * shared by request and response, and LinkMacs is a list of MAC addresses found only in the
 * response. Unlike the IPv6 bindings message, it lists no count field and gives the list no count
 * descriptor. GetListOfBlockedLinksUtil matches this: it packs no count and reads MAC entries
 * until the stream ends.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
    class GetListOfBlockedLinksDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The base arguments are the request and response types, message ID 69, the internal and
        /// display names, a description and the OnuManagement category.
        /// </summary>
        public GetListOfBlockedLinksDescriptor()
            : base(typeof(GetListOfBlockedLinksRequest),
            typeof(GetListOfBlockedLinksResponse),
            69,
           "GetListOfBlockedLinks",
            "Get List of Blocked Links","Gets a list of links currently blocked by the OLT", Categories.OnuManagement)
        {
        }

        /// <summary>
        /// Both converter lists are empty arrays, not null, so enumerating them is safe.
        /// </summary>
        public override IEnumerable<MessageFramework.IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]{
            };
            }
        }

        public override IEnumerable<MessageFramework.IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]{
            };
            }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]{
                new GetListOfBlockedLinks_IDField_PortFieldDescriptor(),
                new GetListOfBlockedLinks_Response_LinkMacsFieldDescriptor(),
            };
        }

        /// <summary>
        /// Port is the only ID field and appears in both the request and the response fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]{
                new GetListOfBlockedLinks_IDField_PortFieldDescriptor(),
            };
        }
        
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]{
                new GetListOfBlockedLinks_IDField_PortFieldDescriptor(),
            };
        }
        
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]{
                new GetListOfBlockedLinks_IDField_PortFieldDescriptor(),
                new GetListOfBlockedLinks_Response_LinkMacsFieldDescriptor(),
            };
        }
        
    }
    /// <summary>
    /// One descriptor reads and sets the PortLabel property on both the request and the response.
    /// </summary>
    class GetListOfBlockedLinks_IDField_PortFieldDescriptor : FieldDescriptor<PortLabel, GetListOfBlockedLinksRequest, GetListOfBlockedLinksResponse>
    {
        public GetListOfBlockedLinks_IDField_PortFieldDescriptor()
            : base("Port", 
                    "Port", 
                    "OLT EPON port to control")
        {

        }

        public override PortLabel GetValue(GetListOfBlockedLinksRequest parent)
        {
            return parent.Port;
        }

        public override void SetValue(GetListOfBlockedLinksRequest parent, PortLabel value)
        {
            parent.Port = value;
        }

        public override PortLabel GetValue(GetListOfBlockedLinksResponse parent)
        {
            return parent.Port;
        }

        public override void SetValue(GetListOfBlockedLinksResponse parent, PortLabel value)
        {
            parent.Port = value;
        }
    }
    class GetListOfBlockedLinks_Response_LinkMacsFieldDescriptor : FieldDescriptor<BoundedList<MacAddress>, GetListOfBlockedLinksResponse>
    {
        public GetListOfBlockedLinks_Response_LinkMacsFieldDescriptor()
            : base("LinkMacs", 
                    "Link Macs", 
                    "Blocked links")
        {

        }

        public override IListFieldInfo GetListInfo()
        {
            // Both list options are null, and no count field descriptor is passed.
            return new ListFieldInfo<MacAddress>(null, null);
        }

        public override BoundedList<MacAddress> GetValue(GetListOfBlockedLinksResponse parent)
        {
            return parent.LinkMacs;
        }

        public override void SetValue(GetListOfBlockedLinksResponse parent, BoundedList<MacAddress> value)
        {
            parent.LinkMacs = value;
        }
    }
}
