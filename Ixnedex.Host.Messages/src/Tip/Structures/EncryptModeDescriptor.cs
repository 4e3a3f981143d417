using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
/// <summary>
/// Descriptor for EncryptMode
/// </summary>
internal class EncryptModeDescriptor : EnumDescriptor<EncryptMode, Byte>
{
    /// <summary>
    /// The final false is passed to the base descriptor as given; its meaning is defined there.
    /// </summary>
    public EncryptModeDescriptor() : base("EncryptMode", "Encrypt Mode", "Possible encryption modes", Categories.Security, false)
    { }

    public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries()
    {
        // Each entry's byte is its wire value: None is 0x00, Ixnedex 0x01 and Telbezo 0x02.
        return new EnumEntryDescriptor<Byte>[] {
            new EnumEntryDescriptor<Byte>("None", "None", "No encryption", 0x00),
            new EnumEntryDescriptor<Byte>("Ixnedex", "Ixnedex", "Ixnedex-mode encryption", 0x01),
            new EnumEntryDescriptor<Byte>("Telbezo", "Telbezo", "TELBEZO-mode encryption", 0x02),
        };
    }
}
}
