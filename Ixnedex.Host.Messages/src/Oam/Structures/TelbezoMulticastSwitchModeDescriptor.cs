/*
 * Lists the five multicast switch modes for the framework's enum descriptor. Each entry has a
 * name, display text, description and its byte value, and the entries sit in an array indexed by
 * each mode's numeric value.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures {
    /// <summary>
    /// The second type argument, byte, matches the cast applied to each mode's value in the
    /// entries.
    /// </summary>
    internal class TelbezoMulticastSwitchModeDescriptor : EnumDescriptor<TelbezoMulticastSwitchMode, byte> {
        public TelbezoMulticastSwitchModeDescriptor ()
            : base ("TelbezoMulticastSwitchMode", "TELBEZO Multicast Switch Mode", 
                "", Categories.Misc, false) {
        }
        
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries ()
        {
            // The four named modes go in at the slot equal to their numeric value, so they must be
            // 0 to 3 for every slot to be filled exactly once. Undefined is placed at the fixed
            // slot 4 whatever its own value, so a named mode with value 4 would be overwritten by
            // it.
            EnumEntryDescriptor<byte>[] result = new EnumEntryDescriptor<byte> [5];
            result [(int) TelbezoMulticastSwitchMode.IgmpSnooping] = new EnumEntryDescriptor<byte> (TelbezoMulticastSwitchMode.IgmpSnooping.ToString (), "IGMP Snooping", "IGMP snooping mode", (byte) TelbezoMulticastSwitchMode.IgmpSnooping);
            result [(int) TelbezoMulticastSwitchMode.TelbezoControllableIgmp] = new EnumEntryDescriptor<byte> (TelbezoMulticastSwitchMode.TelbezoControllableIgmp.ToString (), "TELBEZO Controllable IGMP", "TELBEZO controllable IGMP mode, snooping disabled", (byte) TelbezoMulticastSwitchMode.TelbezoControllableIgmp);
            result [(int) TelbezoMulticastSwitchMode.IgmpMldSnooping] = new EnumEntryDescriptor<byte> (TelbezoMulticastSwitchMode.IgmpMldSnooping.ToString (), "IGMP/MLD Snooping", "IGMP/MLD Snooping dual stack mode", (byte) TelbezoMulticastSwitchMode.IgmpMldSnooping);
            result [(int) TelbezoMulticastSwitchMode.TelbezoControllableIgmpMld] = new EnumEntryDescriptor<byte> (TelbezoMulticastSwitchMode.TelbezoControllableIgmpMld.ToString (), "TELBEZO Controllable IGMP/MLD", "TELBEZO controllable IGMP/MLD mode, snooping disabled", (byte) TelbezoMulticastSwitchMode.TelbezoControllableIgmpMld);
            result [4] = new EnumEntryDescriptor<byte> (TelbezoMulticastSwitchMode.Undefined.ToString (), "Undefined", "Undefined mode, has not been set yet", (byte) TelbezoMulticastSwitchMode.Undefined);
            return result;
        }
    }
}
