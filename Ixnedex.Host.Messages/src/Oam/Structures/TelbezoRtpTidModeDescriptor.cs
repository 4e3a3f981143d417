/*
 * Lists the two RTP TID configuration modes, Alignment and NonAlignment, for the framework's enum
 * descriptor; both entries carry empty descriptions.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures {
    internal class TelbezoRtpTidModeDescriptor : EnumDescriptor<TelbezoRtpTidMode, byte> {
        public TelbezoRtpTidModeDescriptor ()
            : base ("TelbezoRtpTidMode", "TELBEZO RTP TID Mode", 
                "Possible TELBEZO 2.1 RTP TID configuration modes", Categories.Misc, false) {
        }
        
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries ()
        {
            // Two slots indexed by each mode's numeric value, so the modes must be 0 and 1.
            // Otherwise the assignment throws or leaves a slot null.
            EnumEntryDescriptor<byte>[] result = new EnumEntryDescriptor<byte> [2];
            result [(int) TelbezoRtpTidMode.Alignment] = new EnumEntryDescriptor<byte> (TelbezoRtpTidMode.Alignment.ToString (), "Alignment", "", (byte) TelbezoRtpTidMode.Alignment);
            result [(int) TelbezoRtpTidMode.NonAlignment] = new EnumEntryDescriptor<byte> (TelbezoRtpTidMode.NonAlignment.ToString (), "Non-Alignment", "", (byte) TelbezoRtpTidMode.NonAlignment);
            return result;
        }
    }
}
