/*
 * Exposes the AutoReportAlarms flag of a GetAutonomousMessageControl response to the descriptor
 * framework under the id AutoReportAlarms. It reads and assigns the Boolean directly on whatever
 * GetAutonomousMessageControlResponseBase it is given.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
	internal class GetAutonomousMessageControl_Response_AutoReportAlarmsFieldDescriptor : FieldDescriptor<bool, GetAutonomousMessageControlResponseBase>
	{
		public GetAutonomousMessageControl_Response_AutoReportAlarmsFieldDescriptor()
			: base(id: "AutoReportAlarms",
				   name: "Auto Report Alarms",
				   description: "OLT automatically notifies host of alarms") { }
		
		public override bool GetValue(GetAutonomousMessageControlResponseBase parent)
		{
			return parent.AutoReportAlarms;
		}
		
		public override void SetValue(GetAutonomousMessageControlResponseBase parent, bool value)
		{
			parent.AutoReportAlarms = value;
		}
	}
}
