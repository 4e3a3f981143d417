/*
 * Registers TelbezoOnuPortVlanUnknown with the message framework under the Telbezo category. Its
 * field list is empty because the structure adds nothing to the base TLV.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class TelbezoOnuPortVlanUnknownDescriptor : StructureDescriptor<TelbezoOnuPortVlanUnknown>
    {
        public TelbezoOnuPortVlanUnknownDescriptor() :
            base(
                "TelbezoOnuPortVlanUnknown",
                "Telbezo ONU Port Vlan Unknown",
                "Parameters for unknown port VLAN modes",
                Categories.Telbezo,
                null)
        {
        }

        /// <summary>
        /// Returns a new empty array, which matches the structure having no fields of its own.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            var ret = new IFieldDescriptor[] {
            };
            return ret;
        }
    }
}
