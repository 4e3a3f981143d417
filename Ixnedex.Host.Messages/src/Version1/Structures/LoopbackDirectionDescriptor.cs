using System;
using System.Collections.Generic;

using Utilities;

using Ixnedex.Host.OltCommunication;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>Descriptor for the LoopbackDirection</summary>
    internal class LoopbackDirectionDescriptor : EnumDescriptor<LoopbackDirection, byte>
    {
        /// <summary>
        /// Creates an instance of LoopbackDirectionDescriptor
        /// </summary>
        public LoopbackDirectionDescriptor() :
            base(
                "LoopbackDirection", 
                "Loopback Direction", 
                "Possible loopback traffic directions",
                Categories.Loopback,
                false)
        {
        }

        /// <summary>
        /// Gets the entries in this Enum
        /// </summary>
        /// <returns>An IEnumerable of EnumEntryDescriptors with the same type
        /// as the Enum described by this descriptor.</returns>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // No entry has code 0x00, so the zero default that ManualLoopbackParams starts with
            // has no name in this list. The descriptions read the reverse of the entry names, and
            // the descriptions are what the user sees.
            return new EnumEntryDescriptor<byte>[2]
            {
                new EnumEntryDescriptor<byte>(
                    "UpstreamToDownstream",
                    "Upstream To Downstream",
                    "From downstream to upstream",
                    (byte)0x01
                ),
                new EnumEntryDescriptor<byte>(
                    "DownstreamToUpstream",
                    "Downstream To Upstream",
                    "From upstream to downstream",
                    (byte)0x02
                ),
            };
        }

    }
}
