/*
 * Describes the byte-backed Telbezo21H248RegMode enum to the message framework, giving a name,
 * display name and description for each of its three modes.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class Telbezo21H248RegModeDescriptor : EnumDescriptor<Telbezo21H248RegMode, byte>
    {
        public Telbezo21H248RegModeDescriptor()
            : base("Telbezo21H248RegMode", "TELBEZO 2.1 H248 Reg Mode", "TELBEZO 2.1 H248 Registration Mode", Categories.Telbezo, false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Each entry's value is cast from the enum member, so the order of this list does not
            // set the byte values.
            return new []
            {
                new EnumEntryDescriptor<byte>("IPAddress", "IP Address", "IP address", (byte)Telbezo21H248RegMode.IPAddress),
                new EnumEntryDescriptor<byte>("Domain", "Domain", "Domain name", (byte)Telbezo21H248RegMode.Domain),
                new EnumEntryDescriptor<byte>("Device", "Device", "Device name", (byte)Telbezo21H248RegMode.Device),
            };
        }
    }
}
