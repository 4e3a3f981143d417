/*
 * Describes the byte-backed LaserInfoSff8472Compliance enum to the message framework. It gives the
 * enum's name, display name, help text and category, plus one entry per known value, so generic
 * tooling can list and label the codes read from a laser info field.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal class LaserInfoSff8472ComplianceDescriptor : EnumDescriptor<LaserInfoSff8472Compliance, byte>
  {
    public LaserInfoSff8472ComplianceDescriptor() : base(
      "LaserInfoSff8472Compliance",
      "Laser Info Sff8472 Compliance",
      "Laser info: indicates which feature SFF-8472 set(s) are implemented in the receiver",
      Categories.OltLowLevel,
      false)
    {
    }

    /// <summary>
    /// Entries are the consecutive codes 0 to 3, not single bits, so a stored value matches exactly
    /// one entry. A byte outside 0 to 3 has no entry here.
    /// </summary>
    public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
    {
      return new [] {
        new EnumEntryDescriptor<byte>("Undefined", "Undefined", "Digital diagnostic functionality not included or undefined", 0),
        new EnumEntryDescriptor<byte>("Rev93", "Rev93", "Includes functionality described in Rev 9.3 of SFF-8472", 1),
        new EnumEntryDescriptor<byte>("Rev95", "Rev95", "Includes functionality described in Rev 9.5 of SFF-8472", 2),
        new EnumEntryDescriptor<byte>("Rev102", "Rev102", "Includes functionality described in Rev 10.2 of SFF-8472", 3)
      };
    }
  }
}
