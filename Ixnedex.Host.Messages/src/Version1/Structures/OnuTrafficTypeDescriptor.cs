/*
 * Describes the OnuTrafficType enumeration, stored as a byte, to the message framework: the
 * constructor gives its name, display name, description and category, and GetEntries lists each
 * named traffic kind with its display text and number.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// OnuTrafficType enumeration descriptor
    /// </summary>
    class OnuTrafficTypeDescriptor : EnumDescriptor<OnuTrafficType, byte>
    {
        #region Construction
        /// <summary>
        /// Constructor
        /// </summary>
        public OnuTrafficTypeDescriptor()
            : base("OnuTrafficType", "ONU Traffic Type", "Types of traffic to control", Categories.SwitchProvisioning, true)
        {
        }
        #endregion

        #region GetEntries member
        /// <summary>
        /// Gets a collection of all the entries and their descriptions
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // The five numbers are distinct single bits (1 to 16), so OR-ing all of them gives 31,
            // which still fits the byte storage; Broadcast with Unicast gives 1 | 8 = 9.
            EnumEntryDescriptor<byte>[] entries = new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("Broadcast", "Broadcast", "Broadcast frames", 1),
                new EnumEntryDescriptor<byte>("Multicast", "Multicast", "Multicast frames", 2),
                new EnumEntryDescriptor<byte>("ReservedMulticast", "Reserved Multicast", "802.1d reserved group (01:80:C2:00:00:0x)", 4),
                new EnumEntryDescriptor<byte>("Unicast", "Unicast", "Unicast frames", 8),
                new EnumEntryDescriptor<byte>("UnknownUnicast", "Unknown Unicast", "Unknown/flooded unicast frames", 16)
            };

            // A fresh array is returned on each call, so edits by one caller never reach another.
            return entries;
        }
        #endregion
    }
}
