using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// A field descriptor for the TrafficTypes field
	/// </summary>
	class OnuIngressRateLevel_TrafficTypesFieldDescriptor : FieldDescriptor<OnuTrafficType, OnuIngressRateLevel>
	{
		/// <summary>
		/// Constructs a new OnuIngressRateLevel_TrafficTypesFieldDescriptor
		/// </summary>
		public OnuIngressRateLevel_TrafficTypesFieldDescriptor()
			: base("TrafficTypes", "Traffic Types", "Types of traffic to control")
		{
		}

		/// <summary>
		/// Gets the value of this field in a structure
		/// </summary>
		/// <param name="parent">The structure to get the value from</param>
		/// <returns>The value</returns>
		public override OnuTrafficType GetValue(OnuIngressRateLevel parent) { return parent.TrafficTypes; }

		/// <summary>
		/// Sets the value of this field in a structure
		/// </summary>
		/// <param name="parent">The structure to set the value to</param>
		/// <param name="value">The value</param>
		public override void SetValue(OnuIngressRateLevel parent, OnuTrafficType value) { parent.TrafficTypes = value; }

	}
}
