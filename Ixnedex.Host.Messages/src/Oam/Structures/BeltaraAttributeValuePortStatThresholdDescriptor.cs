/*
 * Describes BeltaraAttributeValuePortStatThreshold to the message framework under the Misc
 * category and lists a descriptor for each of its three fields.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class BeltaraAttributeValuePortStatThresholdDescriptor
        :
        StructureDescriptor<BeltaraAttributeValuePortStatThreshold>
    {
        #region Construction
        public BeltaraAttributeValuePortStatThresholdDescriptor()
            :
            base(  shortName: "BeltaraAttributeValuePortStatThreshold",
                   longName: "Beltara Attribute Value Port Stat Threshold",
                   description: "", category: Categories.Misc
                )
        {
        }
        #endregion

        #region MessageFramework.StructureDescriptor<BeltaraAttributeValuePortStatThreshold> Members
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Lists StatisticId, RisingThreshold and FallingThreshold in the same order the
            // structure packs them, creating new descriptor instances on every call.
            return new IFieldDescriptor[] 
            {
                new BeltaraAttributeValuePortStatThreshold_StatisticIdFieldDescriptor(),
                new BeltaraAttributeValuePortStatThreshold_RisingThresholdFieldDescriptor(),
                new BeltaraAttributeValuePortStatThreshold_FallingThresholdFieldDescriptor()
            };
        }
        #endregion
    }
}
