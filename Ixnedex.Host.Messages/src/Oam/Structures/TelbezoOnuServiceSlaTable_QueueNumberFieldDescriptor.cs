/*
 * Maps the one-byte queue number, the first value Pack writes for an SLA table entry, to the
 * framework field "QueueNumber".
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	class TelbezoOnuServiceSlaTable_QueueNumberFieldDescriptor : FieldDescriptor<byte, TelbezoOnuServiceSlaTable>
	{
		#region IFieldDescriptor<TelbezoOnuServiceSlaTable,byte> Members

		public override byte GetValue(TelbezoOnuServiceSlaTable parent)
		{
			return parent.QueueNumber;
		}

		public override void SetValue(TelbezoOnuServiceSlaTable parent, byte value)
		{
			// An equal value is dropped by the table's setter, so no PropertyChanged event
			// follows.
			parent.QueueNumber = value;
		}

		#endregion
		
		public TelbezoOnuServiceSlaTable_QueueNumberFieldDescriptor() : base("QueueNumber", "Queue Number", "Queue number of service") { }
	}
}
