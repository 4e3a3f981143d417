/*
 * Describes the LinkEntries list on GetL3AllDhcpEntriesResponseBase as a BoundedList of
 * OltL3LinkEntries. GetListInfo links the list to the separate LinkEntriesCount descriptor, so
 * generic code can find the count that goes with the list, while GetValue and SetValue pass the
 * list reference through the parent's property.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    internal class GetL3AllDhcpEntries_Response_LinkEntriesFieldDescriptor
        : FieldDescriptor<BoundedList<OltL3LinkEntries>, GetL3AllDhcpEntriesResponseBase>
    {
        public GetL3AllDhcpEntries_Response_LinkEntriesFieldDescriptor()
            : base("LinkEntries", "Link Entries", "List of links with IP bridging entries.")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Only the third argument, the count field descriptor, is supplied; the other three
            // are null. A new count descriptor is built on each call.
            return new ListFieldInfo<OltL3LinkEntries>(null,
                                                         null, 
                                                         new GetL3AllDhcpEntries_Response_LinkEntriesCountFieldDescriptor(), 
                                                         null);
        }

        public override BoundedList<OltL3LinkEntries> GetValue(GetL3AllDhcpEntriesResponseBase parent)
        {
            return parent.LinkEntries;
        }

        /// <summary>
        /// Stores the list reference as it is, so the parent and the caller share one list instance
        /// afterward.
        /// </summary>
        public override void SetValue(GetL3AllDhcpEntriesResponseBase parent, BoundedList<OltL3LinkEntries> value)
        {
            parent.LinkEntries = value;
        }
    }
}
