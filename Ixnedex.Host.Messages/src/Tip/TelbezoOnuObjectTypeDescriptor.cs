using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Descriptor class for the TelbezoOnuObjectType enumeration
	/// </summary>
	internal class TelbezoOnuObjectTypeDescriptor : EnumDescriptor<TelbezoOnuObjectType, UInt16>
    {
        /// <summary>
        /// Constructor that initializes the basic fields of the 
        /// enumeration descriptor.
        /// </summary>
		public TelbezoOnuObjectTypeDescriptor()
            : base("TelbezoOnuObjectType", "Telbezo Onu Object Type", "TELBEZO ONU Object Type", Categories.Telbezo, false)
        {
        }
    	
        /// <summary>
        /// Returns a list of descriptors describing the contents of the enumeration
        /// </summary>
        /// <returns>the full list of enumeration entry descriptors</returns>
        public override IEnumerable<EnumEntryDescriptor<UInt16>> GetEntries()
        {
            // Onu uses 0xFFFF rather than the next value in sequence; the other entries run from
            // 0x0001 to 0x0004.
            return new EnumEntryDescriptor<UInt16>[] {
                new EnumEntryDescriptor<UInt16>("Port", "Port", "Ethernet, VoIP, ADSL/ADSL2+, VDSL2+, E1", 0x0001), 
                new EnumEntryDescriptor<UInt16>("Card", "Card", "Card", 0x0002), 
                new EnumEntryDescriptor<UInt16>("Llid", "Llid", "Llid", 0x0003), 
                new EnumEntryDescriptor<UInt16>("PonIf", "Pon If", "PON IF", 0x0004), 
                new EnumEntryDescriptor<UInt16>("Onu", "Onu", "ONU", 0xFFFF), 
            };
        }
    }
}
