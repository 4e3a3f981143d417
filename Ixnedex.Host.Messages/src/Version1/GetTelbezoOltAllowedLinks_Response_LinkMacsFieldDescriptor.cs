/*
 * Describes the LinkMacs field of the allowed-links Get response for generic field access.
 * GetValue and SetValue read and assign the list on a given response through its LinkMacs
 * property, and GetListInfo passes null for all four list settings.
 */
namespace Ixnedex.Host.Messages.Version1
{
    using Utilities;
    using MessageFramework;
    
    internal class GetTelbezoOltAllowedLinks_Response_LinkMacsFieldDescriptor : FieldDescriptor<BoundedList<MacAddress>, GetTelbezoOltAllowedLinksResponseBase>
    {
        public GetTelbezoOltAllowedLinks_Response_LinkMacsFieldDescriptor()
            : base("LinkMacs", "Link Macs", "Link MAC addresses")
        {
        }

        public override IListFieldInfo GetListInfo()
        { return new ListFieldInfo<MacAddress>(null, null, null, null); }

        public override BoundedList<MacAddress> GetValue(GetTelbezoOltAllowedLinksResponseBase parent)
        { return parent.LinkMacs; }

        public override void SetValue(GetTelbezoOltAllowedLinksResponseBase parent, BoundedList<MacAddress> value)
        { parent.LinkMacs = value; }
    }

}
