/*
 * Supplies display metadata for the ONU port enum, whose values are ushort: its names, the Telbezo
 * category and a non-flags marker. GetEntries lists the EPON port and the two user ports with
 * their display text.
 */
using System.Collections.Generic;

using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal sealed class TelbezoOnuPortDescriptor :
    EnumDescriptor<TelbezoOnuPort, ushort>
  {
    #region IEnumDescriptor<TelbezoOnuPort,ushort> Members

    public override string ShortName
    {
      get { return "TelbezoOnuPort"; }
    }

    public override string LongName
    {
      get { return "Telbezo ONU Port"; }
    }

    public override string Description
    {
      get { return "TELBEZO labelled ONU ports"; }
    }

    public override ICategory Category
    {
      get { return Categories.Telbezo; }
    }

    /// <summary>
    /// False means a TelbezoOnuPort value names one port, not a set of bits to be combined.
    /// </summary>
    public override bool Flags
    {
      get { return false; }
    }
    #endregion

    #region IEnumInfo<TelbezoOnuPort,ushort> Members

    /// <summary>
    /// Each entry's value is the enum member cast to ushort, which keeps it in step with the
    /// two-byte Port field that TelbezoOnuPortLabel writes.
    /// </summary>
    public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
    {
      // A new array is returned on each call, and any enum value outside these three entries has
      // no descriptor here.
      EnumEntryDescriptor<ushort>[] entries =
        {
          new EnumEntryDescriptor<ushort>("Epon", "EPON", "EPON Port", (ushort)TelbezoOnuPort.Epon),
          new EnumEntryDescriptor<ushort>("User1", "User1", "User Port (UNI) 1", (ushort)TelbezoOnuPort.User1),
          new EnumEntryDescriptor<ushort>("User2", "User2", "User Port (UNI) 2", (ushort)TelbezoOnuPort.User2)
        };
      return entries;
    }

    #endregion
  }
}
