/*
 * Lets the framework read and write the Enabled classifier of any policing configuration through
 * its Enabled property, so a set through this descriptor raises the same PropertyChanged
 * notification as direct assignment.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	internal class TelbezoEthPortPolicingConfigBase_EnabledFieldDescriptor : FieldDescriptor<TelbezoEthPortPolicingEnable,TelbezoEthPortPolicingConfigBase>
	{
		public TelbezoEthPortPolicingConfigBase_EnabledFieldDescriptor() : base("Enabled", "Enabled", "") {}

		public override TelbezoEthPortPolicingEnable GetValue(TelbezoEthPortPolicingConfigBase parent)
		{
			return  parent.Enabled;
		}

		public override void SetValue(TelbezoEthPortPolicingConfigBase parent, TelbezoEthPortPolicingEnable value)
		{
			parent.Enabled = value;	
		}
	}
}
