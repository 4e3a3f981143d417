/*
 * Maps the two-byte fixed bandwidth of an SLA table entry to the framework field "FixedBandwidth",
 * which is the third value Pack writes.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	class TelbezoOnuServiceSlaTable_FixedBandwidthFieldDescriptor : FieldDescriptor<ushort, TelbezoOnuServiceSlaTable>
	{
		#region IFieldDescriptor<TelbezoOnuServiceSlaTable,ushort> Members

		public override ushort GetValue(TelbezoOnuServiceSlaTable parent)
		{
			return parent.FixedBandwidth;
		}

		public override void SetValue(TelbezoOnuServiceSlaTable parent, ushort value)
		{
			// The table's setter ignores an equal value, so no change event is raised.
			parent.FixedBandwidth = value;
		}

		#endregion
		
		public TelbezoOnuServiceSlaTable_FixedBandwidthFieldDescriptor() : base("FixedBandwidth", "Fixed Bandwidth", "Fixed bandwidth of service") { }
	}
}
