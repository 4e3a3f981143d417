/*
 * Describes the OnuAutoNegoCaps values to the message framework as a UInt16 enumeration in the
 * port management category, giving each entry a name, a display name and a description.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal class OnuAutoNegoCapsDescriptor : EnumDescriptor<OnuAutoNegoCaps, UInt16>
    {
        public OnuAutoNegoCapsDescriptor()
            : base("OnuAutoNegoCaps", "ONU Auto Nego Caps", "Auto-negotiation capabilities", Categories.PortManagement, true)
        {

        }

        public override IEnumerable<EnumEntryDescriptor<UInt16>> GetEntries()
        {
            // Each value is a distinct single bit, so several capabilities fit in one UInt16: half
            // duplex plus 100 Mbps is 0x0001 | 0x0008 = 0x0009. Bits 0x0100 through 0x4000 have no
            // entry, and Mbps2000 takes the top bit 0x8000.
            EnumEntryDescriptor<UInt16>[] result = { 
                new EnumEntryDescriptor<UInt16>("HalfDuplex", "Half Duplex", "Half-duplex operation", 0x0001),
                new EnumEntryDescriptor<UInt16>("FullDuplex", "Full Duplex", "Full-duplex operation", 0x0002),
                new EnumEntryDescriptor<UInt16>("Mbps10", "Mbps10", "10 Mbps", 0x0004),
                new EnumEntryDescriptor<UInt16>("Mbps100", "Mbps100", "100 Mbps 100", 0x0008),
                new EnumEntryDescriptor<UInt16>("Mbps1000", "Mbps1000", "1000 Mbps (1 Gbps)", 0x0010),
                new EnumEntryDescriptor<UInt16>("Mbps10000", "Mbps10000", "10000 Mbps (10 Gbps)", 0x0020),
                new EnumEntryDescriptor<UInt16>("FlowCtrl", "Flow Ctrl", "Flow control", 0x0040),
                new EnumEntryDescriptor<UInt16>("AutoMdi", "Auto Mdi", "Auto-select MDI/MDI-X", 0x0080),
                new EnumEntryDescriptor<UInt16>("Mbps2000", "Mbps2000", "2000 Mbps (2 Gbps)", 0x8000),
                                              
			  };
            return result;
        }
    }
}
