using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// A class to describe the OnuIngressRateLevel structure type
	/// </summary>
	class OnuIngressRateLevelDescriptor : StructureDescriptor<OnuIngressRateLevel>
	{
		/// <summary>
		/// Constructs a new OnuIngressRateLevelDescriptor
		/// </summary>
		public OnuIngressRateLevelDescriptor()
			: base("OnuIngressRateLevel", "ONU Ingress Rate Level", "Single ingress rate level", Categories.SwitchProvisioning, null)
		{
		}

		/// <summary>
		/// Gets all of the fields that make up this structure type
		/// </summary>
		/// <returns>An enumerator for <see cref="IFieldDescriptor"/>s</returns>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// The order matches the packed layout: TrafficTypes, then MaxRate.
			return new IFieldDescriptor[]
			{
				new OnuIngressRateLevel_TrafficTypesFieldDescriptor(),
				new OnuIngressRateLevel_MaxRateFieldDescriptor(),
			};
		}
	}
}
