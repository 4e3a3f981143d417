/*
 * Describes BeltaraAttributeValuePowerMonRxPower to the message framework in the Misc category,
 * exposing its single Power field through one field descriptor.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class BeltaraAttributeValuePowerMonRxPowerDescriptor
        :
        StructureDescriptor<BeltaraAttributeValuePowerMonRxPower>
    {
        #region Construction
        public BeltaraAttributeValuePowerMonRxPowerDescriptor()
            :
            base(  shortName: "BeltaraAttributeValuePowerMonRxPower",
                   longName: "Beltara Attribute Value Power Mon Rx Power",
                   description: "", category: Categories.Misc
                )
        {
        }
        #endregion

        #region MessageFramework.StructureDescriptor<BeltaraAttributeValuePowerMonRxPower> Members
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Creates a new Power descriptor on each call, so every caller gets its own array.
            return new IFieldDescriptor[] 
            {
                new BeltaraAttributeValuePowerMonRxPower_PowerFieldDescriptor()
            };
        }
        #endregion
    }
}
