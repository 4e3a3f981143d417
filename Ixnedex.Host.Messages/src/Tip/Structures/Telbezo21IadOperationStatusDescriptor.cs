/*
 * Describes the Telbezo21IadOperationStatus enum to the message framework. It gives the enum a
 * name, a display text and the Telbezo category, and lists its five named states with uint values
 * 0 through 4.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Description of Telbezo21IadOperationStatus.
    /// </summary>
    internal class Telbezo21IadOperationStatusDescriptor : EnumDescriptor<Telbezo21IadOperationStatus, uint>
    {
        public Telbezo21IadOperationStatusDescriptor() : 
            base("Telbezo21IadOperationStatus", "TELBEZO 2.1 IAD Operation Status", "TELBEZO 2.1 IAD Operation Status", Categories.Telbezo, false)
        {
        }
        
        public override IEnumerable<EnumEntryDescriptor<uint>> GetEntries()
        {
            // Each entry pairs a code name, a display name and a description with its uint value,
            // which here equals its array index.
            EnumEntryDescriptor<uint>[] table = new EnumEntryDescriptor<uint>[5];
            table[0] = new EnumEntryDescriptor<uint>("Registering", "Registering", "Registering", 0);
            table[1] = new EnumEntryDescriptor<uint>("RegSuccessful", "Registration Successful", "Registration Successful", 1);
            table[2] = new EnumEntryDescriptor<uint>("IadFault", "IAD Fault", "IAD Fault", 2);
            table[3] = new EnumEntryDescriptor<uint>("Logout", "Logout", "Logout", 3);
            table[4] = new EnumEntryDescriptor<uint>("IadRestarting", "IAD Restarting", "IAD Restarting", 4);
            return table;
        }
    }
}
