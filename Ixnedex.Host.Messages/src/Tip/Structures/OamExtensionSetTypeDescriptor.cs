/*
 * Describes the OamExtensionSetType enum to the framework as a byte-backed enum in the OLT
 * management category, with its final flag set to false. It lists five named entries with display
 * names and descriptions.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal class OamExtensionSetTypeDescriptor: EnumDescriptor<OamExtensionSetType, byte>
  {
    public OamExtensionSetTypeDescriptor() : 
      base("OamExtensionSetType", "Oam Extension Set Type", "Possible OAM extension sets", Categories.OltManagement, false)
    {}
    /// <summary>
    /// Each numeric value is cast from the enum member itself, so changing the enum's values
    /// changes these entries too. Byte values not listed here have no entry, even though
    /// OamExtensionSetInfo.Unpack accepts any byte.
    /// </summary>
    public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
    {
      return new EnumEntryDescriptor<byte>[]
        {
          new EnumEntryDescriptor<byte>("Unused", "Unused", "Unused/invalid OAM extension set", (byte)OamExtensionSetType.Unused),
          new EnumEntryDescriptor<byte>("Ixnedex", "Ixnedex", "Ixnedex OAM extension set", (byte)OamExtensionSetType.Ixnedex),
          new EnumEntryDescriptor<byte>("Telbezo", "Telbezo", "MIRORA extension set", (byte)OamExtensionSetType.Telbezo),
          new EnumEntryDescriptor<byte>("Velbenex", "Velbenex", "Velbenex OAM extension set", (byte)OamExtensionSetType.Velbenex),
          new EnumEntryDescriptor<byte>("Kt", "Kt", "KT OAM extension set", (byte)OamExtensionSetType.Kt)
        };
    }
  }
}
