/*
 * Describes the byte-valued OltBridgingConfigParams enum, whose descriptor text calls its values
 * flags. Only one entry is named: AllowTaggedOnSimpleBridge, with value 1.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class OltBridgingConfigParamsDescriptor : EnumDescriptor<OltBridgingConfigParams, byte>
    {
        public OltBridgingConfigParamsDescriptor()
            : base("OltBridgingConfigParams", "OLT Bridging Config Params", "Flags for OLT bridging parameters", Categories.Classification, true)
        {
        }

        /// <summary>
        /// A byte value with any bit other than 1 set matches no entry listed here.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new[]
                       {
                           new EnumEntryDescriptor<byte>("AllowTaggedOnSimpleBridge", "Allow Tagged On Simple Bridge", "Allow VLAN-tagged frames in simple bridge mode", (byte) 1),
                       };
        }
    }
}
