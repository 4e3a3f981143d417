/*
 * Describes the OnuIgmpMldMode values to the message framework as a Byte enumeration in the IGMP
 * category, giving each mode a name, a display name and a description.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal class OnuIgmpMldModeDescriptor : EnumDescriptor<OnuIgmpMldMode, Byte>
    {
        public OnuIgmpMldModeDescriptor()
            : base("OnuIgmpMldMode", "ONU IGMP Mld Mode", "ONU IGMP/MLD Modes", Categories.Igmp, false)
        {

        }

        public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries()
        {
            // These values are consecutive codes 0 through 7 plus 0xFF rather than single bits.
            // The base constructor receives false here, where the bit-valued descriptors in this
            // namespace pass true.
            EnumEntryDescriptor<Byte>[] result = { 
               	 new EnumEntryDescriptor<Byte>("IgmpV12", "IGMP V12", "IGMP v1 and v2 only", 0),
                 new EnumEntryDescriptor<Byte>("IgmpV3", "IGMP V3", "IGMP v3 only", 1),
                 new EnumEntryDescriptor<Byte>("IgmpV123", "IGMP V123", "IGMP v1/v2/v3 compatibility mode", 2),
                 new EnumEntryDescriptor<Byte>("IgmpV3MldCoexistence", "IGMP V3 Mld Coexistence", "IGMP v1/v2/v3 and MLD v1/v2 compatability mode", 3),
                 new EnumEntryDescriptor<Byte>("MldV1", "Mld V1", "MLD v1 only (unimplemented)", 4),
                 new EnumEntryDescriptor<Byte>("MldV2", "Mld V2", "MLD v2 only (unimplemented)", 5),
                 new EnumEntryDescriptor<Byte>("MldV12", "Mld V12", "MLD v1/v2 compatibility mode", 6),
                 new EnumEntryDescriptor<Byte>("Disabled", "Disabled", "Snooping disabled (legacy mode IGMP can still be enabled)", 7),
                 new EnumEntryDescriptor<Byte>("Unprovisioned", "Unprovisioned", "Snooping disabled -- this is the default mode and cannot be sent on a set", 0xFF),
                  };
            return result;
        }
    }
}
