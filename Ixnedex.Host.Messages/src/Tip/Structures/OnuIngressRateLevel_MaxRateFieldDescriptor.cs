using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// A field descriptor for the MaxRate field
	/// </summary>
	class OnuIngressRateLevel_MaxRateFieldDescriptor : FieldDescriptor<UInt32, OnuIngressRateLevel>
	{
		/// <summary>
		/// Constructs a new OnuIngressRateLevel_MaxRateFieldDescriptor
		/// </summary>
		public OnuIngressRateLevel_MaxRateFieldDescriptor()
			: base("MaxRate", "Max Rate", "Maximum data rate")
		{
		}

		/// <summary>
		/// Gets the value of this field in a structure
		/// </summary>
		/// <param name="parent">The structure to get the value from</param>
		/// <returns>The value</returns>
		public override UInt32 GetValue(OnuIngressRateLevel parent) { return parent.MaxRate; }

		/// <summary>
		/// Sets the value of this field in a structure
		/// </summary>
		/// <param name="parent">The structure to set the value to</param>
		/// <param name="value">The value</param>
		public override void SetValue(OnuIngressRateLevel parent, UInt32 value) { parent.MaxRate = value; }

	}
}
