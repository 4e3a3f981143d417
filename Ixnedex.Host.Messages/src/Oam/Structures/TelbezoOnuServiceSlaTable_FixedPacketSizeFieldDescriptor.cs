/*
 * Maps the two-byte fixed packet size of an SLA table entry to the framework field
 * "FixedPacketSize", which Pack writes second, right after the queue number.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	class TelbezoOnuServiceSlaTable_FixedPacketSizeFieldDescriptor : FieldDescriptor<ushort, TelbezoOnuServiceSlaTable>
	{
		#region IFieldDescriptor<TelbezoOnuServiceSlaTable,ushort> Members

		public override ushort GetValue(TelbezoOnuServiceSlaTable parent)
		{
			return parent.FixedPacketSize;
		}

		public override void SetValue(TelbezoOnuServiceSlaTable parent, ushort value)
		{
			// An unchanged value is dropped by the table's setter, so no PropertyChanged event
			// follows.
			parent.FixedPacketSize = value;
		}

		#endregion
		
		public TelbezoOnuServiceSlaTable_FixedPacketSizeFieldDescriptor() : base("FixedPacketSize", "Fixed Packet Size", "Fixed Packet size of service") { }
	}
}
