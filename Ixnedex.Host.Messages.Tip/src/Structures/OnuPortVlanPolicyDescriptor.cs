/*
 * Describes the OnuPortVlanPolicy enumeration to the message framework: its names, a description,
 * the SwitchProvisioning category, and the four byte values, 0 through 3, that the named policies
 * carry.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class OnuPortVlanPolicyDescriptor : EnumDescriptor<OnuPortVlanPolicy, byte>
    {
        public override string ShortName { get { return "OnuPortVlanPolicy"; } }

        public override string LongName { get { return "ONU Port Vlan Policy"; } }

        public override string Description { get { return "Port VLAN policy modes"; } }

        public override ICategory Category { get { return Categories.SwitchProvisioning; } }

        public override bool Flags { get { return false; } }

        /// <summary>
        /// Builds a new array on each call, ordered by byte value. Each entry gives a short name, a
        /// display name, a description and the byte that represents it.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("AllowAll", "Allow All", "Allow all frames and ignore VID", 0),
                new EnumEntryDescriptor<byte>("ForwardOnVid", "Forward On Vid", "Attempt to forward frames based on VID", 1),
                new EnumEntryDescriptor<byte>("DiscardUnknown", "Discard Unknown", "Forward frames based on VID; discard frame if VID is unknown", 2),
                new EnumEntryDescriptor<byte>("AllowOnlyMembers", "Allow Only Members", "Allow frames only if member of any of the port’s VLANs", 3),
            };
        }
    }
}
