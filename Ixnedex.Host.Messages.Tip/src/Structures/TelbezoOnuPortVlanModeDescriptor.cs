/*
 * Supplies display metadata for the byte-valued ONU port VLAN mode enum, whose value selects the
 * subtype of a VLAN TLV. GetEntries lists Transparent, Tag and Translate.
 */
using System.Collections.Generic;

using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal sealed class TelbezoOnuPortVlanModeDescriptor :
    EnumDescriptor<TelbezoOnuPortVlanMode, byte>
  {
    #region IEnumDescriptor<TelbezoOnuPortVlanMode,byte> Members

    public override string ShortName
    {
      get { return "TelbezoOnuPortVlanMode"; }
    }

    public override string LongName
    {
      get { return "Telbezo ONU Port Vlan Mode"; }
    }

    public override string Description
    {
      get { return "Possible modes for TELBEZO ONU port VLAN"; }
    }

    public override ICategory Category
    {
      get { return Categories.Telbezo; }
    }

    public override bool Flags
    {
      get { return false; }
    }
    #endregion

    #region IEnumInfo<TelbezoOnuPortVlanMode,byte> Members

    public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
    {
      // The entry values are the byte literals 0, 1 and 2, not casts of enum members, so a change
      // to the enum's numbers is not reflected here. No entry describes the fallback subtype that
      // TelbezoOnuPortVlanTlvDescriptor uses for unlisted modes.
      EnumEntryDescriptor<byte>[] entries =
        {
          new EnumEntryDescriptor<byte>("Transparent", "Transparent",
                                        "Transparent (pass-through) VLAN mode", (byte)0),
          new EnumEntryDescriptor<byte>("Tag", "Tag", "Add tag VLAN mode", (byte)1),
          new EnumEntryDescriptor<byte>("Translate", "Translate", "Translate tag VLAN mode", (byte)2)
        };
      return entries;
    }

    #endregion
  }
}
