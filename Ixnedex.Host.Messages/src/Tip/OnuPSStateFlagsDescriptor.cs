/*
 * Describes OnuPSStateFlags as a UInt16 enumeration of protection switching flags.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal class OnuPSStateFlagsDescriptor : EnumDescriptor<OnuPSStateFlags, UInt16>
    {
        public OnuPSStateFlagsDescriptor()
            : base("OnuPSStateFlags", "ONU PS State Flags", "ONU PS State Flags", Categories.ProtectionSwitching, true)
        {

        }

        public override IEnumerable<EnumEntryDescriptor<UInt16>> GetEntries()
        {
            // Values 1, 2 and 4 are separate bits: PON B active with both signals detected is 1 |
            // 2 | 4 = 7. A clear bit 1 still carries meaning (PON A active), so a value of zero is
            // not simply "no flags".
            EnumEntryDescriptor<UInt16>[] result = { 
                new EnumEntryDescriptor<UInt16>("ProtectionSwitchState", "Protection Switch State", "Protection Switch State: 0 = PON A active, 1 = PON B active (input / output)", 1),
                new EnumEntryDescriptor<UInt16>("PonASignalDetect", "PON A Signal Detect", "PON A Signal Detect (output only)", 2),
                new EnumEntryDescriptor<UInt16>("PonBSignalDetect", "PON B Signal Detect", "PON B Signal Detect (output only)", 4),
                                              
                  };
            return result;
        }
    }
}
