/*
 * Describes the StatsThreshold structure to the message framework under the Alarms category,
 * exposing Rising and Falling as named uint fields. The getters and setters go straight through
 * the structure's properties, so a value set through a descriptor raises the same change
 * notification as a direct assignment.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
#pragma warning disable 1591
	#region Descriptors

	#region Structure Descriptors

	class StatsThresholdDescriptor : StructureDescriptor<StatsThreshold>
	{
		public StatsThresholdDescriptor() : base("StatsThreshold", "Stats Threshold", "Statistic threshold information", Categories.Alarms) { }

		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
		{
			// Fields are listed in the same order StatsThreshold.Pack writes them.
			return new IFieldDescriptor[] { new StatsThreshold_RisingFieldDescriptor(), new StatsThreshold_FallingFieldDescriptor(), };
		}
	}
	#endregion

	#region Structure Field Descriptors

	class StatsThreshold_RisingFieldDescriptor : FieldDescriptor<uint, StatsThreshold>
	{
		public StatsThreshold_RisingFieldDescriptor() : base("Rising", "Rising", "Rising threshold; 0 to disable") { }


		public override uint GetValue(StatsThreshold parent)
		{
			return parent.Rising;
		}
		public override void SetValue(StatsThreshold parent, uint value)
		{
			// Assigning the value already held changes nothing and raises no notification, because
			// the property setter returns early.
			parent.Rising = value;
		}
	}
	class StatsThreshold_FallingFieldDescriptor : FieldDescriptor<uint, StatsThreshold>
	{
		public StatsThreshold_FallingFieldDescriptor() : base("Falling", "Falling", "Falling threshold") { }


		public override uint GetValue(StatsThreshold parent)
		{
			return parent.Falling;
		}
		public override void SetValue(StatsThreshold parent, uint value)
		{
			parent.Falling = value;
		}
	}
	#endregion
	#endregion
#pragma warning restore 1591
}
