/*
 * Exposes the ONU MAC address as a framework field by reading and assigning the parent's OnuMac.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages;
    using Ixnedex.Host.Messages.Tip;

    using Utilities;

    internal class TelbezoOnuSerialNumberParams_OnuMacFieldDescriptor : FieldDescriptor<MacAddress, TelbezoOnuSerialNumberParams>
    {
        public TelbezoOnuSerialNumberParams_OnuMacFieldDescriptor() : base("OnuMac", "ONU MAC", "ONU MAC address")
        {
        }

        public override MacAddress GetValue(TelbezoOnuSerialNumberParams parent)
        {
            return parent.OnuMac;
        }

        public override void SetValue(TelbezoOnuSerialNumberParams parent, MacAddress value)
        {
            // The OnuMac setter throws ArgumentNullException for null and skips notification when
            // the same object is passed.
            parent.OnuMac = value;
        }
    }

}
