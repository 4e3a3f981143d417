/*
 * Exposes the shaping parameters' RateUnits to the field framework as an OnuRateUnits field read
 * and written through the property.
 */
using Ixnedex.Host.MessageFramework;

 namespace Ixnedex.Host.Messages.Tip.Structures
{

    internal class OnuEgressShapingParams_RateUnitsFieldDescriptor : FieldDescriptor<OnuRateUnits, OnuEgressShapingParams>
    {
		public OnuEgressShapingParams_RateUnitsFieldDescriptor() : base("RateUnits", "Rate Units", "Rate units")
		{
		}


		public override OnuRateUnits GetValue(OnuEgressShapingParams parent)
		{
			return parent.RateUnits;
		}

		public override void SetValue(OnuEgressShapingParams parent, OnuRateUnits value)
		{
			parent.RateUnits = value;
		}


    }
}
