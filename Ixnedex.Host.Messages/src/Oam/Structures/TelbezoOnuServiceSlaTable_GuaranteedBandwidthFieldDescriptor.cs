/*
 * Maps the two-byte guaranteed bandwidth of an SLA table entry to the framework field
 * "GuaranteedBandwidth", which is the fourth value Pack writes.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	class TelbezoOnuServiceSlaTable_GuaranteedBandwidthFieldDescriptor : FieldDescriptor<ushort, TelbezoOnuServiceSlaTable>
	{
		#region IFieldDescriptor<TelbezoOnuServiceSlaTable,ushort> Members

		public override ushort GetValue(TelbezoOnuServiceSlaTable parent)
		{
			return parent.GuaranteedBandwidth;
		}

		public override void SetValue(TelbezoOnuServiceSlaTable parent, ushort value)
		{
			// The table's setter ignores an equal value, so listeners see no change event.
			parent.GuaranteedBandwidth = value;
		}

		#endregion
		
		public TelbezoOnuServiceSlaTable_GuaranteedBandwidthFieldDescriptor() : base("GuaranteedBandwidth", "Guaranteed Bandwidth", "Guaranteed bandwidth of service") { }
	}
}
