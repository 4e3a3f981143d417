/*
 * Defines the ONU IGMP snooping option bits as a byte-sized flags enum, along with a descriptor
 * that lists each bit with its name, label and text. Values combine bitwise; for example, 0x03
 * disables forwarding in both directions.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Values of OnuIgmpSnoopingOpt
    /// </summary>
    [Flags]
    public enum OnuIgmpSnoopingOpt : byte
    {
        /// <summary>
        /// Disable downstream forwarding
        /// </summary>
        DisableDnForwarding = 0x01,
        /// <summary>
        /// Disable upstream forwarding
        /// </summary>
        DisableUpForwarding = 0x02
    }

    class OnuIgmpSnoopingOptDescriptor : EnumDescriptor<OnuIgmpSnoopingOpt, Byte>
    {
        public OnuIgmpSnoopingOptDescriptor()
            : base("OnuIgmpSnoopingOpt", "ONU IGMP Snooping Opt", "ONU IGMP snooping options", Categories.Igmp, true)
        {
        }

        /// <summary>
        /// Each entry's byte value must equal the matching enum member, 1 for DisableDnForwarding
        /// and 2 for DisableUpForwarding, so that named entries map to the same bits.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[] 
            { 
                new EnumEntryDescriptor<byte>("DisableDnForwarding", "Disable Dn Forwarding", "Disable downstream forwarding", (byte)1), 
                new EnumEntryDescriptor<byte>("DisableUpForwarding", "Disable Up Forwarding", "Disable upstream forwarding", (byte)2) 
            };
        }
    }
}
