using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
  /// <summary>
  /// Provides a description of the Direction structure.
  /// </summary>
  internal class DirectionDescriptor : EnumDescriptor<Direction, byte>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="DirectionDescriptor"/> class.
    /// </summary>
    public DirectionDescriptor()
      : base("Direction", "Direction", "Directions of traffic (transmitted by the NNI port is said to be upstream)", Categories.Misc, false)
    {
    }

    /// <summary>
    /// Entry values are the wire bytes for Direction, so 0x00 is upstream and 0x01 downstream;
    /// renumbering them changes what the OLT receives.
    /// </summary>
    public override System.Collections.Generic.IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
    {
      // Only these two values are described; any other byte read for a Direction has no entry
      // here.
      return new EnumEntryDescriptor<byte>[2]
      {
        new EnumEntryDescriptor<byte>("Upstream", "Upstream", "Upstream (toward a central office)", 0x00),
        new EnumEntryDescriptor<byte>("Downstream", "Downstream", "Downstream (toward a customer location)", 0x01),
      };
    }
  }
}
