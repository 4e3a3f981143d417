/*
 * Maps the two-byte best-effort bandwidth of an SLA table entry to the framework field
 * "BestEffortBandwidth", which is the fifth value Pack writes.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	class TelbezoOnuServiceSlaTable_BestEffortBandwidthFieldDescriptor : FieldDescriptor<ushort, TelbezoOnuServiceSlaTable>
	{
		#region IFieldDescriptor<TelbezoOnuServiceSlaTable,ushort> Members

		public override ushort GetValue(TelbezoOnuServiceSlaTable parent)
		{
			return parent.BestEffortBandwidth;
		}

		public override void SetValue(TelbezoOnuServiceSlaTable parent, ushort value)
		{
			// The table's setter ignores an equal value, so no PropertyChanged event is raised for
			// it.
			parent.BestEffortBandwidth = value;
		}

		#endregion
		
		public TelbezoOnuServiceSlaTable_BestEffortBandwidthFieldDescriptor() : base("BestEffortBandwidth", "Best Effort Bandwidth", "Best effort bandwidth of service") { }
	}
}
