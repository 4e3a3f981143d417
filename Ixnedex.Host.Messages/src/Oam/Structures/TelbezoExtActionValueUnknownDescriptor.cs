/*
 * Describes TelbezoExtActionValueUnknown to the message framework as one unbounded byte-list
 * field, whose presence follows the structure's HasUnknown.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoExtActionValueUnknownDescriptor : StructureDescriptor<TelbezoExtActionValueUnknown>
    {
        /// <summary>
        /// Passes null where the other descriptors pass length info, so this structure gets no
        /// length field of its own.
        /// </summary>
        public TelbezoExtActionValueUnknownDescriptor()
            : base("TelbezoExtActionValueUnknown", "TELBEZO Ext Action Value Unknown", "", Categories.Misc, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            var ret = new IFieldDescriptor[1];

            ret[0] = new TelbezoExtActionValueUnknown_UnknownFieldDescriptor();

            return ret;
        }
    }

    internal class TelbezoExtActionValueUnknown_UnknownFieldDescriptor :
        FieldDescriptor<BoundedList<byte>, TelbezoExtActionValueUnknown>
    {
        public TelbezoExtActionValueUnknown_UnknownFieldDescriptor()
            : base("Unknown", "Unknown", "")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // No bounds are given, unlike the 32-byte lists elsewhere, matching the unbounded list
            // the structure creates.
            return new ListFieldInfo<byte>();
        }

        public override BoundedList<byte> GetValue(TelbezoExtActionValueUnknown parent)
        {
            return parent.Unknown;
        }

        public override void SetValue(TelbezoExtActionValueUnknown parent, BoundedList<byte> value)
        {
            parent.Unknown = value;
        }

        public override bool GetHasValue(TelbezoExtActionValueUnknown parent)
        {
            // Reports the field absent whenever the structure's width cache is 128 or more.
            return parent.HasUnknown;
        }
    }
}
