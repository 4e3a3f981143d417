/*
 * Gives the message framework display metadata for the byte-valued ONU multicast switching mode
 * enum. It supplies short, long and descriptive names, the Telbezo category, and a non-flags
 * marker, so a value is shown as one choice rather than a set of combined bits. GetEntries lists
 * the three modes, each with its display text and its enum value cast to byte.
 */
using System.Collections.Generic;

using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal sealed class TelbezoOnuMulticastSwitchingModeDescriptor :
    EnumDescriptor<TelbezoOnuMulticastSwitchingMode, byte>
  {
    #region IEnumDescriptor<TelbezoOnuMulticastSwitchingMode,byte> Members

    public override string ShortName
    {
      get { return "TelbezoOnuMulticastSwitchingMode"; }
    }

    public override string LongName
    {
      get { return "Telbezo ONU Multicast Switching Mode"; }
    }

    public override string Description
    {
      get { return "Possible TELBEZO ONU multicast switching modes"; }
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

    #region IEnumInfo<TelbezoOnuMulticastSwitchingMode,byte> Members

    public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
    {
      // Each call builds a new array, so a caller that changes the returned array affects only its
      // own copy. The values come from casts of the enum members, so they follow whatever numbers
      // the enum declares. Undefined is listed as an ordinary entry, so it can be shown and chosen
      // like the others.
      EnumEntryDescriptor<byte>[] entries =
        {
          new EnumEntryDescriptor<byte>("IgmpSnooping", "IGMP Snooping",
                                        "IGMP snooping mode", (byte)TelbezoOnuMulticastSwitchingMode.IgmpSnooping),
          new EnumEntryDescriptor<byte>("TelbezoControllable", "Telbezo Controllable",
                                        "TELBEZO controllable -- snooping disabled",
                                        (byte)TelbezoOnuMulticastSwitchingMode.TelbezoControllable),
          new EnumEntryDescriptor<byte>("Undefined", "Undefined",
                                        "Undefined mode, has not been set yet",
                                        (byte)TelbezoOnuMulticastSwitchingMode.Undefined)
        };
      return entries;
    }

    #endregion
  }
}
