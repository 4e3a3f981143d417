/*
 * Describes the TelbezoOnuInterfaceType enum for the descriptor framework: its name, display text,
 * description and category. Each entry pairs a member name with a display label, a description and
 * its numeric value, stored as a uint.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

/* GENERATED CODE -- PLEASE DO NOT MODIFY */

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Class TelbezoOnuInterfaceTypeDescriptor

    /// <summary>
    /// The uint type argument is the numeric type in which each entry's value is given.
    /// </summary>
    internal class TelbezoOnuInterfaceTypeDescriptor : EnumDescriptor<TelbezoOnuInterfaceType, uint>
    {
        public TelbezoOnuInterfaceTypeDescriptor()
            : base("TelbezoOnuInterfaceType", "TELBEZO ONU Interface Type", "TELBEZO 2.1 ONU Interface Type", Categories.Misc, false)
        { }

        /// <summary>
        /// Returns nine entries with consecutive values from 0 to 8, each given as member name,
        /// display name, description and value.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<uint>> GetEntries()
        {
            return new EnumEntryDescriptor<uint>[]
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

    #endregion
}
