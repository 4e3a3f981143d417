/*
 * Describes the OnuRstpPortState enum to the message framework as a byte-backed, non-flag
 * enumeration in the Rstp category, listing seven named states with values 0 through 6.
 */
using System;
using System.Collections.Generic;

using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal sealed class OnuRstpPortStateDescriptor : EnumDescriptor<OnuRstpPortState, byte>
  {
    public override string ShortName
    {
      get
      {
        return "OnuRstpPortState";
      }
    }

    public override string LongName
    {
      get
      {
        return "ONU Rstp Port State";
      }
    }

    public override string Description
    {
      get
      {
        return "RSTP port states";
      }
    }

    public override ICategory Category
    {
      get
      {
        return Categories.Rstp;
      }
    }

    /// <summary>
    /// False means each value names a single state rather than bits to combine, so 5 is Forwarding
    /// and not Disabled (1) plus Learning (4).
    /// </summary>
    public override bool Flags
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Creates a fresh array on each call; each entry gives short name, long name, description and
    /// byte value, with 0 given to the Invalid state.
    /// </summary>
    public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
    {
      return new[]
      {
        new EnumEntryDescriptor<byte>("Invalid", "Invalid", "State is invalid -- should never get here", 0),
        new EnumEntryDescriptor<byte>("Disabled", "Disabled", "RSTP port disabled", 1),
        new EnumEntryDescriptor<byte>("Blocking", "Blocking", "RSTP port is blocking", 2),
        new EnumEntryDescriptor<byte>("Listening", "Listening", "RSTP port is listening", 3),
        new EnumEntryDescriptor<byte>("Learning", "Learning", "RSTP port is learning", 4),
        new EnumEntryDescriptor<byte>("Forwarding", "Forwarding", "RSTP port is forwarding", 5),
        new EnumEntryDescriptor<byte>("Broken", "Broken", "RSTP port is broken", 6),
      };
    }
  }
}
