/*
 * Describes the RamanMitigationMode enum as a byte under the PortManagement category, giving each
 * Raman mitigation setting a name, label and help text.
 */
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class RamanMitigationModeDescriptor : EnumDescriptor<RamanMitigationMode, byte>
    {
        public RamanMitigationModeDescriptor()
            : base("RamanMitigationMode",
                   "Raman Mitigation Mode",
                   "Possible Raman Mitigation settings",
                   Ixnedex.Host.Messages.Tip.Categories.PortManagement,
                   false)
        { }



        /// <summary>
        /// There are three entries: Off is 0, IdlePacketInsert is 1 and Scramble is 2. The leading
        /// zeros are plain decimal literals in C#, not octal.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new[]
            {
                new EnumEntryDescriptor<byte>("Off", "Off", "Off", 00),
                new EnumEntryDescriptor<byte>("IdlePacketInsert", "Idle Packet Insert", "Idle packet insert (random)", 01),
                new EnumEntryDescriptor<byte>("Scramble", "Scramble", "Scramble", 02),
            };
        }
    }
}
