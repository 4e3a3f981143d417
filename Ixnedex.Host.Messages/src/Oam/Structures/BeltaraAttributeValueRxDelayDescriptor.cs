/*
 * Describes BeltaraAttributeValueRxDelay to the message framework in the Misc category, with Delay
 * as its one field.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class BeltaraAttributeValueRxDelayDescriptor
        :
        StructureDescriptor<BeltaraAttributeValueRxDelay>
    {
        #region Construction
        public BeltaraAttributeValueRxDelayDescriptor()
            :
            base(shortName: "BeltaraAttributeValueRxDelay",
                 longName: "Beltara Attribute Value Rx Delay",
                 description: "", category: Categories.Misc)
        {
        }
        #endregion

        #region MessageFramework.StructureDescriptor<BeltaraAttributeValueRxDelay> Members
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Returns a one-element array holding a new Delay descriptor each time it is called.
            return new IFieldDescriptor[] 
            {
                new BeltaraAttributeValueRxDelay_DelayFieldDescriptor()
            };
        }
        #endregion
    }
}
