/*
 * Field descriptors for the GetL3DynamicEntries request and response, which let generic framework
 * code read and write message fields by name. Target is shared by both message types, while
 * Reserved, EntriesCount and Entries belong to the response only. EntriesCount is read-only
 * because it is derived from the size of the Entries list, and the Entries descriptor names it as
 * the list's count field.
 */
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Each overload pair gets or sets the Target MacAddress on whichever message type is passed,
    /// so one descriptor serves both sides.
    /// </summary>
    internal class GetL3DynamicEntries_IDField_TargetFieldDescriptor : FieldDescriptor<MacAddress, GetL3DynamicEntriesRequest, GetL3DynamicEntriesResponse>
    {
        public GetL3DynamicEntries_IDField_TargetFieldDescriptor()
            : base("Target", "Target", "Target OLT logical link")
        {
        }
            
        public override MacAddress GetValue(GetL3DynamicEntriesRequest parent)
        {
            return parent.Target;
        }

        public override void SetValue(GetL3DynamicEntriesRequest parent, MacAddress value)
        {
            parent.Target = value;
        }

        public override MacAddress GetValue(GetL3DynamicEntriesResponse parent)
        {
            return parent.Target;
        }

        public override void SetValue(GetL3DynamicEntriesResponse parent, MacAddress value)
        {
            parent.Target = value;
        }
    }

    internal class GetL3DynamicEntries_Response_ReservedFieldDescriptor : FieldDescriptor<ushort, GetL3DynamicEntriesResponse>
    {
        public GetL3DynamicEntries_Response_ReservedFieldDescriptor()
            : base("Reserved", "Reserved", "Reserved -- do not use")
        {
        }
            
        public override ushort GetValue(GetL3DynamicEntriesResponse parent)
        {
            return parent.Reserved;
        }

        public override void SetValue(GetL3DynamicEntriesResponse parent, ushort value)
        {
            parent.Reserved = value;
        }
    }

    internal class GetL3DynamicEntries_Response_EntriesCountFieldDescriptor : FieldDescriptor<ushort, GetL3DynamicEntriesResponse>
    {
        public GetL3DynamicEntries_Response_EntriesCountFieldDescriptor()
            : base("EntriesCount", "Entries Count", "Number of elements in Entries")
        {
        }
            
        /// <summary>
        /// Returns false because the count comes from the Entries list; callers must change Entries
        /// to alter it.
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }

        public override ushort GetValue(GetL3DynamicEntriesResponse parent)
        {
            return parent.EntriesCount;
        }
    }

    internal class GetL3DynamicEntries_Response_EntriesFieldDescriptor : FieldDescriptor<BoundedList<OltL3EntryData>, GetL3DynamicEntriesResponse>
    {
        public GetL3DynamicEntries_Response_EntriesFieldDescriptor()
            : base("Entries", "Entries", "Dynamic entries")
        {
        }
            
        /// <summary>
        /// Links the Entries list to a new EntriesCount descriptor as its count field.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<OltL3EntryData>(null, null, new GetL3DynamicEntries_Response_EntriesCountFieldDescriptor());
        }

        public override BoundedList<OltL3EntryData> GetValue(GetL3DynamicEntriesResponse parent)
        {
            return parent.Entries;
        }

        /// <summary>
        /// Goes through the response's Entries property, so any checks that setter makes apply here
        /// too.
        /// </summary>
        public override void SetValue(GetL3DynamicEntriesResponse parent, BoundedList<OltL3EntryData> value)
        {
            parent.Entries = value;
        }
    }
}
