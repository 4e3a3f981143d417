/*
 * Describes the StaticMacs list field of GetOltStaticBridgingEntriesResponse, reading and writing
 * it through the response's StaticMacs property.
 */
using OltCommunicationLib;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    internal class GetOltStaticBridgingEntries_Response_StaticMacsFieldDescriptor : FieldDescriptor<BoundedList<MacAddress>, GetOltStaticBridgingEntriesResponse>
    {
        public GetOltStaticBridgingEntries_Response_StaticMacsFieldDescriptor()
            : base("StaticMacs", "Static Macs", "Static bridging entries for link")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // No minimum or maximum entry count is set here, and no byte-length field is used; the
            // entry count is tied to a separate count field descriptor.
            return new ListFieldInfo<MacAddress>(minEntries: null, maxEntries: null,
                countFieldDescriptor: new GetOltStaticBridgingEntries_Response_StaticMacsCountFieldDescriptor(), lengthFieldDescriptor: null);
        }

        public override BoundedList<MacAddress> GetValue(GetOltStaticBridgingEntriesResponse parent)
        {
            return parent.StaticMacs;
        }

        public override void SetValue(GetOltStaticBridgingEntriesResponse parent, BoundedList<MacAddress> value)
        {
            parent.StaticMacs = value;
        }
    }
}
