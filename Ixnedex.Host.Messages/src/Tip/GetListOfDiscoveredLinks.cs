/*
 * Describes message 68, pairing GetListOfDiscoveredLinksRequest with
 * GetListOfDiscoveredLinksResponse, the same MessageID both of those classes report. The request
 * packs no bytes, so only one field is described. That field is the response's LinkMacs list,
 * which a generic field descriptor reads and writes through the response's LinkMacs property.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    class GetListOfDiscoveredLinksDescriptor : MessageDescriptor
    {
        public GetListOfDiscoveredLinksDescriptor()
            : base(typeof(GetListOfDiscoveredLinksRequest), typeof(GetListOfDiscoveredLinksResponse),
                    68, "GetListOfDiscoveredLinks", "Get List of Discovered Links","Gets a list of links currently discovered by the OLT",
                    Categories.OnuManagement) { }
        

        //Request Converters
        public override IEnumerable<IMessageConverter> RequestConverters
        { get { return new List<IMessageConverter>(); } }

        //Response Converters
        public override IEnumerable<IMessageConverter> ResponseConverters
        { get { return new List<IMessageConverter>(); } }

        //Message Fields
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Returns a fresh array of new descriptor instances on every call, and its single
            // entry is the response field because the request carries no fields.
            return new IFieldDescriptor[] { 
                new GetListOfDiscoveredLinks_Response_LinkMacsFieldDescriptor() };
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { 
                new GetListOfDiscoveredLinks_Response_LinkMacsFieldDescriptor() };
        }
    }

    class GetListOfDiscoveredLinks_Response_LinkMacsFieldDescriptor : FieldDescriptor<BoundedList<MacAddress>, GetListOfDiscoveredLinksResponse>
    {
        public GetListOfDiscoveredLinks_Response_LinkMacsFieldDescriptor()
            : base("LinkMacs", "Link Macs", "Discovered links") { }

        /// <summary>
        /// Reports MacAddress as the element type of the list field.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<MacAddress>();
        }

        public override BoundedList<MacAddress> GetValue(GetListOfDiscoveredLinksResponse parent)
        {
            return parent.LinkMacs;
        }

        public override void SetValue(GetListOfDiscoveredLinksResponse parent, BoundedList<MacAddress> value)
        {
            // Goes through the response's LinkMacs setter. Passing the same instance does nothing,
            // null throws ArgumentNullException, and a list whose MinimumEntries or MaximumEntries
            // differ from the current one throws ArgumentException.
            parent.LinkMacs = value;
        }
    }
}
