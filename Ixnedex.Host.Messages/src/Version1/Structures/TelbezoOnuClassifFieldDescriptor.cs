/*
 * Describes the TelbezoOnuClassifField enum to the message framework as twelve byte-valued
 * entries, each with a name, a display name and a description.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Each label is tied to its TelbezoOnuClassifField value cast to a byte, so the byte value sent on
    /// the wire comes from the enum, not from the position in this list.
    /// </summary>
    internal class TelbezoOnuClassifFieldDescriptor : EnumDescriptor<TelbezoOnuClassifField, byte>
    {
        /// <summary>
        /// The byte type argument fixes the underlying value of every entry to a single byte.
        /// </summary>
        public TelbezoOnuClassifFieldDescriptor()
            : base("TelbezoOnuClassifField", "Telbezo ONU Classif Field", "TELBEZO classification field selectors", Categories.Telbezo, false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Only the twelve members listed here are described; a TelbezoOnuClassifField value
            // that is missing from this array has no entry.
            EnumEntryDescriptor<byte>[] entries =
            {
                new EnumEntryDescriptor<byte>("Da", "Da", "MAC destination address", (byte)(TelbezoOnuClassifField.Da)),
                new EnumEntryDescriptor<byte>("Sa", "Sa", "MAC source address", (byte)(TelbezoOnuClassifField.Sa)),
                new EnumEntryDescriptor<byte>("VlanPri", "Vlan Pri", "VLAN priority (CoS)", (byte)(TelbezoOnuClassifField.VlanPri)),
                new EnumEntryDescriptor<byte>("VlanId", "Vlan ID", "VLAN ID", (byte)(TelbezoOnuClassifField.VlanId)),
                new EnumEntryDescriptor<byte>("EthType", "Eth Type", "EtherType", (byte)(TelbezoOnuClassifField.EthType)),
                new EnumEntryDescriptor<byte>("DestIp", "Dest IP", "IP destination address", (byte)(TelbezoOnuClassifField.DestIp)),
                new EnumEntryDescriptor<byte>("SourceIp", "Source IP", "IP source address", (byte)(TelbezoOnuClassifField.SourceIp)),
                new EnumEntryDescriptor<byte>("IpType", "IP Type", "IP protocol type", (byte)(TelbezoOnuClassifField.IpType)),
                new EnumEntryDescriptor<byte>("IpTos", "IP Tos", "IP ToS", (byte)(TelbezoOnuClassifField.IpTos)),
                new EnumEntryDescriptor<byte>("IpPrec", "IP Prec", "IP precedence", (byte)(TelbezoOnuClassifField.IpPrec)),
                new EnumEntryDescriptor<byte>("SourcePort", "Source Port", "UDP source port", (byte)(TelbezoOnuClassifField.SourcePort)),
                new EnumEntryDescriptor<byte>("DestPort", "Dest Port", "UDP desintation port", (byte)(TelbezoOnuClassifField.DestPort))
            };

            // A new array is built on every call, so each caller gets its own set of entry
            // objects.
            return entries;
        }
    }
}
