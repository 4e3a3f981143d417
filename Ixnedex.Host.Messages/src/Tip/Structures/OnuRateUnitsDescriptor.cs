/*
 * Describes the OnuRateUnits enum, stored as a byte, for the message framework under the switch
 * provisioning category, with two entries: 0 for kilobits per second and 1 for frames per second.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Tip.Structures
{
internal class OnuRateUnitsDescriptor : EnumDescriptor<OnuRateUnits, Byte>
{
public OnuRateUnitsDescriptor()
    : base("OnuRateUnits","ONU Rate Units","Traffic rate units",Categories.SwitchProvisioning,false)
{
}

public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries()
{
    var entries = new EnumEntryDescriptor<Byte>[] 
    {
                        new EnumEntryDescriptor<Byte>("Kbps", "Kbps", "Kilobits per second", (Byte)0),
            new EnumEntryDescriptor<Byte>("FramesPerSec", "Frames Per Sec", "Frames per second", (Byte)1)  
    };
    return entries;
}
}
}
