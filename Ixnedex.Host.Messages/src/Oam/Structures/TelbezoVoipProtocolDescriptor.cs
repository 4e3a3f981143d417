/*
 * Gives the message framework the two TELBEZO VoIP protocol codes.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Maps TELBEZO VoIP protocol names to their one-byte codes.
    /// </summary>
    internal class TelbezoVoipProtocolDescriptor : EnumDescriptor<TelbezoVoipProtocol, byte>
    {
        /// <summary>
        /// The last argument is false, so these entries are read as single values, not combined
        /// bits.
        /// </summary>
        public TelbezoVoipProtocolDescriptor()
            : base("TelbezoVoipProtocol", "TELBEZO VoIP Protocol", "TELBEZO 2.1 possible VoIP protocols", Categories.Misc, false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // H248 takes code 0x00, so a zeroed protocol byte reads as H248 rather than as an
            // unknown value.
            return new EnumEntryDescriptor<byte>[]
                {
                    new EnumEntryDescriptor<byte>("H248", "H248", "H248", 0x00),
                    new EnumEntryDescriptor<byte>("Sip", "SIP", "SIP", 0x01),
                };
        }
    }
}
