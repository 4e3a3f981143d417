/*
 * Describes the StaticRegistrationProtectionOptions enum, whose codes are ushort, to the message
 * framework under ProtectionSwitching. Its only entry, SwitchStateOnLos at 1, sends a protection
 * switch state message to the ONU when EPON loss of signal is detected.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class StaticRegistrationProtectionOptionsDescriptor : EnumDescriptor<StaticRegistrationProtectionOptions, ushort>
    {
        public StaticRegistrationProtectionOptionsDescriptor() : base ("StaticRegistrationProtectionOptions", "Static Registration Protection Options", "Protection options for the static link registration feature", Categories.ProtectionSwitching, true)
        {}

        public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
        {
            return new[]
            {
                new EnumEntryDescriptor<ushort>("SwitchStateOnLos", "Switch State On Los", "Send 'Set ONU Protection Switch State' to ONU when EPON LoS detected", 1)
            };
        }
    }
}
