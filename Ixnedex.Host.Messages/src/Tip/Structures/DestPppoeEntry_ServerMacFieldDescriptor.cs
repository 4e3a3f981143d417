/*
 * Exposes DestPppoeEntry.ServerMac to the framework as the field named ServerMac, shown as Server
 * MAC.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// ServerMac
    /// </summary>
    partial class DestPppoeEntry_ServerMacFieldDescriptor : FieldDescriptor<MacAddress, DestPppoeEntry>
    {
        public DestPppoeEntry_ServerMacFieldDescriptor()
            : base("ServerMac", "Server MAC", "PPPoE server MAC address")
        {}

        public override MacAddress GetValue(DestPppoeEntry parent)
        {
            return parent.ServerMac;
        }

        public override void SetValue(DestPppoeEntry parent, MacAddress value)
        {
            // The ServerMac setter throws ArgumentNullException on null and skips PropertyChanged
            // when the value is unchanged.
            parent.ServerMac = value;
        }
    }
}
