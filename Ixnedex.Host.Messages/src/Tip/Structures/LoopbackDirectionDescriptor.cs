/*
 * Tells the message framework how to present the LoopbackDirection enum: its name, display name,
 * description and Loopback category. It also lists the values the enum may take, each stored in a
 * single byte when packed.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    class LoopbackDirectionDescriptor : EnumDescriptor<LoopbackDirection, byte>
    {
        public LoopbackDirectionDescriptor()
            :base("LoopbackDirection",
                  "Loopback Direction",
                  "Possible loopback traffic directions",
                  Categories.Loopback,
                  false)
        {

        }

        /// <summary>
        /// Each entry carries a name, a display name, a description and a byte value of 1, 2 or 3.
        /// No entry is listed for 0.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("UpstreamToDownstream",
                                                "Upstream To Downstream",
                                                "From downstream to upstream", 1),
                new EnumEntryDescriptor<byte>("DownstreamToUpstream",
                                                "Downstream To Upstream",
                                                "From upstream to downstream", 2),
                new EnumEntryDescriptor<byte>("CrossNni",
                                                "Cross Nni", 
                                                "From the cross-chip NNI to this one", 3)
            };
        }
    }
}
