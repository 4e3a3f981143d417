/*
 * Lists the nine ONU types for the framework's enum descriptor, each with a name, display text,
 * description and a uint value.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures {
    /// <summary>
    /// Uses uint as the value type, so each entry carries its ONU type cast to uint.
    /// </summary>
    internal class TelbezoOnuTypeDescriptor : EnumDescriptor<TelbezoOnuType, uint> {
        public TelbezoOnuTypeDescriptor ()
            : base ("TelbezoOnuType", "TELBEZO ONU Type", 
                "TELBEZO ONU Type", Categories.Misc, false) {
        }
        
        public override IEnumerable<EnumEntryDescriptor<uint>> GetEntries ()
        {
            // Each entry is stored at the slot equal to its type's numeric value, so the nine
            // types must cover 0 to 8 for the array to fill without gaps or overwrites. A value of
            // 9 or more would throw IndexOutOfRangeException.
            EnumEntryDescriptor<uint>[] result = new EnumEntryDescriptor<uint> [9];
            result [(int) TelbezoOnuType.Sfu] = new EnumEntryDescriptor<uint> (TelbezoOnuType.Sfu.ToString (), "SFU", "SFU", (uint) TelbezoOnuType.Sfu);
            result [(int) TelbezoOnuType.Hgu] = new EnumEntryDescriptor<uint> (TelbezoOnuType.Hgu.ToString (), "HGU", "HGU", (uint) TelbezoOnuType.Hgu);
            result [(int) TelbezoOnuType.Sbu] = new EnumEntryDescriptor<uint> (TelbezoOnuType.Sbu.ToString (), "SBU", "SBU", (uint) TelbezoOnuType.Sbu);
            result [(int) TelbezoOnuType.BoxMdu] = new EnumEntryDescriptor<uint> (TelbezoOnuType.BoxMdu.ToString (), "Box MDU", "Box MDU (Ethernet Port)", (uint) TelbezoOnuType.BoxMdu);
            result [(int) TelbezoOnuType.SmallLCMdu] = new EnumEntryDescriptor<uint> (TelbezoOnuType.SmallLCMdu.ToString (), "Small LC MDU", "Small LC MDU (Ethernet Port)", (uint) TelbezoOnuType.SmallLCMdu);
            result [(int) TelbezoOnuType.BoxLCMdu] = new EnumEntryDescriptor<uint> (TelbezoOnuType.BoxLCMdu.ToString (), "Box LC MDU", "Box LC MDU (DSL Port)", (uint) TelbezoOnuType.BoxLCMdu);
            result [(int) TelbezoOnuType.ChassisLCMdu] = new EnumEntryDescriptor<uint> (TelbezoOnuType.ChassisLCMdu.ToString (), "Chassis LC MDU", "Chassis LC MDU (DSL Port)", (uint) TelbezoOnuType.ChassisLCMdu);
            // LCMdu's description covers mixing Ethernet port and DSL port L/C, unlike the
            // single-port-type entries above it.
            result [(int) TelbezoOnuType.LCMdu] = new EnumEntryDescriptor<uint> (TelbezoOnuType.LCMdu.ToString (), "LC MDU", "L/C MDU (support mixing insertion of Ethernet port L/C and DSL Port L/C)", (uint) TelbezoOnuType.LCMdu);
            result [(int) TelbezoOnuType.Mtu] = new EnumEntryDescriptor<uint> (TelbezoOnuType.Mtu.ToString (), "MTU", "MTU", (uint) TelbezoOnuType.Mtu);
            return result;
        }
    }
}
