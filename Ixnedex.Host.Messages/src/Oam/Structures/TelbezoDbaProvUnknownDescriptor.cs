/*
 * Registers the DBA provisioning structure for unrecognized content with the message framework. It
 * exposes the structure's one byte-list field, Unknown, which collects every byte left in the
 * stream after the base fields have been unpacked.
 */
#pragma warning disable

using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoDbaProvUnknownDescriptor : StructureDescriptor<TelbezoDbaProvUnknown>
    {
        public TelbezoDbaProvUnknownDescriptor(): base("TelbezoDbaProvUnknown", "TELBEZO DBA Prov Unknown", "", Categories.Misc, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new TelbezoDbaProvUnknown_UnknownFieldDescriptor(),
            };
        }
    }

    internal class TelbezoDbaProvUnknown_UnknownFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoDbaProvUnknown>
    {
        public TelbezoDbaProvUnknown_UnknownFieldDescriptor() : base("Unknown", "Unknown", "")
        {

        }

        public override IListFieldInfo GetListInfo()
        {
            // The default bounds match the list built in TelbezoDbaProvUnknown's default constructor.
            return new ListFieldInfo<byte>();
        }

        public override BoundedList<byte> GetValue(TelbezoDbaProvUnknown parent)
        {
            return parent.Unknown;
        }

        public override void SetValue(TelbezoDbaProvUnknown parent, BoundedList<byte> value)
        {
            // Assignment goes through the Unknown setter. Passing the same list instance does
            // nothing, null throws ArgumentNullException, and a list whose minimum or maximum
            // entry count differs from the current list's throws ArgumentException.
            parent.Unknown = value;
        }
    }
}


#pragma warning restore
