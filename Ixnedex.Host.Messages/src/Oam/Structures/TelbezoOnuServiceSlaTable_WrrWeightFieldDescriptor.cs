/*
 * Maps the one-byte WRR weight, the last of the ten bytes Pack writes for an SLA table entry, to
 * the framework field "WrrWeight".
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	class TelbezoOnuServiceSlaTable_WrrWeightFieldDescriptor : FieldDescriptor<byte, TelbezoOnuServiceSlaTable>
	{
		#region IFieldDescriptor<TelbezoOnuServiceSlaTable,byte> Members

		public override byte GetValue(TelbezoOnuServiceSlaTable parent)
		{
			return parent.WrrWeight;
		}

		public override void SetValue(TelbezoOnuServiceSlaTable parent, byte value)
		{
			// The table's setter ignores an unchanged value.
			parent.WrrWeight = value;
		}

		#endregion
		
		public TelbezoOnuServiceSlaTable_WrrWeightFieldDescriptor() : base("WrrWeight", "WRR Weight", "WRR weight of service") { }
	}
}
