/*
 * Describes the PassThroughStatsVlan structure to the framework under the Orphan category. It
 * supplies one field descriptor each for Vlan and Count, in the order Pack writes them, so generic
 * code can read and write either field on a given instance.
 */
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    class PassThroughStatsVlanDescriptor : StructureDescriptor<PassThroughStatsVlan>
    {
        public PassThroughStatsVlanDescriptor()
            : base("PassThroughStatsVlan", "Pass Through Stats Vlan", "Pass-through statistics (per VLAN)", Categories.Orphan, null)
        {
        }

        #region FieldDescriptor retriever

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
		    {
		        new PassThroughStatsVlan_VlanFieldDescriptor(),
		        new PassThroughStatsVlan_CountFieldDescriptor()
		    };
        }

    	#endregion FieldDescriptor retriever

    }

	class PassThroughStatsVlan_VlanFieldDescriptor : FieldDescriptor<Utilities.VlanTag, PassThroughStatsVlan>
	{
		public PassThroughStatsVlan_VlanFieldDescriptor() : base("Vlan", "Vlan", "VLAN tag")
		{
		}

		public override Utilities.VlanTag GetValue(PassThroughStatsVlan parent)
		{
			return parent.Vlan;
		}

		public override void SetValue(PassThroughStatsVlan parent, Utilities.VlanTag value)
		{
			// This goes through the Vlan setter, so a null value throws ArgumentNullException
			// instead of being stored.
			parent.Vlan = value;
		}
	}

	class PassThroughStatsVlan_CountFieldDescriptor : FieldDescriptor<uint, PassThroughStatsVlan>
	{
		public PassThroughStatsVlan_CountFieldDescriptor() : base("Count", "Count", "Number of frames dropped/forwarded by software")
		{
		}

		public override uint GetValue(PassThroughStatsVlan parent)
		{
			return parent.Count;
		}

		public override void SetValue(PassThroughStatsVlan parent, uint value)
		{
			// Forwards to the Count setter, which raises PropertyChanged only when the new value
			// differs from the current one.
			parent.Count = value;
		}
	}
}
