/*
 * Describes the GDA MAC plus VLAN ID multicast control to the message framework as two fields in
 * wire order: a one-byte entries count, then the entry list. Both field descriptors forward
 * directly to the object's EntriesCount and Entries properties, and neither overrides a presence
 * check. The count is stored as given; nothing here or in the object's Pack ties it to the list's
 * length.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoMulticastControlGdaMacPlusVlanIDDescriptor : StructureDescriptor<TelbezoMulticastControlGdaMacPlusVlanID>
    {
        public TelbezoMulticastControlGdaMacPlusVlanIDDescriptor()
            : base("TelbezoMulticastControlGdaMacPlusVlanID", "TELBEZO Multicast Control GDA MAC + VLAN ID", "", Categories.Misc, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Order matches Pack: the count byte is written before the entries.
            return new IFieldDescriptor[] {new TelbezoMulticastControlGdaMacPlusVlanID_EntriesCountFieldDescriptor(), new TelbezoMulticastControlGdaMacPlusVlanID_EntriesFieldDescriptor()};
        }
    }

    internal class TelbezoMulticastControlGdaMacPlusVlanID_EntriesCountFieldDescriptor : FieldDescriptor<byte, TelbezoMulticastControlGdaMacPlusVlanID>
    {
        public TelbezoMulticastControlGdaMacPlusVlanID_EntriesCountFieldDescriptor()
            : base("EntriesCount", "Entries Count", "Number of remaining list elements in all remaining variable containers")
        {
        }

        public override byte GetValue(TelbezoMulticastControlGdaMacPlusVlanID parent)
        {
            return parent.EntriesCount;
        }

        public override void SetValue(TelbezoMulticastControlGdaMacPlusVlanID parent, byte value)
        {
            // Stored as given; the object's unpacking fills Entries by reading until the stream
            // ends, not by this count.
            parent.EntriesCount = value;
        }
    }

    internal class TelbezoMulticastControlGdaMacPlusVlanID_EntriesFieldDescriptor : FieldDescriptor<BoundedList<TelbezoMulticastControlEntryGdaMacPlusVlanID>, TelbezoMulticastControlGdaMacPlusVlanID>
    {
        public TelbezoMulticastControlGdaMacPlusVlanID_EntriesFieldDescriptor()
            : base("Entries", "Entries", "")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // All four list parameters are null, unlike the fixed 16- and 32-byte lists of the SIP
            // descriptor, so no entry bounds are given here.
            return new ListFieldInfo<TelbezoMulticastControlEntryGdaMacPlusVlanID>(null, null, null, null);
        }

        public override BoundedList<TelbezoMulticastControlEntryGdaMacPlusVlanID> GetValue(TelbezoMulticastControlGdaMacPlusVlanID parent)
        {
            return parent.Entries;
        }

        public override void SetValue(TelbezoMulticastControlGdaMacPlusVlanID parent, BoundedList<TelbezoMulticastControlEntryGdaMacPlusVlanID> value)
        {
            // The Entries setter rejects a null list or one whose minimum and maximum entries
            // differ from the current list.
            parent.Entries = value;
        }
    }
}
