/*
 * Describes the UInt16-backed OltL3ExtendedOptions enum for generic code. The base call supplies
 * its name, display name, description, the Layer3 category and a true flag. GetEntries lists five
 * named values, each with a display name and a description. Each entry's number comes from casting
 * the enum member itself, so the descriptor follows any change to the enum's values.
 */
using System;
using Ixnedex.Host.Messages.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    class OltL3ExtendedOptionsDescriptor : EnumDescriptor<OltL3ExtendedOptions, UInt16>
    {
        public OltL3ExtendedOptionsDescriptor() : base ("OltL3ExtendedOptions", "OLT L3 Extended Options", "L3 extended options", Categories.Layer3, true)
        {
        }

        public override System.Collections.Generic.IEnumerable<EnumEntryDescriptor<UInt16>> GetEntries()
        {
            // Each call builds a new array. Entries appear in this fixed order, and an enum member
            // left out here gets no descriptor entry.
            return new EnumEntryDescriptor<UInt16>[]
                       {
            new EnumEntryDescriptor<UInt16>("DisableDownInformAckReplyValidation", "Disable Down Inform Ack Reply Validation", "Disable Downstream INFORM ACK Reply validation", (UInt16)OltL3ExtendedOptions.DisableDownInformAckReplyValidation),
            new EnumEntryDescriptor<UInt16>("DisableUpReleaseValidation", "Disable Up Release Validation", "Disable Upstream RELEASE validation", (UInt16)OltL3ExtendedOptions.DisableUpReleaseValidation),
            new EnumEntryDescriptor<UInt16>("DisableUpDeclineValidation", "Disable Up Decline Validation", "Disable Upstream DECLINE validation", (UInt16)OltL3ExtendedOptions.DisableUpDeclineValidation),
            new EnumEntryDescriptor<UInt16>("OverwriteClientOption82", "Overwrite Client Option 82", "Overwrite Client's Option 82", (UInt16)OltL3ExtendedOptions.OverwriteClientOption82),
            new EnumEntryDescriptor<UInt16>("EnableArpSpoofDetectionAlarm", "Enable ARP Spoof Detection Alarm", "Enable ARP Spoof Detection Alarm", (UInt16)OltL3ExtendedOptions.EnableArpSpoofDetectionAlarm)
                       };
        }
    }
}
