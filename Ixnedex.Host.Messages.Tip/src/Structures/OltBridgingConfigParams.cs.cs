/*
 * Describes the OLT bridging configuration flag set to the message framework: its names, its
 * Classification category, that it is a bit-flag type, and its one named bit, all carried in a
 * single Byte.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class OltBridgingConfigParamsDescriptor : EnumDescriptor<OltBridgingConfigParams, Byte>
    {
        public override String ShortName { get { return "OltBridgingConfigParams"; } }
        public override String LongName { get { return "OLT Bridging Config Params"; } }
        public override String Description { get { return "Flags for OLT bridging parameters"; } }
        public override ICategory Category { get { return Tip.Categories.Classification; } }
        /// <summary>
        /// True means values combine bitwise; only bit 0x01 has a name here, so the other seven
        /// bits of the Byte have no named entry.
        /// </summary>
        public override Boolean Flags { get { return true; } }
        public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries()
        {
            // The single entry's ShortName, LongName and Description follow the same three-level
            // naming as the type itself.
            return new[]
            {
                new EnumEntryDescriptor<Byte>("AllowTaggedOnSimpleBridge",	/* ShortName   */
                                              "Allow Tagged On Simple Bridge", /* LongName    */
                                              "Allow VLAN-tagged frames in simple bridge mode", /* Description */
                                              0x01), /* Value       */
            };
        }
    };
}
