/*
 * Supplies the message framework with the MdiMode enumeration's entries, stored as a byte and
 * filed under the PortManagement category.
 */
namespace Ixnedex.Host.Messages.Version1.Structures
{
    using System.Collections.Generic;

    using Ixnedex.Host.MessageFramework;

    internal class MdiModeDescriptor : EnumDescriptor<MdiMode, byte>
    {
        public MdiModeDescriptor()
            : base("MdiMode", "Mdi Mode", "Mdi Mode", Categories.PortManagement, false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Builds a new array on each call that maps None, Auto, Manual and Crossover to 0
            // through 3 in that order, using the same text for name, display name and description.
            return new EnumEntryDescriptor<byte>[]
                       { 
                         new EnumEntryDescriptor<byte>("None", "None", "None", (byte)0), 
                         new EnumEntryDescriptor<byte>("Auto", "Auto", "Auto", (byte)1), 
                         new EnumEntryDescriptor<byte>("Manual", "Manual", "Manual", (byte)2), 
                         new EnumEntryDescriptor<byte>("Crossover", "Crossover", "Crossover", (byte)3)
                       };
        }
    }
}
