/*
 * Describes the OnuAutoNegoCaps enumeration to the message framework: its name, display text,
 * description, category and the named entries with their UInt16 values. Each entry value is a
 * distinct single bit, from 1 up to 128, so a combination of entries is a sum of different bits.
 * For example, half duplex, full duplex and 100 Mbps together give 1 + 2 + 8 = 11. A new entry
 * array is built on every call to GetEntries.
 */
using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    internal class OnuAutoNegoCapsDescriptor : EnumDescriptor<OnuAutoNegoCaps, UInt16>
    {
        public OnuAutoNegoCapsDescriptor()
            : base("OnuAutoNegoCaps", "ONU Auto Nego Caps", "Auto-negotiation capabilities", Categories.PortManagement, true)
        {
        }

        public override System.Collections.Generic.IEnumerable<EnumEntryDescriptor<UInt16>> GetEntries()
        {
            return new EnumEntryDescriptor<UInt16>[]
            {
                new EnumEntryDescriptor<UInt16>("HalfDuplex", "Half Duplex", "Half-duplex operation", 1),
                new EnumEntryDescriptor<UInt16>("FullDuplex", "Full Duplex", "Full-duplex operation", 2),
                new EnumEntryDescriptor<UInt16>("Mbps10", "Mbps10", "10 Mbps", 4),
                new EnumEntryDescriptor<UInt16>("Mbps100", "Mbps100", "100 Mbps 100", 8),
                new EnumEntryDescriptor<UInt16>("Mbps1000", "Mbps1000", "1000 Mbps (1 Gbps)", 16),
                new EnumEntryDescriptor<UInt16>("Mbps10000", "Mbps10000", "10000 Mbps (10 Gbps)", 32),
                new EnumEntryDescriptor<UInt16>("FlowCtrl", "Flow Ctrl", "Flow control", 64),
                new EnumEntryDescriptor<UInt16>("AutoMdi", "Auto Mdi", "Auto-select MDI/MDI-X", 128)
            };
        }
    } // OnuAutoNegoCapsDescriptor class
}
