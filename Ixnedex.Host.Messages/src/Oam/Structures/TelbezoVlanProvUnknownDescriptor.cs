/*
 * Describes TelbezoVlanProvUnknown to the message framework as a Misc structure with an empty
 * description. Its one listed field is the raw Unknown byte list.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoVlanProvUnknownDescriptor : StructureDescriptor<TelbezoVlanProvUnknown>
    {
        public TelbezoVlanProvUnknownDescriptor()
            : base("TelbezoVlanProvUnknown", "TELBEZO Vlan Prov Unknown", "", Categories.Misc, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new TelbezoVlanProvUnknown_UnknownFieldDescriptor()
            };
        }
    }
}
