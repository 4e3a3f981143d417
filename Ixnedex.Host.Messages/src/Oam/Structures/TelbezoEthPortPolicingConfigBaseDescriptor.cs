/*
 * Describes the policing configuration to the message framework as a classified structure: Enabled
 * is its single common field, and its value selects one of two concrete types. The
 * classifier-to-type pairs in GetSubStructures mirror the choice made in StaticUnpack, so both
 * places need to change together.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	internal class TelbezoEthPortPolicingConfigBaseDescriptor : ClassifiedStructureDescriptor<TelbezoEthPortPolicingConfigBase, TelbezoEthPortPolicingEnable>
	{
		public TelbezoEthPortPolicingConfigBaseDescriptor() : base("TelbezoEthPortPolicingConfigBase", "TELBEZO Eth Port Policing Config Base", "", Categories.Misc, null, new TelbezoEthPortPolicingConfigBase_EnabledFieldDescriptor()) {}

		public override IEnumerable<IFieldDescriptor> GetCommonFields()
		{
			IFieldDescriptor[] result = new IFieldDescriptor[1];
			result[0] = new TelbezoEthPortPolicingConfigBase_EnabledFieldDescriptor();
			return result;
		}
		
		public override IEnumerable<SubStructureDescriptor<TelbezoEthPortPolicingEnable>> GetSubStructures()
		{
			SubStructureDescriptor<TelbezoEthPortPolicingEnable>[] result = new SubStructureDescriptor<TelbezoEthPortPolicingEnable>[2];
			// Raw value 0 selects the Disabled type, the same test StaticUnpack applies to the
			// classifier byte.
			result[0] = new SubStructureDescriptor<TelbezoEthPortPolicingEnable>(typeof(TelbezoEthPortPolicingConfigDisabled), (TelbezoEthPortPolicingEnable) 0);
			result[1] = new SubStructureDescriptor<TelbezoEthPortPolicingEnable>(typeof(TelbezoEthPortPolicingConfigEnabled), TelbezoEthPortPolicingEnable.Enabled);
			return result;
		}
	}
}
