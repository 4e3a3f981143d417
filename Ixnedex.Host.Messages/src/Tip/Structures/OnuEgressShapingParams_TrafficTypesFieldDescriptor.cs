/*
 * Exposes the shaping parameters' TrafficTypes to the field framework as an OnuTrafficType field,
 * read and written through the property so that unchanged values raise no change event.
 */
using Ixnedex.Host.MessageFramework;

 namespace Ixnedex.Host.Messages.Tip.Structures
{

    internal class OnuEgressShapingParams_TrafficTypesFieldDescriptor : FieldDescriptor<OnuTrafficType, OnuEgressShapingParams>
    {
		public OnuEgressShapingParams_TrafficTypesFieldDescriptor() : base("TrafficTypes", "Traffic Types", "Types of traffic to control")
		{
		}


		public override OnuTrafficType GetValue(OnuEgressShapingParams parent)
		{
			return parent.TrafficTypes;
		}

		public override void SetValue(OnuEgressShapingParams parent, OnuTrafficType value)
		{
			parent.TrafficTypes = value;
		}


    }
}
