/*
 * Describes BeltaraAttributeValueRxDelayThreshold to the framework under Categories.Misc, with
 * DelayThreshold as its only field.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class BeltaraAttributeValueRxDelayThresholdDescriptor :
    StructureDescriptor<BeltaraAttributeValueRxDelayThreshold>
    {
        public BeltaraAttributeValueRxDelayThresholdDescriptor()
            : base("BeltaraAttributeValueRxDelayThreshold", "Beltara Attribute Value Rx Delay Threshold", "", Categories.Misc, null){}

        /// <summary>
        /// Builds a new one-element array on each call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            IFieldDescriptor[] uFlds            =
            {
                new BeltaraAttributeValueRxDelayThreshold_DelayThresholdFieldDescriptor(),
            };
            return(uFlds);
        }
    }
}
