/*
 * Describes the byte-backed OltOpticalHardwareType enum to the message framework under the
 * OltLowLevel category. It passes false as the final constructor argument, where the IGMP frame
 * options descriptor passes true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class OltOpticalHardwareTypeDescriptor : EnumDescriptor<OltOpticalHardwareType,Byte>
    {
        public OltOpticalHardwareTypeDescriptor()
            : base(
                "OltOpticalHardwareType",
                "OLT Optical Hardware Type",
                "Optical hardware configuration and capabilities",
                Categories.OltLowLevel,
                false          
            )
        {
        }
        
        public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries()
        {
            // Entries run from 0 to 4 with no gaps; each gives the enum member name, a display
            // name, a description and the byte value it maps to.
            return new[] {    				
				new EnumEntryDescriptor<Byte>("None","None","Optical monitoring not supported on this hardware", (Byte)0),
				new EnumEntryDescriptor<Byte>("Sff8472","Sff8472","SFF-8472 compiant using architecture (1)", (Byte)1),
				new EnumEntryDescriptor<Byte>("Adc7992","Adc7992","Rx power only from an ADC external to optics - architecture (2)", (Byte)2),
				new EnumEntryDescriptor<Byte>("Adc7992Hybrid","Adc7992 Hybrid","ADC 7992 hybrid", (Byte)3),
				new EnumEntryDescriptor<Byte>("StrobeOnly","Strobe Only","Strobe only", (Byte)4),
				};
        }
    }

}
