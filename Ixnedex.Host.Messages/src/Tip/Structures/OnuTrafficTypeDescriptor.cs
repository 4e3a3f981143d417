/*
 * Describes the byte-backed OnuTrafficType enum under the switch-provisioning category, with five
 * named entries.
 */
using System;
using Ixnedex.Host.MessageFramework;
#pragma warning disable 1591







namespace Ixnedex.Host.Messages.Tip.Structures {
    internal class OnuTrafficTypeDescriptor : EnumDescriptor<OnuTrafficType, byte> {

        /// <summary>
        /// The true last argument matches OnuPerRuleFlagsDescriptor and differs from
        /// OnuRulePriorityDescriptor.
        /// </summary>
        public OnuTrafficTypeDescriptor() : base("OnuTrafficType", "ONU Traffic Type", "Types of traffic to control", Categories.SwitchProvisioning, true) { }

        /// <summary>
        /// Each entry's value is the enum member cast to byte. A change to an enum value therefore
        /// flows through here, but a new enum member needs its own entry.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<EnumEntryDescriptor<byte>> GetEntries() {
            return new EnumEntryDescriptor<byte> [] {
                new EnumEntryDescriptor<byte>("Broadcast", "Broadcast", "Broadcast frames", (byte)OnuTrafficType.Broadcast),
                new EnumEntryDescriptor<byte>("Multicast", "Multicast", "Multicast frames", (byte)OnuTrafficType.Multicast),
                new EnumEntryDescriptor<byte>("ReservedMulticast", "Reserved Multicast", "802.1d reserved group (01:80:C2:00:00:0x)", (byte)OnuTrafficType.ReservedMulticast),
                new EnumEntryDescriptor<byte>("Unicast", "Unicast", "Unicast frames", (byte)OnuTrafficType.Unicast),
                new EnumEntryDescriptor<byte>("UnknownUnicast", "Unknown Unicast", "Unknown/flooded unicast frames", (byte)OnuTrafficType.UnknownUnicast)
            };
        }
    }
}
#pragma warning restore 1591
