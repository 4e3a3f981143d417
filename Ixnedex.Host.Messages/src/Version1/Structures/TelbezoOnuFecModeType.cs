/*
 * Declares the three FEC mode codes, stored as a byte, and a descriptor that lists each code with
 * its name, display name, description and byte value. Numbering starts at 1, so a
 * default-initialised TelbezoOnuFecModeType holds 0, which matches none of the named members or
 * descriptor entries.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Possible TELBEZO ONU FEC modes.
    /// </summary>
    public enum TelbezoOnuFecModeType : byte
    {
        /// <summary>
        /// Unknown mode
        /// </summary>
        Unknown = 1,

        /// <summary>
        /// FEC supported or enabled
        /// </summary>
        SupportedOrEnable = 2,

        /// <summary>
        /// FEC unsupported or disabled
        /// </summary>
        UnsupportedOrDisable = 3
    }

    /// <summary>
    /// Possible TELBEZO ONU FEC modes.
    /// </summary>
    internal class TelbezoOnuFecModeTypeDescriptor : EnumDescriptor<TelbezoOnuFecModeType, byte>
    {
        public TelbezoOnuFecModeTypeDescriptor()
            : base("TelbezoOnuFecModeType", "Telbezo ONU Fec Mode Type", "Possible TELBEZO ONU FEC modes", Categories.Telbezo, false)
        {
        }

        public override System.Collections.Generic.IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Entries follow the enum's declaration order, and their description strings repeat
            // the enum's summary comments, so the two should be edited together.
            return new EnumEntryDescriptor<byte>[] 
            { 
                new EnumEntryDescriptor<byte>("Unknown", "Unknown", "Unknown mode", (byte)(TelbezoOnuFecModeType.Unknown)),
                new EnumEntryDescriptor<byte>("SupportedOrEnable", "Supported Or Enable", "FEC supported or enabled", (byte)(TelbezoOnuFecModeType.SupportedOrEnable)),
                new EnumEntryDescriptor<byte>("UnsupportedOrDisable", "Unsupported Or Disable", "FEC unsupported or disabled", (byte)(TelbezoOnuFecModeType.UnsupportedOrDisable)),
            };
        }
    }
}
