using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// A set of parameters to declare the TELBEZO ONU Port VLAN mode to 'Tag'.  Contains element types and subelement instances required to represent a TELBEZO ONU Port VLAN Tag
    ///  This type of parameter is usually the child of a list, in which case the standard container elements are ignored and only the data is used.
    /// </summary>
    internal class TelbezoOnuPortVlanTagDescriptor : StructureDescriptor<TelbezoOnuPortVlanTag>
    {
        public TelbezoOnuPortVlanTagDescriptor()
            : base(
                "TelbezoOnuPortVlanTag",
                "Telbezo ONU Port Vlan Tag",
                "Parameters for tag port VLAN mode",
                Categories.Telbezo, (ILengthFieldInfo)null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Listed in wire order: EtherType, then VlanTag.
            return new IFieldDescriptor[] { new TelbezoOnuPortVlanTag_VlanEtherTypeFieldDescriptor(), new TelbezoOnuPortVlanTag_VlanTagFieldDescriptor(), };
        }
    }
}
