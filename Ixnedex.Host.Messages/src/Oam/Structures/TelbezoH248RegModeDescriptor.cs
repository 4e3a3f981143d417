/*
 * Describes the TelbezoH248RegMode enumeration to the message framework as a byte-backed enum,
 * with its name, display name, longer description and the Misc category, and lists its named
 * values.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

//This file was automatically generated.

namespace Ixnedex.Host.Messages.Oam.Structures
{
    partial class TelbezoH248RegModeDescriptor : EnumDescriptor<TelbezoH248RegMode, byte>
    {
        /// <summary>
        /// TELBEZO H248 Reg Mode
        /// </summary>
        public TelbezoH248RegModeDescriptor()
            : base(
                "TelbezoH248RegMode",
                "TELBEZO H248 Reg Mode",
                "TELBEZO 2.1 H248 Registration Mode",
                Categories.Misc,
                false)
        {

        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Each entry pairs a code name, display name and description with its wire byte:
            // IPAddress is 0, Domain is 1 and Device is 2. A new array is built on every call.
            EnumEntryDescriptor<byte>[] entries = new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("IPAddress","IP Address","IP address", (byte)0),
                new EnumEntryDescriptor<byte>("Domain","Domain","Domain name", (byte)1),
                new EnumEntryDescriptor<byte>("Device","Device","Device name", (byte)2),
            };
            return entries;
        }
    }
}
