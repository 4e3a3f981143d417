/*
 * Describes TelbezoVlanElement to the message framework under the Misc category, with EtherType
 * and VlanTag as its fields.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoVlanElementDescriptor
        :
        StructureDescriptor<TelbezoVlanElement>
    {
        #region Construction
        public TelbezoVlanElementDescriptor()
            :
            base(  shortName: "TelbezoVlanElement",
                   longName: "TELBEZO VLAN Element",
                   description: "", category: Categories.Misc
                )
        {
        }
        #endregion

        #region MessageFramework.StructureDescriptor<TelbezoVlanElement> Members
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Lists the two field descriptors in the order the element packs them, EtherType
            // first, and builds new ones on each call.
            return new IFieldDescriptor[] 
            {
                new TelbezoVlanElement_EtherTypeFieldDescriptor(),
                new TelbezoVlanElement_VlanTagFieldDescriptor()
            };
        }
        #endregion
    }
}
