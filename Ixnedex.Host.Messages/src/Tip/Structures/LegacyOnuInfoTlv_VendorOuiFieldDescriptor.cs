/*
 * Lets the framework read and write a LegacyOnuInfoTlv's VendorOui, the value
 * LegacyOnuInfoTlvDescriptor uses both as a common field and as the classifier that selects the
 * TLV subclass.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class LegacyOnuInfoTlv_VendorOuiFieldDescriptor : FieldDescriptor<WellKnownOui, LegacyOnuInfoTlv>
    {
        public LegacyOnuInfoTlv_VendorOuiFieldDescriptor()
            : base("VendorOui", "Vendor OUI", "The vendor OUI that pertains to this TLV")
        {
        }

        public override WellKnownOui GetValue(LegacyOnuInfoTlv parent)
        {
            return parent.VendorOui;
        }

        public override void SetValue(LegacyOnuInfoTlv parent, WellKnownOui value)
        {
            parent.VendorOui = value;
        }
    }
}
