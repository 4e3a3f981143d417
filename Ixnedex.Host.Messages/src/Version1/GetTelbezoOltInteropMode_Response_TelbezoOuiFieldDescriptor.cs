using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Display descriptor for the OUI to use in TELBEZO negotiation; SetValue passes the value straight
	/// to the parent.
	/// </summary>
	class GetTelbezoOltInteropMode_Response_TelbezoOuiFieldDescriptor : FieldDescriptor<Oui, GetTelbezoOltInteropModeResponseBase>
	{
		public GetTelbezoOltInteropMode_Response_TelbezoOuiFieldDescriptor()
			: base("TelbezoOui", "Telbezo OUI", "TELBEZO OUI to use when negotiating")
		{
		}

		public override Oui GetValue(GetTelbezoOltInteropModeResponseBase parent)
		{
			return parent.TelbezoOui;
		}

		public override void SetValue(GetTelbezoOltInteropModeResponseBase parent, Oui value)
		{
			parent.TelbezoOui = value;
		}
	}
}
