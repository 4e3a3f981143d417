/*
 * Describes the OltL3ExtendedOptions enum to the framework as a ushort-backed enum in the Layer3
 * category. Its final flag is set to true, where OamExtensionSetTypeDescriptor passes false. It
 * lists four entries that each disable a validation or overwrite Option 82.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal class OltL3ExtendedOptionsDescriptor: EnumDescriptor<OltL3ExtendedOptions, ushort>
  {
    public OltL3ExtendedOptionsDescriptor() : 
      base("OltL3ExtendedOptions", "OLT L3 Extended Options", "L3 extended options", Categories.Layer3, true)
    {}
    /// <summary>
    /// Each ushort value is cast from the enum member, so the entries follow any change to the
    /// enum's numbers. Only these four members are described.
    /// </summary>
    public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
    {
      return new EnumEntryDescriptor<ushort>[]
        {
          new EnumEntryDescriptor<ushort>("DisableDnInformAckReplyValidation", "Disable Dn Inform Ack Reply Validation", "Disable Downstream INFORM ACK Reply validation", (ushort)OltL3ExtendedOptions.DisableDnInformAckReplyValidation),
          new EnumEntryDescriptor<ushort>("DisableUpReleaseValidation", "Disable Up Release Validation", "Disable Upstream RELEASE validation", (ushort)OltL3ExtendedOptions.DisableUpReleaseValidation),
          new EnumEntryDescriptor<ushort>("DisableUpDeclineValidation", "Disable Up Decline Validation", "Disable Upstream DECLINE validation", (ushort)OltL3ExtendedOptions.DisableUpDeclineValidation),
          new EnumEntryDescriptor<ushort>("OverwriteClientOption82", "Overwrite Client Option82", "Overwrite Client's Option 82", (ushort)OltL3ExtendedOptions.OverwriteClientOption82)
        };
    }
  }
}
