/*
 * Describes the TelbezoPppoeMode enum to the message framework: the constructor hands its name,
 * display text, Misc category and a flag to EnumDescriptor, and GetEntries pairs each named member
 * with its display name, description and byte value.
 */
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Descriptor for TelbezoPppoeMode
    /// </summary>
    internal class TelbezoPppoeModeDescriptor : EnumDescriptor<TelbezoPppoeMode, byte>
    {
        /// <summary>
        /// The same text is used as both display name and description, and the final false argument
        /// goes to the EnumDescriptor base as is.
        /// </summary>
        public TelbezoPppoeModeDescriptor()
            : base("TelbezoPppoeMode",
                   "TELBEZO PPPoE Mode",
                   "TELBEZO PPPoE Mode",
                   Categories.Misc,
                   false)
        {
        }

        /// <summary>
        /// Each call builds a new three-entry array in ascending byte order, so no array is shared
        /// between callers.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // The wire values are 0 for Auto, 1 for CHAP and 2 for PAP; the byte values must match
            // the TelbezoPppoeMode members.
            return new[]{
            // Auto
            new EnumEntryDescriptor<byte>("Auto", 
                                          "Auto", 
                                          "Auto ", 
                                          (byte)0),
            // Chap
            new EnumEntryDescriptor<byte>("Chap", 
                                          "CHAP", 
                                          "Challenge Handshake Authentication Protocol", 
                                          (byte)1),
            // Pap
            new EnumEntryDescriptor<byte>("Pap", 
                                          "PAP", 
                                          "Password Authentication Protocol", 
                                          (byte)2)
            };
        }
    }
}
