/*
 * Describes the byte-backed TelbezoVersionInfo enum to the framework under the Telbezo category,
 * listing its three named values with display names and descriptions.
 */
namespace Ixnedex.Host.Messages.Tip.Structures {
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;
    
    
    internal class TelbezoVersionInfoDescriptor : EnumDescriptor<TelbezoVersionInfo, byte> {
        
        public TelbezoVersionInfoDescriptor() : 
                base("TelbezoVersionInfo", "TELBEZO Version Info", "TELBEZO Version Info", Categories.Telbezo, false) {
        }
        
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries() {
            // Entries are not in value order: Telbezo20 is 0, while Telbezo20Extended and
            // Telbezo21 use the single bits 0x40 and 0x80.
            EnumEntryDescriptor<byte>[] t1292 = new EnumEntryDescriptor<byte>[3];
            t1292[0] = new EnumEntryDescriptor<byte>("Telbezo21", "Telbezo 21", "TELBEZO 2.1 Port Label", 0x80);
            t1292[1] = new EnumEntryDescriptor<byte>("Telbezo20", "Telbezo 20", "TELBEZO 2.0 Port Label", 0);
            t1292[2] = new EnumEntryDescriptor<byte>("Telbezo20Extended", "Telbezo 20 Extended", "TELBEZO 2.0 Extended Port Label", 0x40);
            return t1292;
        }
    }
}
