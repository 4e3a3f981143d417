namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System.Collections.Generic;
    using MessageFramework;

    /// <summary>
    /// The ONU IGMP Port Bitmap enumeration descriptor class.
    /// </summary>
    internal sealed class OnuIgmpPortBitmapDescriptor : EnumDescriptor<OnuIgmpPortBitmap, byte>
    {
        /// <summary>
        /// Gets the short name of the enumeration type.
        /// </summary>
        public override string ShortName { get { return "OnuIgmpPortBitmap"; } }

        /// <summary>
        /// Gets the friendly long name of the enumeration type.
        /// </summary>
        public override string LongName { get { return "ONU IGMP Port Bitmap"; } }

        /// <summary>
        /// Gets a brief description of the enumeration type.
        /// </summary>
        public override string Description { get { return "IGMP port bitmap to use for UNI ports"; } }

        /// <summary>
        /// Gets the category of the enumeration type.
        /// </summary>
        public override ICategory Category { get { return Categories.Igmp; } }

        /// <summary>
        /// Gets a value indicating whether or not the enumeration is a collection of flags.
        /// </summary>
        public override bool Flags { get { return true; } }

        /// <summary>
        /// Retrieves the entries in the enumeration.
        /// </summary>
        /// <returns>The entries in the enumeration.</returns>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Each entry is the single bit of one UNI port, eight in total, matching the one-byte
            // Ports field of OnuIgmpGroup. Combine the bits to select several ports.
            return new[]
            {
                new EnumEntryDescriptor<byte>("Port1", "Port1", "UNI port 1", (byte)OnuIgmpPortBitmap.Port1),
                new EnumEntryDescriptor<byte>("Port2", "Port2", "UNI port 2", (byte)OnuIgmpPortBitmap.Port2),
                new EnumEntryDescriptor<byte>("Port3", "Port3", "UNI port 3", (byte)OnuIgmpPortBitmap.Port3),
                new EnumEntryDescriptor<byte>("Port4", "Port4", "UNI port 4", (byte)OnuIgmpPortBitmap.Port4),
                new EnumEntryDescriptor<byte>("Port5", "Port5", "UNI port 5", (byte)OnuIgmpPortBitmap.Port5),
                new EnumEntryDescriptor<byte>("Port6", "Port6", "UNI port 6", (byte)OnuIgmpPortBitmap.Port6),
                new EnumEntryDescriptor<byte>("Port7", "Port7", "UNI port 7", (byte)OnuIgmpPortBitmap.Port7),
                new EnumEntryDescriptor<byte>("Port8", "Port8", "UNI port 8", (byte)OnuIgmpPortBitmap.Port8)
            };
        }
    }
}
