/*
 * Describes the MpcpRegGateMode enumeration to the message framework as byte-valued entries under
 * the OLT management category.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
  internal class MpcpRegGateModeDescriptor : EnumDescriptor<MpcpRegGateMode, byte>
  {
    public MpcpRegGateModeDescriptor()
      : base("MpcpRegGateMode", "Mpcp Reg Gate Mode", "MPCP register gate modes", Categories.OltManagement, false)
    {
    }

    public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
    {
      // Each entry pairs a name, a display name and a description with its byte value, here 0 and
      // 1.
      return new EnumEntryDescriptor<byte>[]{new EnumEntryDescriptor<byte>("Ixnedex", "Ixnedex", "Ixnedex MPCP registration mode", 0),
        new EnumEntryDescriptor<byte>("Custom", "Custom", "Non-Ixnedex MPCP registration mode", 1)};
    }
  }
}
