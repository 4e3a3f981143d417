/*
 * Exposes the AutoReportDiscoveries flag of a GetAutonomousMessageControl response to the
 * descriptor framework under the id AutoReportDiscoveries. It reads and assigns the Boolean
 * directly on whatever GetAutonomousMessageControlResponseBase instance it is given.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{	
	internal class GetAutonomousMessageControl_Response_AutoReportDiscoveriesFieldDescriptor : FieldDescriptor<bool, GetAutonomousMessageControlResponseBase>
	{
		public GetAutonomousMessageControl_Response_AutoReportDiscoveriesFieldDescriptor()
			: base(id: "AutoReportDiscoveries",
				   name: "Auto Report Discoveries",
				   description: "OLT automatically notifies host of link discoveries") { }
		
		public override bool GetValue(GetAutonomousMessageControlResponseBase parent)
		{
			return parent.AutoReportDiscoveries;
		}
		
		public override void SetValue(GetAutonomousMessageControlResponseBase parent, bool value)
		{
			parent.AutoReportDiscoveries = value;
		}
	}
}
