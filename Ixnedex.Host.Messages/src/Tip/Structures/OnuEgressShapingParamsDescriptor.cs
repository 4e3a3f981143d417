/*
 * Describes OnuEgressShapingParams to the message framework under the SwitchProvisioning category,
 * with field descriptors for the two header enums, the shaper count and the shaper list.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class OnuEgressShapingParamsDescriptor : StructureDescriptor<OnuEgressShapingParams>
    {
        public OnuEgressShapingParamsDescriptor() : base("OnuEgressShapingParams", "ONU Egress Shaping Params", 
        			"Egress shaping information", Categories.SwitchProvisioning)
        {
            
        }

        /// <summary>
        /// Field order follows the wire order, with the count just before the list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // ShapersCount has no setter and is computed from Shapers.Count, so the count listed
            // here changes only when the list itself changes.
            return new IFieldDescriptor[] 
			{
				new OnuEgressShapingParams_TrafficTypesFieldDescriptor(),
				new OnuEgressShapingParams_RateUnitsFieldDescriptor(),
				new OnuEgressShapingParams_ShapersCountFieldDescriptor(),
				new OnuEgressShapingParams_ShapersFieldDescriptor()
            };
        }
    }
}
