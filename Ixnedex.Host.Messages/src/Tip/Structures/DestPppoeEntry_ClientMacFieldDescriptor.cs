/*
 * Exposes DestPppoeEntry.ClientMac to the framework as the field named ClientMac, shown as Client
 * MAC.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// ClientMac
    /// </summary>
    partial class DestPppoeEntry_ClientMacFieldDescriptor : FieldDescriptor<MacAddress, DestPppoeEntry>
    {
        public DestPppoeEntry_ClientMacFieldDescriptor()
            : base("ClientMac", "Client MAC", "PPPoE client MAC address")
        {}

        public override MacAddress GetValue(DestPppoeEntry parent)
        {
            return parent.ClientMac;
        }

        public override void SetValue(DestPppoeEntry parent, MacAddress value)
        {
            // The ClientMac setter throws ArgumentNullException on null and skips PropertyChanged
            // when the value is unchanged.
            parent.ClientMac = value;
        }
    }
}
