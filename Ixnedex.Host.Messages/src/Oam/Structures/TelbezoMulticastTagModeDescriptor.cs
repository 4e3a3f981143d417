/*
 * Describes the byte-backed TelbezoMulticastTagMode enum to the message framework. Each of its
 * three listed members gets a name, a display name, an empty description and its value cast to
 * byte.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// <para>Class descriptor for the enum TelbezoMulticastTagMode.</para>
    /// </summary>
    [EnumDescriptorExport(Name = "TELBEZO Multicast Tag Mode")]
    internal class TelbezoMulticastTagModeDescriptor : EnumDescriptor<TelbezoMulticastTagMode, Byte>
    {
        public TelbezoMulticastTagModeDescriptor()
            : base("TelbezoMulticastTagMode", "TELBEZO Multicast Tag Mode", "", Categories.Misc, false)
        {
        }


        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // A new array is built on each call; any enum member without an entry here is missing
            // from this list.
            return new[]
            {
            new EnumEntryDescriptor<byte>("DoNotStrip", "Do Not Strip", "", (byte)TelbezoMulticastTagMode.DoNotStrip),
            new EnumEntryDescriptor<byte>("StripDataQuery", "Strip Data/Query", "", (byte)TelbezoMulticastTagMode.StripDataQuery),
            new EnumEntryDescriptor<byte>("StripDataQueryIptv", "Strip Data/Query/IPTV", "", (byte)TelbezoMulticastTagMode.StripDataQueryIptv),
            };
        }
    }

}
