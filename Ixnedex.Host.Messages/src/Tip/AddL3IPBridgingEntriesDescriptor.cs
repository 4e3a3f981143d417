/*
 * Describes message 315, AddL3IPBridgingEntries, whose request carries a list of link entries that
 * is preceded by a byte count. The message has no converters in either direction. The two field
 * descriptors expose the count as read-only and the list as readable and settable. The list's
 * ListFieldInfo refers back to the count descriptor, so the framework can associate the list with
 * its length field.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;



namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Descriptor for AddL3IPBridgingEntries
    /// </summary>
    class AddL3IPBridgingEntriesDescriptor : MessageDescriptor
    {
        public AddL3IPBridgingEntriesDescriptor()
            : base(typeof(AddL3IPBridgingEntriesRequest), typeof(AddL3IPBridgingEntriesResponse), 
          315, "AddL3IPBridgingEntries", "Add L3 IP Bridging Entries", "Add link-based IP bridging entries", Categories.Layer3)
        {
        }

        /// <summary>
        /// Returns an empty array, so no other message type is offered as a conversion target for
        /// this request.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] { };
            }
        }

        /// <summary>
        /// Also empty, so the response has no conversion target either.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] { };
            }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // The count is listed before the entries, which matches the order in which the count
            // byte precedes the entries on the wire.
            return new IFieldDescriptor[] { new AddL3IPBridgingEntries_Request_LinkEntriesCountFieldDescriptor(), new AddL3IPBridgingEntries_Request_LinkEntriesFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new AddL3IPBridgingEntries_Request_LinkEntriesCountFieldDescriptor(), new AddL3IPBridgingEntries_Request_LinkEntriesFieldDescriptor() };
        }
    }
    /// <summary>
    /// Descriptor for AddL3IPBridgingEntriesRequest -> LinkEntriesCount
    /// </summary>
    class AddL3IPBridgingEntries_Request_LinkEntriesCountFieldDescriptor : FieldDescriptor<byte, AddL3IPBridgingEntriesRequest>
    {
        public AddL3IPBridgingEntries_Request_LinkEntriesCountFieldDescriptor()
            : base("LinkEntriesCount", "Link Entries Count", "Number of elements in Link Entries")
        {
        }

        /// <summary>
        /// Reports the count as not settable. This descriptor has no SetValue override, unlike the
        /// list descriptor below.
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the count from the request's LinkEntriesCount property rather than storing a value
        /// of its own.
        /// </summary>
        public override byte GetValue(AddL3IPBridgingEntriesRequest parent)
        {
            return parent.LinkEntriesCount;
        }
    }

    /// <summary>
    /// Descriptor for AddL3IPBridgingEntriesRequest -> LinkEntries
    /// </summary>
    class AddL3IPBridgingEntries_Request_LinkEntriesFieldDescriptor : FieldDescriptor<BoundedList<Ixnedex.Host.Messages.Tip.Structures.OltL3LinkEntries>,AddL3IPBridgingEntriesRequest>
    {
        public AddL3IPBridgingEntries_Request_LinkEntriesFieldDescriptor()
            : base("LinkEntries", "Link Entries", "List of links with IP bridging entries")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Passes a new count descriptor as the list's count field and leaves the other three
            // arguments null.
            return new ListFieldInfo<Ixnedex.Host.Messages.Tip.Structures.OltL3LinkEntries>(null, null, new AddL3IPBridgingEntries_Request_LinkEntriesCountFieldDescriptor(), null);
        }

        public override BoundedList<Ixnedex.Host.Messages.Tip.Structures.OltL3LinkEntries> GetValue(AddL3IPBridgingEntriesRequest parent)
        {
            return parent.LinkEntries;
        }

        /// <summary>
        /// Hands the given list to the request's LinkEntries setter, which replaces the list as a
        /// whole instead of adding entries to it.
        /// </summary>
        public override void SetValue(AddL3IPBridgingEntriesRequest parent, BoundedList<Ixnedex.Host.Messages.Tip.Structures.OltL3LinkEntries> value)
        {
            parent.LinkEntries = value;
        }

    }



}
