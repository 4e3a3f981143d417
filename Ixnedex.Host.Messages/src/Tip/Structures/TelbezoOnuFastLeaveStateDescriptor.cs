/*
 * Describes the byte-backed ONU fast leave state enumeration to the message framework under the
 * Telbezo category. It lists the two entries with their display names, descriptions and wire
 * values.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;

class TelbezoOnuFastLeaveStateDescriptor : EnumDescriptor<TelbezoOnuFastLeaveState, byte>
{
  public TelbezoOnuFastLeaveStateDescriptor() : base (
	  "TelbezoOnuFastLeaveState",
	  "Telbezo ONU Fast Leave State",
	  "Possible states for the ONU fast leave feature",
	  Categories.Telbezo,
	  false)
  {}

  public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
  {
	return new EnumEntryDescriptor<byte>[]
	{
	  new EnumEntryDescriptor<byte>("Disabled", "Disabled", "Fast leave disabled", (byte)1),
new EnumEntryDescriptor<byte>("Enabled", "Enabled", "Fast leave enabled", (byte)0x02),
	};
  }
}
}
