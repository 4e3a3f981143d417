/*
 * Describes the PSReason enum to the message framework as a byte-backed type in the
 * ProtectionSwitching category, created with false as the final flag. It lists four entries, Host,
 * Los, Mpcp and HighBer, with the values 0 through 3.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class PSReasonDescriptor : EnumDescriptor<PSReason, byte>
    {
        public PSReasonDescriptor()
            : base("PSReason", "PS Reason", "Protection Switching Reason", Categories.ProtectionSwitching, false)
        {
        }
        /// <summary>
        /// Returns a new array on each call.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[4]
            {
        new EnumEntryDescriptor<byte>("Host", "Host", "PS Reason Host", (byte)0),
        new EnumEntryDescriptor<byte>("Los", "LOS", "PS Reason LOS", (byte)1),
        new EnumEntryDescriptor<byte>("Mpcp", "MPCP", "PS Reason MPCP", (byte)2),
        new EnumEntryDescriptor<byte>("HighBer", "High BER", "PS Reason High BER", (byte)3)
            };
        }
    }
}
