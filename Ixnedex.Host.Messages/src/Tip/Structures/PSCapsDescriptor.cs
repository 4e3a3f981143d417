/*
 * Registers the PSCaps byte values with the message framework under the ProtectionSwitching
 * category.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Four entries with byte values 0x01 through 0x04, in that order. No entry is defined for
    /// 0x00, so that value has no name here.
    /// </summary>
    internal class PSCapsDescriptor : EnumDescriptor<PSCaps, Byte> { public PSCapsDescriptor() : base("PSCaps", "PS Caps", "Protection Switching Capabilities", Categories.ProtectionSwitching, false) { } public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries() { EnumEntryDescriptor<Byte>[] r = new EnumEntryDescriptor<Byte>[4]; r[0] = new EnumEntryDescriptor<Byte>("DualXcvr", "Dual Xcvr", "Dual Transceiver", (Byte)0x01); r[1] = new EnumEntryDescriptor<Byte>("OptSwitchPulse", "Opt Switch Pulse", "Optical Switch Pulse", (Byte)0x02); r[2] = new EnumEntryDescriptor<Byte>("OptSwitchLevel", "Opt Switch Level", "Optical Switch Level", (Byte)0x03); r[3] = new EnumEntryDescriptor<Byte>("OptSwitchLevelNoOutput", "Opt Switch Level No Output", "Optical Switch Level No Output", (Byte)0x04); return r; } }
}
