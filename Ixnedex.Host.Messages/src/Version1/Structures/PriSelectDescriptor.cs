/*
 * Describes the byte-backed PriSelect enum for the metadata layer, names it and files it under
 * Classification. It lists two selectable values: COS, shown as VLAN CoS, with byte 0, and TOS,
 * shown as IP ToS, with byte 1.
 */
using System.Collections.Generic;
using System.Net.Sockets;
using System.Collections;

using Ixnedex.Host.MessageAbstractions;
using Ixnedex.Host.MessageConversion;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.MessageMetadata;
using Ixnedex.Host.MessageSerialization;
using Ixnedex.Host.MessageUtilities;

using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
  // Descriptor
  internal class PriSelectDescriptor
  : EnumDescriptor<PriSelect, byte>
  {
    public PriSelectDescriptor()
    :base(
      "PriSelect",
      "Pri Select",
      "Ways to select priority",
      Categories.Classification,
      false)
    {
    }
    /// <summary>
    /// A new array is returned on each call, and the byte values given here are the values the
    /// entries map to.
    /// </summary>
    public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
    {
      return new[]
      {
            new EnumEntryDescriptor<byte>("COS","C O S","VLAN CoS", 0),
            new EnumEntryDescriptor<byte>("TOS","T O S","IP ToS", 1),
          };
    }
  }
}
