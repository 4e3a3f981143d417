/*
 * Lets the message framework read and write VendorOui on an OnuInfoTlv, the value
 * OnuInfoTlvDescriptor classifies by.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class OnuInfoTlv_VendorOuiFieldDescriptor : FieldDescriptor<WellKnownOui, OnuInfoTlv>
	{
		public OnuInfoTlv_VendorOuiFieldDescriptor()
			: base("VendorOui", "Vendor OUI", "The vendor OUI that pertains to this TLV")
		{ }

		public override WellKnownOui GetValue(OnuInfoTlv parent)
		{ return parent.VendorOui; }

		public override void SetValue(OnuInfoTlv parent, WellKnownOui value)
		{ parent.VendorOui = value; }
	}
}
