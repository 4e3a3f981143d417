/*
 * Describes the TELBEZO 2.1 ONU interface type enumeration, backed by uint, to the message
 * framework. The constructor hands the enum's names, description and the Telbezo category to the
 * EnumDescriptor base, and GetEntries supplies the entry list, one entry per interface type.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System.Collections.Generic;

    using Ixnedex.Host.MessageFramework;

    class Telbezo21OnuInterfaceTypeDescriptor : EnumDescriptor<Telbezo21OnuInterfaceType, uint>
    {
        public Telbezo21OnuInterfaceTypeDescriptor()
            : base(
                "Telbezo21OnuInterfaceType", 
                "TELBEZO 2.1 ONU Interface Type", 
                "TELBEZO 2.1 ONU Interface Type", 
                Categories.Telbezo, 
                false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<uint>> GetEntries()
        {
            // Nine entries with values running 0 through 8 without gaps; the first string of an
            // entry can be spelled differently from the display text after it, as with Voip and
            // VoIP or CatvRF and CATV RF.
            return new []
                       {
                           new EnumEntryDescriptor<uint>("GE", "GE", "Gagabit Ethernet", 0), 
                           new EnumEntryDescriptor<uint>("FE", "FE", "Fast Ethernet", 1), 
                           new EnumEntryDescriptor<uint>("Voip", "VoIP", "VoIP", 2), 
                           new EnumEntryDescriptor<uint>("Tdm", "TDM", "TDM", 3), 
                           new EnumEntryDescriptor<uint>("Adsl2Plus", "ADSL 2+", "ADSL2+", 4), 
                           new EnumEntryDescriptor<uint>("Vdsl2", "VDSL 2", "VDSL2", 5), 
                           new EnumEntryDescriptor<uint>("Wlan", "WLAN", "WLAN", 6), 
                           new EnumEntryDescriptor<uint>("Usb", "USB", "USB", 7), 
                           new EnumEntryDescriptor<uint>("CatvRF", "CATV RF", "CATV RF", 8)
                       };
        }
    }
}
