/*
 * Exposes DestPppoeEntry.LinkMac to the framework as the field named LinkMac, shown as Link MAC.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// LinkMac
    /// </summary>
    partial class DestPppoeEntry_LinkMacFieldDescriptor : FieldDescriptor<MacAddress, DestPppoeEntry>
    {
        public DestPppoeEntry_LinkMacFieldDescriptor()
            : base("LinkMac", "Link MAC", "Logical Link MAC address")
        {}

        public override MacAddress GetValue(DestPppoeEntry parent)
        {
            return parent.LinkMac;
        }

        public override void SetValue(DestPppoeEntry parent, MacAddress value)
        {
            // The LinkMac setter throws ArgumentNullException on null and skips PropertyChanged
            // when the value is unchanged.
            parent.LinkMac = value;
        }
    }
}
