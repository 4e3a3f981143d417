/*
 * Exposes OltL3LinkEntries to the message framework as three fields in wire order: Link,
 * EntriesCount and Entries. Getters and setters go through the structure's properties, so its null
 * and bounds checks apply to edits made through these descriptors.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class OltL3LinkEntriesDescriptor : StructureDescriptor<OltL3LinkEntries>
    {
        public OltL3LinkEntriesDescriptor()
            : base("OltL3LinkEntries", "OLT L3 Link Entries", "A collection of L3 bridging entries associated with a link", Categories.Layer3)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                 new OltL3LinkEntries_LinkFieldDescriptor(),
                 new OltL3LinkEntries_EntriesCountFieldDescriptor(),
                 new OltL3LinkEntries_EntriesFieldDescriptor(),
             };
        }
    }

    /// <summary>
    /// Uses the fully qualified Utilities.MacAddress, the same type the Link property holds.
    /// </summary>
    internal class OltL3LinkEntries_LinkFieldDescriptor : FieldDescriptor<Utilities.MacAddress, OltL3LinkEntries>
    {
        public OltL3LinkEntries_LinkFieldDescriptor() : base("Link", "Link", "Logical link that contains the entries") { }

        public override Utilities.MacAddress GetValue(OltL3LinkEntries parent)
        {
            return parent.Link;
        }

        public override void SetValue(OltL3LinkEntries parent, Utilities.MacAddress value)
        {
            parent.Link = value;
        }
    }

    internal class OltL3LinkEntries_EntriesCountFieldDescriptor : FieldDescriptor<ushort, OltL3LinkEntries>
    {
        public OltL3LinkEntries_EntriesCountFieldDescriptor() : base("EntriesCount", "Entries Count", "Number of elements in Entries") { }

        /// <summary>
        /// EntriesCount has no setter on the structure, so this descriptor marks itself read-only
        /// and overrides only GetValue.
        /// </summary>
        public override bool CanSetValue { get { return false; } }

        public override ushort GetValue(OltL3LinkEntries parent)
        {
            return parent.EntriesCount;
        }
    }

    internal class OltL3LinkEntries_EntriesFieldDescriptor : FieldDescriptor<BoundedList<OltL3EntryData> , OltL3LinkEntries>
    {
        public OltL3LinkEntries_EntriesFieldDescriptor() : base("Entries", "Entries", "IP bridging entries for this link") { }

        public override IListFieldInfo GetListInfo()
        {
            // Links the Entries list to a new EntriesCount descriptor; the remaining ListFieldInfo
            // arguments are null.
            return new ListFieldInfo<OltL3EntryData>(null, null,
                new OltL3LinkEntries_EntriesCountFieldDescriptor(),null);
        }

        public override BoundedList<OltL3EntryData> GetValue(OltL3LinkEntries parent)
        {
            return parent.Entries;
        }

        public override void SetValue(OltL3LinkEntries parent, BoundedList<OltL3EntryData> value)
        {
            // Throws through the Entries setter if value is null or its MinimumEntries or
            // MaximumEntries differ from the current list's.
            parent.Entries = value;
        }
    }
}
