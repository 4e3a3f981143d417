/*
 * Describes LaserInfoOptions to the framework as an enum stored in a UInt16. Each option is listed
 * with its name, display name, description and numeric value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    class LaserInfoOptionsDescriptor : EnumDescriptor<LaserInfoOptions, UInt16>
    {
        public LaserInfoOptionsDescriptor()
            : base("LaserInfoOptions", "Laser Info Options", "Laser info: specifies the options implemented in the transceiver", Categories.OltLowLevel, true)
        {
        }

        /// <summary>
        /// Builds a new array on each call, so callers can't change entries that other callers see.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
        {
            
            // Each entry's value is a single bit: 0x0002 through 0x0020 are bits 1 to 5, and
            // 0x0100 through 0x0400 are bits 8 to 10. The bits never overlap, so a value such as
            // 0x0002 | 0x0008 = 0x000A holds exactly the first and third entries' bits. No entry
            // uses 0x0001, 0x0040 or 0x0080.
            return new EnumEntryDescriptor<UInt16>[] 
            {
            new EnumEntryDescriptor<UInt16>("LoSImplementedStandard", "Lo S Implemented Standard", "Loss of Signal implemented, signal as defined in SFP MSA", 0x0002),
            new EnumEntryDescriptor<UInt16>("LoSImplementedInverted", "Lo S Implemented Inverted", "Loss of Signal implemented, signal inverted from standard definition", 0x0004),
            new EnumEntryDescriptor<UInt16>("TxFaultImplemented", "Tx Fault Implemented", "TX_FAULT signal implemented", 0x0008),
            new EnumEntryDescriptor<UInt16>("TxDisableImplemented", "Tx Disable Implemented", "TX_DISABLE is implemented and disables the high-speed serial output", 0x0010),
            new EnumEntryDescriptor<UInt16>("RateSelectImplemented", "Rate Select Implemented", "RATE_SELECT functionality implemented", 0x0020),
            new EnumEntryDescriptor<UInt16>("LinearResceiverOutput", "Linear Resceiver Output", "Linear receiver output implemented", 0x0100),
            new EnumEntryDescriptor<UInt16>("PowerLevel2", "Power Level2", "Power level declaration -- 0 implies Power Level 1 requirements -- 1 implies Power Level 2", 0x0200),
            new EnumEntryDescriptor<UInt16>("CooledTransceiver", "Cooled Transceiver", "Cooled transceiver declaration -- 0 implies a conventional uncooled laser", 0x0400)               
            };
            
         } 
     }
}
