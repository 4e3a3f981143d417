using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
	/// Descriptor for <see cref="TelbezoOnuServiceSlaTable"/> .
	/// </summary>
	class TelbezoOnuServiceSlaTableDescriptor : StructureDescriptor<TelbezoOnuServiceSlaTable>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="TelbezoOnuServiceSlaTableDescriptor"/> .
		/// </summary>
		public TelbezoOnuServiceSlaTableDescriptor() : base("TelbezoOnuServiceSlaTable", "TELBEZO ONU Service SLA Table", "TELBEZO 2.1 ONU Service SLA Table", Categories.Misc, null) { }

		#region StructureDescriptor<TelbezoOnuServiceSlaTable> Members

		/// <summary>
		/// Return an Ienumerable of fields in order for the structure.
		/// </summary>
		/// <returns>An IEnumerable of Field Descriptors in order of the structure.</returns>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// The order here matches the packed order in Pack.
			return new IFieldDescriptor[]
			{
				new TelbezoOnuServiceSlaTable_QueueNumberFieldDescriptor(),
				new TelbezoOnuServiceSlaTable_FixedPacketSizeFieldDescriptor(),
				new TelbezoOnuServiceSlaTable_FixedBandwidthFieldDescriptor(),
				new TelbezoOnuServiceSlaTable_GuaranteedBandwidthFieldDescriptor(),
				new TelbezoOnuServiceSlaTable_BestEffortBandwidthFieldDescriptor(),
				new TelbezoOnuServiceSlaTable_WrrWeightFieldDescriptor(),
				
			};
		}

		#endregion
	}
}
