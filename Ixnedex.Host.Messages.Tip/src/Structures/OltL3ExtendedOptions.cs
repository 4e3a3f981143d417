/*
 * Defines a 16-bit flag set of extra layer-3 options, and a descriptor that publishes each flag's
 * name, label and description to the message framework. The four flags occupy the low four bits
 * and combine with bitwise OR. For example, DisableDnInformAckReplyValidation |
 * OverwriteClientOption82 is 1 + 8 = 9.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    [Flags]
    public enum OltL3ExtendedOptions : ushort
    {
        // Flags
        DisableDnInformAckReplyValidation = 1,
        DisableUpReleaseValidation = 2,
        DisableUpDeclineValidation = 4,
        OverwriteClientOption82 = 8,
    }

    internal sealed class OltL3ExtendedOptionsDescriptor : EnumDescriptor<OltL3ExtendedOptions, UInt16>
    {
        // Static "object" members

        public override string ShortName { get { return "OltL3ExtendedOptions"; } }
        public override string LongName { get { return "OLT L3 Extended Options"; } }
        public override string Description { get { return "L3 extended options"; } }

        public override ICategory Category { get { return Categories.Layer3; } }

        /// <summary>
        /// Reports the enum as a flag set, so one value may hold several entries at once rather
        /// than exactly one.
        /// </summary>
        public override Boolean Flags { get { return true; } }

        /// <summary>
        /// Each entry takes its numeric value from the enum itself, so renumbering a flag above
        /// also updates the descriptor. Adding a new flag needs a matching entry here as well.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<EnumEntryDescriptor<UInt16>> GetEntries()
        {
            return new EnumEntryDescriptor<UInt16>[]
                {
                    new EnumEntryDescriptor<UInt16>("DisableDnInformAckReplyValidation", "Disable Dn Inform Ack Reply Validation", "Disable Downstream INFORM ACK Reply validation", (UInt16)OltL3ExtendedOptions.DisableDnInformAckReplyValidation),
                    new EnumEntryDescriptor<UInt16>("DisableUpReleaseValidation", "Disable Up Release Validation", "Disable Upstream RELEASE validation", (UInt16)OltL3ExtendedOptions.DisableUpReleaseValidation),
                    new EnumEntryDescriptor<UInt16>("DisableUpDeclineValidation", "Disable Up Decline Validation", "Disable Upstream DECLINE validation", (UInt16)OltL3ExtendedOptions.DisableUpDeclineValidation),
                    new EnumEntryDescriptor<UInt16>("OverwriteClientOption82", "Overwrite Client Option82", "Overwrite Client's Option 82", (UInt16)OltL3ExtendedOptions.OverwriteClientOption82),
                };
        }
    }
}
