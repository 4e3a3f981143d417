/*
 * Describes the byte-valued OltAclOptions enum to the framework, naming two entries: StrictAcl
 * with value 1 and QueueDiscard with value 2.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class OltAclOptionsDescriptor : EnumDescriptor<OltAclOptions, byte>
    {
        public OltAclOptionsDescriptor()
            : base("OltAclOptions", "OLT Acl Options", "ACL options", Categories.NetworkParams, true)
        {
        }

        /// <summary>
        /// Each entry gives a code name, a display name, a description and the byte value it stands
        /// for.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new[]
                       {
                           new EnumEntryDescriptor<byte>("StrictAcl", "Strict Acl", "Strict ACL Mode", (byte) 1),
                           new EnumEntryDescriptor<byte>("QueueDiscard", "Queue Discard", "Discard queue instead of discard flag", (byte) 2),
                       };
        }
    }
}
